/*
 * Maintains a virtual cursor for each of four players, driven entirely by gamepads. fnUpdate,
 * called once per frame, reads the four pads, moves each cursor with the right stick, maps the
 * right shoulder to a left-button press, records D-pad and face-button states, clamps positions to
 * a 1280×720 area, and marks cursors that lie over an existing enemy. The results live in static
 * arrays, so fnGetState and the GUI windows read them without an instance, and fnEnableCursor and
 * fnDisableCursor switch cursors between free movement and being tied to their robot. The
 * constructor resets that shared state, and fnLoadContent must run before fnDrawCursors.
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
    public class PMouse
    {
        #region Fields
        //курсор
        public Texture2D[,] Cursors;
        /// <summary>
        /// Per-player cursor state, indexed 0 to 3. It is static, so every reader shares it, and
        /// fnUpdate is its only per-frame writer.
        /// </summary>
        public static MouseStruct[] PMouseState;
        //какого вида курсоры у игроков  (обычный, над целью)
        public byte[] btCurrentCursorLook;
        //является ли курсор обычным или управляемым стиком
        public static bool[] blIsCursorNearRobot;
        /// <summary>
        /// When true, fnDrawCursors skips that player entirely, whatever blIsExist says.
        /// </summary>
        public static bool[] blIsHideCursor;
        #endregion

        #region Initialization
        /// <summary>
        /// Because the cursor arrays are static, constructing a PMouse resets every player's shared
        /// cursor state. Each cursor starts at (640,360), the centre of the 1280×720 area used by
        /// the clamp in fnUpdate, tied to its robot and hidden.
        /// </summary>
        public PMouse()
        {
            // Indexed as [robot type, look]. Look 0 is the normal cursor and look 1 is the one
            // shown while hovering an enemy.
            Cursors = new Texture2D[4, 2];
            //координаты мышки
            PMouseState = new MouseStruct[4];
            PMouseState[0].X = 640f; PMouseState[0].Y = 360f;
            PMouseState[1].X = 640f; PMouseState[1].Y = 360f;
            PMouseState[2].X = 640f; PMouseState[2].Y = 360f;
            PMouseState[3].X = 640f; PMouseState[3].Y = 360f;
            //цвет курсора
            btCurrentCursorLook = new byte[4];
            blIsCursorNearRobot = new bool[] { true, true, true, true };
            blIsHideCursor = new bool[] { true, true, true, true };
        }
        public void fnLoadContent(ContentManager content)
        {
            Cursors[0, 0] = content.Load<Texture2D>("GUI/cursor_p1");
            Cursors[0, 1] = content.Load<Texture2D>("GUI/cursor_p1_2");

            Cursors[1, 0] = content.Load<Texture2D>("GUI/cursor_p2");
            Cursors[1, 1] = content.Load<Texture2D>("GUI/cursor_p2_2");

            Cursors[2, 0] = content.Load<Texture2D>("GUI/cursor_p3");
            Cursors[2, 1] = content.Load<Texture2D>("GUI/cursor_p3_2");

            Cursors[3, 0] = content.Load<Texture2D>("GUI/cursor_p4");
            Cursors[3, 1] = content.Load<Texture2D>("GUI/cursor_p4_2");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Frees one player's cursor so the right stick moves it relative to its current position,
        /// and makes it drawable.
        /// </summary>
        public static void fnEnableCursor(byte btNumber)
        {
            blIsCursorNearRobot[btNumber] = false;
            blIsHideCursor[btNumber] = false;
        }
        /// <summary>
        /// For each of the four players, the cursor is tied to the robot and hidden by default. If
        /// any of that player's four gun slots has gun type 3, it is freed and shown instead. The
        /// check runs over all slots, so the slot order does not matter.
        /// </summary>
        public static void fnDisableCursor(GunsList[,] gunlist)
        {
            for (byte p = 0; p < 4; p++)
            {
                blIsCursorNearRobot[p] = true;
                blIsHideCursor[p] = true;
                for (byte g = 0; g < 4; g++)
                {
                    if (gunlist[p, g].btGunTypeName == 3)
                    {
                        blIsCursorNearRobot[p] = false;
                        blIsHideCursor[p] = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns a copy of the player's position, button and D-pad and X/Y/A/B flags. For an
        /// index of 4 or more it returns a default struct at (0,0) with nothing pressed.
        /// </summary>
        public static MouseStruct fnGetState(byte btPlayerNumber)
        {
            MouseStruct mouse = new MouseStruct();

            //некорректные значения
            if (btPlayerNumber >= 4) return mouse;

            mouse.X = PMouseState[btPlayerNumber].X;
            mouse.Y = PMouseState[btPlayerNumber].Y;
            mouse.blIsLeftButtonPressed = PMouseState[btPlayerNumber].blIsLeftButtonPressed;

            //gamepadstate
            mouse.gamepad.IsDPadLeftPr = PMouseState[btPlayerNumber].gamepad.IsDPadLeftPr;
            mouse.gamepad.IsDPadRightPr = PMouseState[btPlayerNumber].gamepad.IsDPadRightPr;
            mouse.gamepad.IsDPadUpPr = PMouseState[btPlayerNumber].gamepad.IsDPadUpPr;
            mouse.gamepad.IsDPadDownPr = PMouseState[btPlayerNumber].gamepad.IsDPadDownPr;

            mouse.gamepad.IsBtnXPr = PMouseState[btPlayerNumber].gamepad.IsBtnXPr;
            mouse.gamepad.IsBtnYPr = PMouseState[btPlayerNumber].gamepad.IsBtnYPr;
            mouse.gamepad.IsBtnAPr = PMouseState[btPlayerNumber].gamepad.IsBtnAPr;
            mouse.gamepad.IsBtnBPr = PMouseState[btPlayerNumber].gamepad.IsBtnBPr;

            // blIsExist is not copied from the shared state. This overload marks only player 0 as
            // existing.
            if (btPlayerNumber == 0) mouse.blIsExist = true;

            //вывод
            return mouse;
        }
        /// <summary>
        /// Same copy as the other overload, but blIsExist comes from the robot's existence, with
        /// player 0 always existing. playerRobots must hold an entry for the requested index.
        /// </summary>
        public static MouseStruct fnGetState(PlayerRobot[] playerRobots, byte btPlayerNumber)
        {
            MouseStruct mouse = new MouseStruct();

            //некорректные значения
            if (btPlayerNumber >= 4) return mouse;

            mouse.X = PMouseState[btPlayerNumber].X;
            mouse.Y = PMouseState[btPlayerNumber].Y;
            mouse.blIsLeftButtonPressed = PMouseState[btPlayerNumber].blIsLeftButtonPressed;

            //gamepadstate
            mouse.gamepad.IsDPadLeftPr = PMouseState[btPlayerNumber].gamepad.IsDPadLeftPr;
            mouse.gamepad.IsDPadRightPr = PMouseState[btPlayerNumber].gamepad.IsDPadRightPr;
            mouse.gamepad.IsDPadUpPr = PMouseState[btPlayerNumber].gamepad.IsDPadUpPr;
            mouse.gamepad.IsDPadDownPr = PMouseState[btPlayerNumber].gamepad.IsDPadDownPr;

            mouse.gamepad.IsBtnXPr = PMouseState[btPlayerNumber].gamepad.IsBtnXPr;
            mouse.gamepad.IsBtnYPr = PMouseState[btPlayerNumber].gamepad.IsBtnYPr;
            mouse.gamepad.IsBtnAPr = PMouseState[btPlayerNumber].gamepad.IsBtnAPr;
            mouse.gamepad.IsBtnBPr = PMouseState[btPlayerNumber].gamepad.IsBtnBPr;

            if (playerRobots[btPlayerNumber].blIsExist) mouse.blIsExist = true;

            if (btPlayerNumber == 0) mouse.blIsExist = true;

            //вывод
            return mouse;
        }
        /// <summary>
        /// Player n's cursor is driven by the pad GamePads.GamePadsIndexes maps to n. playerRobots
        /// must have at least four entries, and enemiesList at least btEnemyCount entries.
        /// </summary>
        public void fnUpdate(PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btEnemyCount, bool blIsShowOnlyFirstCursor)
        {
            BoundingBox bounding1, bounding2;

            //штатив
            bool[] blIfRBMPress = new bool[4];
            GamePadState[] gamepadState = new GamePadState[4];
            gamepadState[0] = GamePad.GetState(GamePads.GamePadsIndexes.One);
            gamepadState[1] = GamePad.GetState(GamePads.GamePadsIndexes.Two);
            gamepadState[2] = GamePad.GetState(GamePads.GamePadsIndexes.Three);
            gamepadState[3] = GamePad.GetState(GamePads.GamePadsIndexes.Four);

            // The right shoulder acts as the cursor's left button, so Window.Update treats
            // pressing and releasing it as a click.
            if (gamepadState[0].Buttons.RightShoulder == ButtonState.Pressed) blIfRBMPress[0] = true;
            else blIfRBMPress[0] = false;

            if (gamepadState[1].Buttons.RightShoulder == ButtonState.Pressed) blIfRBMPress[1] = true;
            else blIfRBMPress[1] = false;

            if (gamepadState[2].Buttons.RightShoulder == ButtonState.Pressed) blIfRBMPress[2] = true;
            else blIfRBMPress[2] = false;

            if (gamepadState[3].Buttons.RightShoulder == ButtonState.Pressed) blIfRBMPress[3] = true;
            else blIfRBMPress[3] = false;

            //обновление позиции курсора
            for (byte p = 0; p < 4; p++)
            {
                // A free cursor moves relatively: a full stick deflection shifts it 6 px per call,
                // and a tilt of 0.5 moves it 3 px. Y is subtracted because stick up is positive
                // while screen Y grows downward.
                if (!blIsCursorNearRobot[p])
                {
                    PMouseState[p].X += gamepadState[p].ThumbSticks.Right.X * 6;
                    PMouseState[p].Y -= gamepadState[p].ThumbSticks.Right.Y * 6;
                }
                else
                {
                    // A tied cursor is placed absolutely around the robot, up to 20 px away. For
                    // example, a robot at (400,300) with the stick pushed fully right and up puts
                    // the cursor at (420,280), and a centred stick puts it on the robot.
                    PMouseState[p].X = playerRobots[p].v2PlayerPosition.X + gamepadState[p].ThumbSticks.Right.X * 20;
                    PMouseState[p].Y = playerRobots[p].v2PlayerPosition.Y - gamepadState[p].ThumbSticks.Right.Y * 20;
                }
                PMouseState[p].blIsLeftButtonPressed = blIfRBMPress[p];
            }

            for (byte p = 0; p < 4; p++)
            {
                if (gamepadState[p].DPad.Left == ButtonState.Pressed) PMouseState[p].gamepad.IsDPadLeftPr = true;
                else PMouseState[p].gamepad.IsDPadLeftPr = false;

                if (gamepadState[p].DPad.Right == ButtonState.Pressed) PMouseState[p].gamepad.IsDPadRightPr = true;
                else PMouseState[p].gamepad.IsDPadRightPr = false;

                if (gamepadState[p].DPad.Up == ButtonState.Pressed) PMouseState[p].gamepad.IsDPadUpPr = true;
                else PMouseState[p].gamepad.IsDPadUpPr = false;

                if (gamepadState[p].DPad.Down == ButtonState.Pressed) PMouseState[p].gamepad.IsDPadDownPr = true;
                else PMouseState[p].gamepad.IsDPadDownPr = false;

                if (gamepadState[p].Buttons.X == ButtonState.Pressed) PMouseState[p].gamepad.IsBtnXPr = true;
                else PMouseState[p].gamepad.IsBtnXPr = false;

                if (gamepadState[p].Buttons.Y == ButtonState.Pressed) PMouseState[p].gamepad.IsBtnYPr = true;
                else PMouseState[p].gamepad.IsBtnYPr = false;

                if (gamepadState[p].Buttons.A == ButtonState.Pressed) PMouseState[p].gamepad.IsBtnAPr = true;
                else PMouseState[p].gamepad.IsBtnAPr = false;

                if (gamepadState[p].Buttons.B == ButtonState.Pressed) PMouseState[p].gamepad.IsBtnBPr = true;
                else PMouseState[p].gamepad.IsBtnBPr = false;

                // Mirrors the right-shoulder state stored just above, so it must come after the
                // position loop that sets blIsLeftButtonPressed.
                if (PMouseState[p].blIsLeftButtonPressed) PMouseState[p].gamepad.IsRightSh = true;
                else PMouseState[p].gamepad.IsRightSh = false;

                if (gamepadState[p].Buttons.LeftShoulder == ButtonState.Pressed) PMouseState[p].gamepad.IsLeftSh = true;
                else PMouseState[p].gamepad.IsLeftSh = false;

            }
            


            //цвет курсора изменяется, если находится на враге
            btCurrentCursorLook[0] = 0;
            // The look is reset every frame, so a cursor reverts to look 0 as soon as it leaves
            // all enemies.
            btCurrentCursorLook[1] = 0;
            btCurrentCursorLook[2] = 0;
            btCurrentCursorLook[3] = 0;
            

            //границы курсора
            for (byte p = 0; p < 4; p++)
            {
                // Keeps cursors at least 5 px inside the 1280×720 area. Tied cursors are clamped
                // too, and the clamp runs before the hover test, so that test sees the clamped
                // position.
                if (PMouseState[p].X < 5) PMouseState[p].X = 5;
                if (PMouseState[p].X > 1280 - 5) PMouseState[p].X = 1280 - 5;
                if (PMouseState[p].Y < 5) PMouseState[p].Y = 5;
                if (PMouseState[p].Y > 720 - 5) PMouseState[p].Y = 720 - 5;
            }

            for (byte p = 0; p < 4; p++)
            {
                if (playerRobots[p].blIsExist)
                {
                    PMouseState[p].blIsExist = true;

                    // The cursor is tested as a 2×2 box around its point, and both boxes have Z =
                    // 0, so the test is effectively 2D.
                    bounding1.Min = new Vector3(PMouseState[p].X - 1, PMouseState[p].Y - 1, 0);
                    bounding1.Max = new Vector3(PMouseState[p].X + 1, PMouseState[p].Y + 1, 0);

                    for (byte e = 0; e < btEnemyCount; e++)
                    {
                        if (enemiesList[e].blIsExist)
                        {
                            // Enemy boxes are centred on v2RobotPosition. For example, an enemy at
                            // (100,100) of size (40,40) spans 80 to 120 on each axis, so a cursor
                            // at (119,100), whose box spans 118 to 120, hovers it.
                            bounding2.Min = new Vector3(
                                enemiesList[e].v2RobotPosition.X - enemiesList[e].v2RobotSize.X / 2,
                                enemiesList[e].v2RobotPosition.Y - enemiesList[e].v2RobotSize.Y / 2, 0);
                            bounding2.Max = new Vector3(
                                enemiesList[e].v2RobotPosition.X + enemiesList[e].v2RobotSize.X / 2,
                                enemiesList[e].v2RobotPosition.Y + enemiesList[e].v2RobotSize.Y / 2, 0);

                            // Any existing enemy under the cursor sets look 1, and several
                            // overlaps give the same result.
                            if (bounding1.Intersects(bounding2))
                            {
                                btCurrentCursorLook[p] = 1;
                            }
                        }

                    }
                }
                else PMouseState[p].blIsExist = false;
            }
            // Player 0's cursor exists even without an existing robot, overriding the loop above.
            PMouseState[0].blIsExist = true;

            // Single-cursor mode keeps player 0 and hides the other three cursors for this frame.
            // The next call recomputes their flags from the robots.
            if (blIsShowOnlyFirstCursor)
            {
                PMouseState[0].blIsExist = true;
                PMouseState[1].blIsExist = false;
                PMouseState[2].blIsExist = false;
                PMouseState[3].blIsExist = false;
            }
        }
        /// <summary>
        /// btRobotType picks the texture row, independent of btPlayerNumber. It must be 0 to 3, and
        /// fnLoadContent must have run.
        /// </summary>
        public void fnDrawCursors(SpriteBatch spriteBatch, byte btPlayerNumber, byte btRobotType)
        {
            if (blIsHideCursor[btPlayerNumber]) return;

            if (PMouseState[btPlayerNumber].blIsExist)
            {
                // The origin is half the texture size, so the sprite is centred on the cursor
                // point that the hover test uses.
                spriteBatch.Draw(Cursors[btRobotType, btCurrentCursorLook[btPlayerNumber]], new Vector2(
        PMouseState[btPlayerNumber].X, PMouseState[btPlayerNumber].Y), null, Color.White, 0,
        new Vector2(Cursors[btRobotType, btCurrentCursorLook[btPlayerNumber]].Width / 2, Cursors[btRobotType,
        btCurrentCursorLook[btPlayerNumber]].Height / 2), 1f, SpriteEffects.None, 0);
            }
        }
        #endregion
    }
}
