/*
 * Asks the player to confirm quitting, with yes and no choices driven by gamepad. fnUpdate runs
 * each frame: the left stick moves btTabIndex between yes (0) and no (1), an A release on any pad
 * picks the highlighted choice, and a B release acts as no. It reports through IsQuiting and
 * IsClosing: both true for yes, only IsClosing for no, and both false otherwise. fnDraw draws the
 * window and buttons and outlines the highlighted one with a small white texture built in
 * fnLoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Legioner
{
    public class ExitDialog
    {
        /// <summary>
        /// 3x3 white texture, stretched by fnDraw into highlight lines.
        /// </summary>
        private Texture2D Line;

        private SpriteFont fontArial;

        private ExitWindow exit;
        private Button OK;
        private Button Cancel;

        private Vector2 v2Position;
        private int shWidth;
        private int shHeight;

        private bool blIsActivated;
        private bool blIsClicked;
        /// <summary>
        /// Set by an A release on any pad and consumed by the tab checks, so all four pads share
        /// it.
        /// </summary>
        private bool blIsSelected;

        /// <summary>
        /// 0 highlights yes, 1 highlights no.
        /// </summary>
        private byte btTabIndex;

        private bool[] blIsPressedRight = new bool[4];
        private bool[] blIsPressedLeft = new bool[4];

        private bool[] blIsGamepadCliced = new bool[4];
        private bool[] blIsClickedBack = new bool[4];

        public ExitDialog(float x, float y, int width, int height)
        {
            exit = new ExitWindow(x, y, width, height);

            OK = new Button(22, "yes", (bool)false, x + 55, y + 120, 80, 50);
            Cancel = new Button(23, "no", (bool)false, x + 150, y + 120, 80, 50);

            v2Position.X = x;
            v2Position.Y = y;
            shWidth = width;
            shHeight = height;

            blIsSelected = false;

            btTabIndex = 0;
            blIsClicked = false;
        }

        /// <summary>
        /// graphics is needed to create the line texture on the device.
        /// </summary>
        public void fnLoadContent(ContentManager content, GraphicsDeviceManager graphics)
        {
            // 3 x 3 = 9 pixels, all white, so drawing the texture with Color.White gives plain
            // white lines at any stretch.
            int shResolution = 3 * 3;
            Color[] color = new Color[shResolution];

            exit.LoadContent(content);
            OK.LoadContent(content);
            Cancel.LoadContent(content);

            for (byte i = 0; i < 9; i++)
                color[i] = Color.White;

            Line = new Texture2D(graphics.GraphicsDevice, 3, 3);
            Line.SetData(color);

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
        }

        public void fnUpdate(ref bool IsQuiting, ref bool IsClosing, PlayerRobot[] playerRobots)
        {
            GamePadState[] currentGamepadState = {     GamePad.GetState(GamePads.GamePadsIndexes.One),
                                                       GamePad.GetState(GamePads.GamePadsIndexes.Two),
                                                       GamePad.GetState(GamePads.GamePadsIndexes.Three),
                                                       GamePad.GetState(GamePads.GamePadsIndexes.Four) };

            PMouse.fnGetState((byte)PlayerIndex.One);
            PMouse.fnGetState((byte)PlayerIndex.Two);
            PMouse.fnGetState((byte)PlayerIndex.Three);
            PMouse.fnGetState((byte)PlayerIndex.Four);

            // Inputs latch as in the other dialogs: A fires on release. Stick right past 0.7 and
            // back under 0.3 moves to no; stick left past -0.7 and back above -0.3 moves to yes.
            // Moves past 0 or 1 are ignored.
            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                    blIsGamepadCliced[i] = true;

                if (blIsGamepadCliced[i])
                {
                    if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                    {
                        blIsGamepadCliced[i] = false;
                        blIsSelected = true;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }

                if (currentGamepadState[i].ThumbSticks.Left.X > 0.7f)
                    blIsPressedRight[i] = true;

                if (blIsPressedRight[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X < 0.3f)
                    {
                        if (btTabIndex < 1)
                            btTabIndex++;

                        blIsPressedRight[i] = false;
                    }
                }

                if (currentGamepadState[i].ThumbSticks.Left.X < -0.7f)
                    blIsPressedLeft[i] = true;

                if (blIsPressedLeft[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X > -0.3f)
                    {
                        if (btTabIndex > 0)
                        {
                            btTabIndex--;

                        }
                        blIsPressedLeft[i] = false;
                    }
                }
            }

            // exit.Update can set blIsClicked, but it is cleared right after, so only the steps
            // below decide the result.
            exit.Update(ref blIsClicked);
            blIsClicked = false;

            // The yes path returns early with both flags true, so the no and B checks below are
            // skipped that frame.
            if (btTabIndex == 0)
            {
                if (blIsSelected)
                {
                    blIsClicked = true;
                    blIsSelected = false;
                }
            }

            if (blIsClicked == true)
            {
                blIsActivated = false;
                blIsClicked = false;

                IsQuiting = true;

                IsClosing = true;

                return;
            }

            // Choosing no and a B release on any pad both lead to closing without quitting.
            if (btTabIndex == 1)
            {
                if (blIsSelected)
                {
                    blIsClicked = true;
                    blIsSelected = false;
                }
            }

            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].Buttons.B == ButtonState.Pressed)
                    blIsClickedBack[i] = true;

                if (blIsClickedBack[i])
                {
                    if (currentGamepadState[i].Buttons.B == ButtonState.Released)
                    {
                        blIsClickedBack[i] = false;
                        blIsClicked = true;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }


            if (blIsClicked == true)
            {
                blIsActivated = false;
                blIsClicked = false;

                IsQuiting = false;

                IsClosing = true;

                return;
            }

            // Reached only when nothing was chosen; both flags are cleared so the caller sees
            // false.
            IsQuiting = false;
            IsClosing = false;
        }

        public void fnDraw(SpriteBatch spriteBatch)
        {
            exit.Draw(spriteBatch);

            OK.Draw(spriteBatch, Matrix.Identity);
            Cancel.Draw(spriteBatch, Color.Red);

            spriteBatch.DrawString(fontArial, "Quit?", new Vector2(  v2Position.X + 115, v2Position.Y + 40), Color.White,
                    0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);

            // The highlight is two 3-pixel lines along the top and left edges, starting 5 pixels
            // above and left of the button. For example, a button at (100, 200) sized 80x50 gets a
            // top line from (95, 195) that is 85 wide and a left line that is 55 tall.
            if (btTabIndex == 0)
            {
                spriteBatch.Draw(Line, new Rectangle((int)OK.Position.X - 5, (int)OK.Position.Y - 5, (int)OK.Size.X + 5, 3),
                                        Color.White);

                spriteBatch.Draw(Line, new Rectangle((int)OK.Position.X - 5, (int)OK.Position.Y - 5, 3, (int)OK.Size.Y + 5),
                                        Color.White);
            }

            if (btTabIndex == 1)
            {
                spriteBatch.Draw(Line, new Rectangle((int)Cancel.Position.X - 5, (int)Cancel.Position.Y - 5, (int)Cancel.Size.X + 5, 3),
                                        Color.White);

                spriteBatch.Draw(Line, new Rectangle((int)Cancel.Position.X - 5, (int)Cancel.Position.Y - 5, 3, (int)Cancel.Size.Y + 5),
                                        Color.White);
            }
        }
    }
}
