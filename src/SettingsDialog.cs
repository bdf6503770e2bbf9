/*
 * Runs a settings menu with three stacked buttons: one for a controls help page, one that toggles
 * sound effects and one that toggles music. Focus moves between the buttons with the left thumb
 * stick of any gamepad. A release of the A button, read through PMouse, or a click reported by the
 * button itself, activates the focused button. The B button first leaves the help page and, when
 * pressed again, clears the caller's visibility flag. The dialog keeps two modes, the button menu
 * and the help page, in blIsInputInfoMode. fnUpdate switches between them, and fnDraw draws
 * whichever one is active. fnLoadContent must run before fnDraw because it builds the focus-marker
 * texture and loads the picture and font.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using static Legioner.GamePads;

using System.Xml.Serialization;


namespace Legioner
{
    public class SettingsDialog
    {
        private SpriteFont fontArial;
        /// <summary>
        /// A 3×3 solid white texture made in fnLoadContent. It is stretched into thin bars that
        /// mark the focused button.
        /// </summary>
        private Texture2D Line;

        private ShopWindow dialog;

        private Button buttonInput;
        private Button buttonSoundOnOff;
        private Button buttonMusicOnOff;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        private bool blIsActivated = false;
        private bool blIsClicked = false;
        /// <summary>
        /// When true, the help page is shown, the three buttons are neither updated nor drawn, and
        /// B returns to the menu instead of closing the dialog.
        /// </summary>
        private bool blIsInputInfoMode = false;

        private Texture2D gamepadPic = null;
        /// <summary>
        /// Index of the focused button: 0 for input, 1 for sound, 2 for music. The stick handling
        /// clamps it to that range, so exactly one of the three selection blocks in fnUpdate
        /// matches each frame.
        /// </summary>
        private byte btTabIndex;
        /// <summary>
        /// Per-pad state indexed 0 to 3. blIsSelected holds an A release until the focused button's
        /// block consumes it. The other arrays are press latches, so each action fires once per
        /// press-and-release.
        /// </summary>
        private bool[] blIsSelected = new bool[4];
        private bool[] blIsPressedUp = new bool[4];
        private bool[] blIsPressedDown = new bool[4];
        private bool[] blIsGamepadClicked = new bool[4];
        private bool[] blIsClickedBack = new bool[4];

        public SettingsDialog(float _x, float _y, int _width, int _height)
        {
            X = _x;
            Y = _y;
            Width = _width;
            Height = _height;

            btTabIndex = 0;

            dialog = new ShopWindow(_x, _y, _width, _height);

            // The buttons are 150 pixels apart vertically (Y + 60, 210, 360). The labels in fnDraw
            // use the same spacing (115, 260, 410).
            buttonInput = new Button(29, false, _x + 75f, _y + 60f, 150, 150);
            buttonSoundOnOff = new Button(30, false, _x + 75f, _y + 210f, 150, 150);
            buttonMusicOnOff = new Button(32, false, _x + 75f, _y + 360f, 150, 150);

            dialog.SetType(5);

            blIsInputInfoMode = false;
        }

        public void fnLoadContent(ContentManager content, GraphicsDeviceManager graphics)
        {
            dialog.LoadContent(content);

            buttonInput.LoadContent(content);
            buttonSoundOnOff.LoadContent(content);
            buttonMusicOnOff.LoadContent(content);

            gamepadPic = content.Load<Texture2D>("GUI/gamepad_pic");

            // SetData needs exactly width × height elements, so the 9 entries match the 3×3
            // texture made below.
            Color[] color = new Color[9];

            for (byte i = 0; i < 9; i++)
            {
                color[i] = Color.White;
            }

            Line = new Texture2D(graphics.GraphicsDevice, 3, 3);
            Line.SetData(color);

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
        }

        public void fnUpdate(PlayerRobot[] playerRobots, ref bool blIsShowDialog)
        {
            // The A button is read from PMouse's per-player gamepad state, while B and the thumb
            // stick are read straight from GamePad. Both sources are indexed 0 to 3.
            MouseStruct[] mouse = new MouseStruct[4];

            mouse[0] = PMouse.fnGetState(0);
            mouse[1] = PMouse.fnGetState(1);
            mouse[2] = PMouse.fnGetState(2);
            mouse[3] = PMouse.fnGetState(3);

            GamePadState[] e_GamePad = new GamePadState[4];

            e_GamePad[0] = GamePad.GetState(GamePadsIndexes.One);
            e_GamePad[1] = GamePad.GetState(GamePadsIndexes.Two);
            e_GamePad[2] = GamePad.GetState(GamePadsIndexes.Three);
            e_GamePad[3] = GamePad.GetState(GamePadsIndexes.Four);

            byte player_number = 255;

            dialog.Update(ref blIsClicked);
            blIsClicked = false;

            // In menu mode, a B release closes the dialog by clearing the caller's flag. The line
            // that sets info mode to false has no effect here, since this block runs only when it
            // is already false.
            if (!blIsInputInfoMode)
            {
                for (byte i = 0; i < 4; i++)
                {
                    if (e_GamePad[i].Buttons.B == ButtonState.Pressed)
                    {
                        blIsClickedBack[i] = true;
                    }

                    if (blIsClickedBack[i])
                    {
                        if (e_GamePad[i].Buttons.B == ButtonState.Released)
                        {
                            blIsClickedBack[i] = false;
                            blIsShowDialog = false;
                            blIsInputInfoMode = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }
            }

            // A separate if, not an else. Leaving the help page here means the menu block further
            // down runs in this same frame. The B latch is shared with the block above, and it is
            // cleared on release, so one release triggers only one of the two blocks.
            if (blIsInputInfoMode)
            {
                for (byte i = 0; i < 4; i++)
                {
                    if (e_GamePad[i].Buttons.B == ButtonState.Pressed)
                    {
                        blIsClickedBack[i] = true;
                    }

                    if (blIsClickedBack[i])
                    {
                        if (e_GamePad[i].Buttons.B == ButtonState.Released)
                        {
                            blIsClickedBack[i] = false;
                            blIsInputInfoMode = false;

                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                    }
                }
            }

            

            // A presses are only tracked in menu mode. An A press made while the help page is
            // shown is not recorded.
            if (!blIsInputInfoMode)
            {
                for (byte i = 0; i < 4; i++)
                {
                    // A press arms the latch, and the following release marks that pad as having
                    // selected something.
                    if (mouse[i].gamepad.IsBtnAPr)
                    {
                        blIsGamepadClicked[i] = true;
                    }

                    if (blIsGamepadClicked[i] && !(mouse[i].gamepad.IsBtnAPr))
                    {
                        blIsGamepadClicked[i] = false;

                        blIsSelected[i] = true;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }

                    // Hysteresis: the stick must pass 0.7 to arm a move, and the move happens once
                    // it comes back below 0.3. For example, pushing to 0.9 and then letting it
                    // rest at 0.1 moves focus from 2 to 1, and at 0 it stays at 0. Each pad moves
                    // the same shared index, so two pads doing this in one frame move it two
                    // steps.
                    if (e_GamePad[i].ThumbSticks.Left.Y > 0.7f)
                    {
                        blIsPressedUp[i] = true;
                    }

                    if (blIsPressedUp[i])
                    {
                        if (e_GamePad[i].ThumbSticks.Left.Y < 0.3f)
                        {
                            if (btTabIndex > 0)
                            {
                                btTabIndex--;
                            }

                            blIsPressedUp[i] = false;
                        }
                    }

                    // Same pattern for downward moves: arm below -0.7, act above -0.3, and never
                    // go past index 2.
                    if (e_GamePad[i].ThumbSticks.Left.Y < -0.7f)
                    {
                        blIsPressedDown[i] = true;
                    }

                    if (blIsPressedDown[i])
                    {
                        if (e_GamePad[i].ThumbSticks.Left.Y > -0.3f)
                        {
                            if (btTabIndex < 2)
                            {
                                btTabIndex++;
                            }

                            blIsPressedDown[i] = false;
                        }
                    }
                }

                // Each button follows the same order: its own Update, then the pad selection if
                // that button has focus, then the action, and then blIsClicked is reset. The reset
                // must happen before the next button's Update. Otherwise a click on one button
                // would also trigger the button below it in the same frame.
                buttonInput.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref player_number);

                // A pending selection from any pad becomes a click only for the focused button.
                // The flag is cleared when it is used, so it cannot fire again on a later frame.
                if (btTabIndex == 0)
                {
                    for (byte i = 0; i < 4; i++)
                    {
                        if (blIsSelected[i])
                        {
                            blIsClicked = true;

                            blIsSelected[i] = false;
                        }
                    }
                }

                blIsActivated = false;

                // Switches to the help page. The sound and music buttons are still updated for the
                // rest of this frame, because the enclosing mode check was made on entry.
                if (blIsClicked)
                {
                    blIsClicked = false;

                    blIsInputInfoMode = true;
                }

                buttonSoundOnOff.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref player_number);

                if (btTabIndex == 1)
                {
                    for (byte i = 0; i < 4; i++)
                    {
                        if (blIsSelected[i])
                        {
                            blIsClicked = true;

                            blIsSelected[i] = false;
                        }
                    }
                }

                blIsActivated = false;

                if (blIsClicked)
                {
                    blIsClicked = false;

                    // The on/off flag is flipped directly. The icon type is then chosen from
                    // Sound.blfnIsEnabled(0) rather than from the flag: 30 when that call reports
                    // enabled, 31 otherwise.
                    Sound.blIsSoundsOn = !Sound.blIsSoundsOn;

                    if (Sound.blfnIsEnabled(0) == true)
                    {
                        buttonSoundOnOff.ButtonType = 30;
                    }
                    else
                    {
                        buttonSoundOnOff.ButtonType = 31;
                    }
                }

                buttonMusicOnOff.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref player_number);

                if (btTabIndex == 2)
                {
                    for (byte i = 0; i < 4; i++)
                    {
                        if (blIsSelected[i])
                        {
                            blIsClicked = true;

                            blIsSelected[i] = false;
                        }
                    }
                }

                blIsActivated = false;

                if (blIsClicked)
                {
                    blIsClicked = false;

                    // Music toggles its flag and also sends a type-2 sound command: (0, 1) when
                    // switching on and (0, 4) when switching off. The icon then follows
                    // Sound.blfnIsEnabled(1): 32 when it reports enabled, 33 otherwise.
                    if (Sound.blIsMusicOn == false)
                    {
                        Sound.blIsMusicOn = true;
                        Sound.fnSendCommandToSoundsType2(0, 1);
                    }
                    else
                    {
                        Sound.blIsMusicOn = false;
                        Sound.fnSendCommandToSoundsType2(0, 4);
                    }

                    if (Sound.blfnIsEnabled(1) == true)
                    {
                        buttonMusicOnOff.ButtonType = 32;
                    }
                    else
                    {
                        buttonMusicOnOff.ButtonType = 33;
                    }
                }
            }
        }

        public void fnDraw(SpriteBatch spriteBatch)
        {
            dialog.Draw(spriteBatch);

            if (blIsInputInfoMode)
            {
                spriteBatch.DrawString(fontArial, "direction of robot legs", new Vector2(X + 280, Y + 75), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "left thumb stick", new Vector2(X + 280, Y + 110), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "shoot", new Vector2(X + 280, Y + 145), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "right bumber (RB)", new Vector2(X + 280, Y + 180), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "pause", new Vector2(X + 280, Y + 215), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "button start", new Vector2(X + 280, Y + 250), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "button y activating", new Vector2(X + 280, Y + 285), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "button y", new Vector2(X + 280, Y + 320), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                
                spriteBatch.DrawString(fontArial, "button a activating", new Vector2(X + 280, Y + 355), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "button a", new Vector2(X + 280, Y + 390), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "button b activating", new Vector2(X + 280, Y + 425), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "button b", new Vector2(X + 280, Y + 460), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0);

                spriteBatch.Draw(gamepadPic, new Rectangle((int)X + 75, (int)Y + 70, gamepadPic.Width, gamepadPic.Height), Color.White);
            }

            // The buttons are drawn with Matrix.Identity, so no camera transform is applied to
            // them.
            if (!blIsInputInfoMode)
            {
                buttonInput.Draw(spriteBatch, Matrix.Identity);
                buttonSoundOnOff.Draw(spriteBatch, Matrix.Identity);
                buttonMusicOnOff.Draw(spriteBatch, Matrix.Identity);

                // The focus marker is an L-shaped corner made of two 3-pixel-thick bars stretched
                // from Line. Both start 5 pixels above and to the left of the button's position.
                // One runs across the top and the other down the left side, each Size + 5 long.
                // For a 150-pixel button, each bar is 155 pixels long.
                if (btTabIndex == 0)
                {
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonInput.Position.X) - 5, (int)(buttonInput.Position.Y) - 5,
                    (int)(buttonInput.Size.X) + 5, 3), Color.White);
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonInput.Position.X) - 5, (int)(buttonInput.Position.Y) - 5,
                        3, (int)(buttonInput.Size.Y) + 5), Color.White);
                }

                if (btTabIndex == 1)
                {
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonSoundOnOff.Position.X) - 5, (int)(buttonSoundOnOff.Position.Y) - 5,
                    (int)(buttonSoundOnOff.Size.X) + 5, 3), Color.White);
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonSoundOnOff.Position.X) - 5, (int)(buttonSoundOnOff.Position.Y) - 5,
                        3, (int)(buttonSoundOnOff.Size.Y) + 5), Color.White);
                }

                if (btTabIndex == 2)
                {
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonMusicOnOff.Position.X) - 5, (int)(buttonMusicOnOff.Position.Y) - 5,
                    (int)(buttonMusicOnOff.Size.X) + 5, 3), Color.White);
                    spriteBatch.Draw(Line, new Rectangle((int)(buttonMusicOnOff.Position.X) - 5, (int)(buttonMusicOnOff.Position.Y) - 5,
                        3, (int)(buttonMusicOnOff.Size.Y) + 5), Color.White);
                }
            }

            if (!blIsInputInfoMode)
            {
                // Each label sits to the right of its button, on the same 150-pixel vertical
                // spacing.
                spriteBatch.DrawString(fontArial, "input info", new Vector2(X + 225, Y + 115), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "enable/disable sound", new Vector2(X + 225, Y + 260), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);

                spriteBatch.DrawString(fontArial, "enable/disable music", new Vector2(X + 225, Y + 410), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);
            }
        }
    }
}
