/*
 * Lets players pick one of four robot types with a gamepad, and marks each confirmed type as taken
 * so it can't be picked again. btRobotTypes holds one slot per type, and a slot set to 5 means
 * that type is taken. The step helpers skip taken slots, while btfnRobotTypeMin and
 * btfnRobotTypeMax find the first and last free ones. fnUpdate runs each frame: it polls all four
 * pads, moves the selection with the stick or the Previous/Next buttons, confirms with A or OK,
 * and reports the current choice and the close/exit flags through its ref parameters. fnDraw shows
 * an arrow on the current type, crosses on taken ones, and stats from the matching robotsInfo
 * entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Legioner
{
    public class ChooseRobotDialog
    {
        SpriteFont fontTerminator;

        Texture2D arrow;
        Texture2D cross;

        Texture2D weaponIco;
        Texture2D upgradeIco;

        ChooseRobotWindow dialog;
        Button previos;
        Button next;

        Button OK;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        /// <summary>
        /// Index 0..3 of the highlighted robot type, used to index both btRobotTypes and
        /// robotsInfo.
        /// </summary>
        private byte btRobotType;
        /// <summary>
        /// One slot per robot type: a slot holds its own index while free and 5 once that type has
        /// been confirmed.
        /// </summary>
        private byte[] btRobotTypes;

        private bool blIsActivated;
        private bool blIsClicked;
        /// <summary>
        /// Per-pad latches: a press only sets the flag and the action fires on the later release,
        /// so holding a button down triggers it once.
        /// </summary>
        private bool[] blIsClickedGamepad = new bool[4];
        private bool[] blIsClickedGamepadLeft = new bool[4];
        private bool[] blIsClickedGamepadRight = new bool[4];

        private bool[] IsClickedBack = new bool[4];

        public ChooseRobotDialog(float _x, float _y, int _width, int _height)
        {
            X = _x;
            Y = _y;
            Width = _width;
            Height = _height;

            dialog = new ChooseRobotWindow(_x, _y, _width, _height);

            previos = new Button(24, true, _x + 30, _y + 420, 150, 80);
            next = new Button(25, false, _x + 190, _y + 420, 150, 80);

            OK = new Button(22, "  ok", (bool)false, _x + 700, _y + 410, 100, 55);

            btRobotType = 0;
            btRobotTypes = new byte[] { 0, 1, 2, 3 };
        }

        public void fnLoadContent(ContentManager content)
        {
            arrow = content.Load<Texture2D>("GUI/gui_window_choose_arrow");
            cross = content.Load<Texture2D>("GUI/gui_window_choose_cross");

            weaponIco = content.Load<Texture2D>("GUI/ico_weapon");
            upgradeIco = content.Load<Texture2D>("GUI/ico_upgrade");

            previos.LoadContent(content);
            next.LoadContent(content);
            OK.LoadContent(content);

            dialog.LoadContent(content);

            fontTerminator = content.Load<SpriteFont>("Fonts/terminator_cyr_4_2");
        }

        /// <summary>
        /// Sets the selection directly, without updating the Previous/Next disable states and
        /// without checking whether the type is taken.
        /// </summary>
        public void fnSetDialogType(byte btPlayerRobotType)
        {
            btRobotType = btPlayerRobotType;

            dialog.SetType(btRobotType);
        }

        /// <summary>
        /// Moves to the next free type on the right. With slots {0,5,5,3} and selection 0, the loop
        /// passes 1 and 2 and stops at 3. If every slot to the right is taken, as with {0,1,5,5}
        /// from 1, the loop stops at 3 on a taken slot and the selection falls back to the first
        /// free type, here 0. At 3 it does nothing.
        /// </summary>
        private void fnCheckRobotTypePlus()
        {
            if (btRobotType == 3)
                return;

            btRobotType++;

            while (btRobotTypes[btRobotType] == 5 && btRobotType != 3)
                btRobotType++;

            if (btRobotTypes[btRobotType] == 5)
                btRobotType = btfnRobotTypeMin();
        }

        /// <summary>
        /// Mirror of fnCheckRobotTypePlus moving left; if every slot to the left is taken, the
        /// selection falls back to the last free type.
        /// </summary>
        private void fnCheckRobotTypeMinus()
        {
            if (btRobotType == 0)
                return;

            btRobotType--;

            while (btRobotTypes[btRobotType] == 5 && btRobotType != 0)
                btRobotType--;

            if (btRobotTypes[btRobotType] == 5)
                btRobotType = btfnRobotTypeMax();
        }

        /// <summary>
        /// Returns the first free slot, or 3 if all four are taken.
        /// </summary>
        private byte btfnRobotTypeMin()
        {
            byte i = 0;

            while (btRobotTypes[i] == 5 && i != 3)
                i++;

            return i;
        }

        /// <summary>
        /// Returns the last free slot, or 0 if all four are taken.
        /// </summary>
        private byte btfnRobotTypeMax()
        {
            byte i = 3;

            while (btRobotTypes[i] == 5 && i != 0)
                i--;

            return i;
        }

        /// <summary>
        /// Starts on the first free type; no free type lies left of it, so Previous is disabled.
        /// </summary>
        public void fnSetMinDialogType()
        {
            btRobotType = btfnRobotTypeMin();
            previos.IsDisable = true;
            next.IsDisable = false;
        }

        /// <summary>
        /// Clears every taken mark so all four types can be chosen again.
        /// </summary>
        public void fnRebuildDialogTypesArray()
        {
            btRobotTypes[0] = 0;
            btRobotTypes[1] = 1;
            btRobotTypes[2] = 2;
            btRobotTypes[3] = 3;
        }

        public void fnUpdate(ref byte btChoosedRobotType, ref bool IsClosing, ref bool IsExiting, PlayerRobot[] playerRobots)
        {
            // Pads are read by raw PlayerIndex, because a pad is bound to a player only through
            // GamePads.AddGamepad further down.
            GamePadState[] currentGamepadState = {     GamePad.GetState(PlayerIndex.One),
                                                       GamePad.GetState(PlayerIndex.Two),
                                                       GamePad.GetState(PlayerIndex.Three),
                                                       GamePad.GetState(PlayerIndex.Four) };

            byte btErrors = 255;

            // Both flags are recomputed every frame, so they are true only on the frame the action
            // happens.
            IsClosing = false;
            IsExiting = false;

            // A B release on any pad backs out of the dialog and calls GamePads.ReturnStartParams.
            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].Buttons.B == ButtonState.Pressed)
                    IsClickedBack[i] = true;

                if (IsClickedBack[i])
                {
                    if (currentGamepadState[i].Buttons.B == ButtonState.Released)
                    {
                        IsClickedBack[i] = false;
                        IsExiting = true;

                        GamePads.ReturnStartParams();
                    }
                }
            }

            dialog.Update(ref blIsClicked);
            blIsClicked = false;

            // The Previous button and a left stick flick share blIsClicked. The stick must pass
            // -0.7 to arm and come back above -0.3 to fire, so one flick moves one step.
            previos.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref btErrors);

            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].ThumbSticks.Left.X < -0.7f)
                    blIsClickedGamepadLeft[i] = true;

                if (blIsClickedGamepadLeft[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X > -0.3f)
                    {
                        blIsClickedGamepadLeft[i] = false;
                        blIsClicked = true;
                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }
            // Reset before the next button's Update so each button starts from false.
            blIsActivated = false;

            if (blIsClicked == true)
            {
                blIsClicked = false;
                next.IsDisable = false;

                // After a step left, landing on the first free type disables Previous; if that is
                // also the last free type, so only one remains, Next is disabled too.
                fnCheckRobotTypeMinus();
                if (btRobotType == btfnRobotTypeMin())
                {
                    previos.IsDisable = true;
                    next.IsDisable = false;

                    if (btRobotType == btfnRobotTypeMax())
                        next.IsDisable = true;
                }
            }

            next.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref btErrors);

            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].ThumbSticks.Left.X > 0.7f)
                    blIsClickedGamepadRight[i] = true;

                if (blIsClickedGamepadRight[i])
                {
                    if (currentGamepadState[i].ThumbSticks.Left.X < 0.3f)
                    {
                        blIsClickedGamepadRight[i] = false;
                        blIsClicked = true;
                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }

            blIsActivated = false;

            if (blIsClicked == true)
            {
                blIsClicked = false;
                previos.IsDisable = false;

                // After a step right, landing on the last free type disables Next; if that is also
                // the first free type, Previous is disabled too.
                fnCheckRobotTypePlus();
                if (btRobotType == btfnRobotTypeMax())
                {
                    next.IsDisable = true;
                    previos.IsDisable = false;

                    if (btRobotType == btfnRobotTypeMin())
                        previos.IsDisable = true;
                }
            }

            // The OK button or an A release confirms. The A release also tries to register that
            // pad through GamePads.AddGamepad. It counts as a click only when that call succeeds;
            // otherwise sound 1 plays instead of sound 0.
            OK.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref btErrors);

            for (byte i = 0; i < 4; i++)
            {
                if (currentGamepadState[i].Buttons.A == ButtonState.Pressed)
                    blIsClickedGamepad[i] = true;

                if (blIsClickedGamepad[i])
                {
                    if (currentGamepadState[i].Buttons.A == ButtonState.Released)
                    {
                        blIsClickedGamepad[i] = false;

                        if (GamePads.AddGamepad((PlayerIndex)i))
                        {
                            blIsClicked = true;
                            Sound.fnSendCommandToSoundsType1(0, 1);
                        }
                        else
                        {
                            Sound.fnSendCommandToSoundsType1(1, 1);
                        }
                    }
                }
            }

            blIsActivated = false;

            if (blIsClicked == true)
            {
                blIsClicked = false;
                IsClosing = true;

                // Marks the confirmed type as taken, so later choosers skip it and fnDraw shows a
                // cross over it.
                btRobotTypes[btRobotType] = 5;
            }

            dialog.RobotType = btRobotType;

            // Written every frame, so the caller sees the highlighted type even before it is
            // confirmed; IsClosing tells when the choice is final.
            btChoosedRobotType = btRobotType;
        }

        /// <summary>
        /// robotsInfo is indexed by btRobotType, so it needs an entry for each of the four types.
        /// </summary>
        public void fnDraw(SpriteBatch spriteBatch, RobotsInfo[] robotsInfo, Matrix translationMatrix)
        {
            float floatArrowX = 0;

            dialog.Draw(spriteBatch);
            OK.Draw(spriteBatch, translationMatrix);

            // Arrow x offset per type; for a value outside 0..3 it stays 0 and the arrow is drawn
            // at x 0.
            if (btRobotType == 0)
                floatArrowX = 100 + X;

            if (btRobotType == 1)
                floatArrowX = 280 + X;

            if (btRobotType == 2)
                floatArrowX = 490 + X;

            if (btRobotType == 3)
                floatArrowX = 720 + X;

            spriteBatch.Draw(arrow, new Vector2(floatArrowX, 65 + Y), Color.White);

            // Crosses are drawn at the arrow's height, with slightly larger x offsets than the
            // arrow uses.
            for (byte i = 0; i < 4; i++)
            {
                if (i == 0)
                    floatArrowX = 110 + X;

                if (i == 1)
                    floatArrowX = 290 + X;

                if (i == 2)
                    floatArrowX = 510 + X;

                if (i == 3)
                    floatArrowX = 740 + X;

                if (btRobotTypes[i] == 5)
                    spriteBatch.Draw(cross, new Vector2(floatArrowX, 65 + Y), Color.White);
            }
            spriteBatch.DrawString(fontTerminator, "CHOOSE ROBOT", new Vector2(X + 340, Y + 25), Color.White,
                                0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);


            spriteBatch.DrawString(fontTerminator, robotsInfo[btRobotType].strTypeName, new Vector2(X + 50, Y + 30), Color.White,
                    0.0f, Vector2.Zero, 0.6f, SpriteEffects.None, 0.0f);

            spriteBatch.Draw(weaponIco, new Vector2(X + 350, Y + 400), Color.White);
            spriteBatch.Draw(upgradeIco, new Vector2(X + 530, Y + 400), Color.White);

            spriteBatch.DrawString(fontTerminator, robotsInfo[btRobotType].btGuns.ToString(), new Vector2(X + 450, Y + 415), Color.White,
                    0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);

            spriteBatch.DrawString(fontTerminator, robotsInfo[btRobotType].btUpgrades.ToString(), new Vector2(X + 630, Y + 415), Color.White,
                    0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
        }
    }
}
