/*
 * Asks how many players will play, from one to four, using the gamepads. btTabIndex selects the
 * highlighted button, from tab 0 for one player to tab 3 for four. btMinTabIndex is the lowest tab
 * the left stick may reach. Before showing the dialog, the caller sets its starting state with
 * fnSetButtonsDisability or fnSetMinPlayers. fnUpdate then runs each frame: it moves the highlight
 * with the stick, keeps only the highlighted button enabled, and reports a count on an A release
 * or an exit on a B release.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Legioner
{
    public class CountPlayersDialog
    {
        private SpriteFont fontArial;

        private ExitWindow dialog;

        private Button One;
        private Button Two;
        private Button Three;
        private Button Four;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        private bool blIsActivated;
        private bool[] blIsClicked = new bool[4];
        private bool[] blIsClickedBack = new bool[4];
        private bool[] blIsSelected = new bool[4];
        /// <summary>
        /// Highlighted button, 0..3; the chosen player count is btTabIndex + 1.
        /// </summary>
        private byte btTabIndex;

        /// <summary>
        /// Lower bound for the highlight: 0 lets One be chosen, while 1 limits the choice to two or
        /// more.
        /// </summary>
        private byte btMinTabIndex;

        private bool[] blIsLeftPressed = new bool[4];
        private bool[] blIsRightPressed = new bool[4];

        public CountPlayersDialog(float _x, float _y, int _width, int _height)
        {
            X = _x;
            Y = _y;
            Width = _width;
            Height = _height;

            btTabIndex = 0;

            dialog = new ExitWindow(_x, _y, _width, _height);

            One = new Button(22, "1", (bool)false, _x + 75, _y + 80, 80, 50);
            Two = new Button(22, "2", (bool)false, _x + 170, _y + 80, 80, 50);
            Three = new Button(22, "3", (bool)false, _x + 75, _y + 150, 80, 50);
            Four = new Button(22, "4", (bool)false, _x + 170, _y + 150, 80, 50);
        }

        public void fnLoadContent(ContentManager content)
        {
            dialog.LoadContent(content);

            One.LoadContent(content);
            Two.LoadContent(content);
            Three.LoadContent(content);
            Four.LoadContent(content);

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
        }

        /// <summary>
        /// Accepts 1..4 and otherwise returns with nothing changed. For any accepted value, the
        /// highlight starts on One and can reach all four buttons.
        /// </summary>
        public void fnSetButtonsDisability(byte btMaxPlayers)
        {
            if (btMaxPlayers < 1)
                return;

            if (btMaxPlayers > 4)
                return;

            // A new array drops any B press latched earlier, so that press's release isn't taken
            // as Back once the dialog shows again.
            blIsClickedBack = new bool[4];

            One.IsVisible = true;
            One.IsDisable = false;
            Two.IsDisable = true;
            Three.IsDisable = true;
            Four.IsDisable = true;

            btTabIndex = 0;
            btMinTabIndex = 0;
        }

        /// <summary>
        /// Accepts 2..4 and otherwise returns with nothing changed. For any accepted value, One is
        /// hidden and the highlight starts on Two, with tab 1 as its floor.
        /// </summary>
        public void fnSetMinPlayers(byte btMinPlayers)
        {
            if (btMinPlayers < 2)
                return;

            if (btMinPlayers > 4)
                return;

            blIsClickedBack = new bool[4];

            if (btMinPlayers > 1)
                One.IsDisable = true;

            One.IsVisible = false;
            One.IsDisable = true;
            Two.IsDisable = false;
            Three.IsDisable = true;
            Four.IsDisable = true;

            btTabIndex = 1;
            btMinTabIndex = 1;
        }

        /// <summary>
        /// btPlayersCount stays 0 except on the frame an A release lands; likewise blIsExiting is
        /// true only on the frame of a B release.
        /// </summary>
        public void fnUpdate(PlayerRobot[] playerRobots, ref byte btPlayersCount, ref bool blIsExiting)
        {
            // Pads are read through the GamePads.GamePadsIndexes mapping instead of raw
            // PlayerIndex.
            GamePadState[] currentGamepadState = { GamePad.GetState(GamePads.GamePadsIndexes.One),
                                                   GamePad.GetState(GamePads.GamePadsIndexes.Two),
                                                   GamePad.GetState(GamePads.GamePadsIndexes.Three),
                                                   GamePad.GetState(GamePads.GamePadsIndexes.Four) };

            blIsExiting = false;

            btPlayersCount = 0;

            dialog.Update(ref blIsClicked[(byte)PlayerIndex.One]);

            // Stick moves use hysteresis: passing 0.7 arms the latch and falling back under 0.3
            // fires one step. Moving right stops at tab 3, and moving left stops at btMinTabIndex.
            // For example, with floor 1 and tab 1, a left flick plays the sound but stays on 1.
            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].ThumbSticks.Left.X > 0.7f)
                    blIsRightPressed[i] = true;

                if (blIsRightPressed[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X < 0.3f)
                    {
                        blIsRightPressed[i] = false;

                        if (btTabIndex < 3)
                            btTabIndex++;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }

                if (currentGamepadState[i].ThumbSticks.Left.X < -0.7f)
                    blIsLeftPressed[i] = true;

                if (blIsLeftPressed[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X > -0.3f)
                    {
                        blIsLeftPressed[i] = false;

                        if(btTabIndex > 0 && btTabIndex > btMinTabIndex)
                            btTabIndex--;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }

            // IsDisable acts as the highlight: the branch for the current tab enables only that
            // button. An A press latches per pad, and its release sets the count to tab + 1, so
            // tab 2 gives 3. The latch survives stick moves, so the count follows the tab at
            // release time.
            for (byte i = 0; i < 4; i++)
            {
                if (btTabIndex == 0)
                {
                    One.IsDisable = false;
                    Two.IsDisable = true;
                    Three.IsDisable = true;
                    Four.IsDisable = true;

                    if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                        blIsSelected[i] = true;

                    if (blIsSelected[i])
                    {
                        if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                        {
                            btPlayersCount = 1;
                            blIsSelected[i] = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }

                if (btTabIndex == 1)
                {
                    One.IsDisable = true;
                    Two.IsDisable = false;
                    Three.IsDisable = true;
                    Four.IsDisable = true;

                    if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                        blIsSelected[i] = true;

                    if (blIsSelected[i])
                    {
                        if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                        {
                            btPlayersCount = 2;
                            blIsSelected[i] = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }

                if (btTabIndex == 2)
                {
                    One.IsDisable = true;
                    Two.IsDisable = true;
                    Three.IsDisable = false;
                    Four.IsDisable = true;

                    if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                        blIsSelected[i] = true;

                    if (blIsSelected[i])
                    {
                        if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                        {
                            btPlayersCount = 3;
                            blIsSelected[i] = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }

                if (btTabIndex == 3)
                {
                    One.IsDisable = true;
                    Two.IsDisable = true;
                    Three.IsDisable = true;
                    Four.IsDisable = false;

                    if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                        blIsSelected[i] = true;

                    if (blIsSelected[i])
                    {
                        if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                        {
                            btPlayersCount = 4;
                            blIsSelected[i] = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }

                // B is latched the same way on every pad, and its release signals exit whatever
                // the highlight is.
                if (currentGamepadState[i].Buttons.B == ButtonState.Pressed)
                    blIsClickedBack[i] = true;

                if (blIsClickedBack[i])
                {
                    if (currentGamepadState[i].Buttons.B == ButtonState.Released)
                    {
                        blIsClickedBack[i] = false;
                        blIsExiting = true;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }
        }

        public void fnDraw(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            dialog.Draw(spriteBatch);

            spriteBatch.DrawString(fontArial, "How many players?", new Vector2(X + 60, Y + 30), Color.White,
                0.0f, Vector2.Zero, 0.7f, SpriteEffects.None, 0.0f);
            
            One.Draw(spriteBatch, translationMatrix);
            Two.Draw(spriteBatch, translationMatrix);
            Three.Draw(spriteBatch, translationMatrix);
            Four.Draw(spriteBatch, translationMatrix);
        }
    }
}
