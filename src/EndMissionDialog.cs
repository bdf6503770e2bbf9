/*
 * Shows the end-of-mission window with a single Quit button and reports the dismissal to its
 * caller. fnUpdate reads all four gamepads and the button, and fnDraw picks the message from the
 * level type and the last player index. Both methods return at once when IsVisible is false, so
 * after the dismissal frame the dialog neither reacts to input nor draws. fnLoadContent must run
 * before the first draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using static Legioner.GamePads;

namespace Legioner
{
    // предназначен для того, чтобы показать результат - выиграл или проиграл;
    // так же чтобы дать возможность покинуть миссию
    public class EndMissionDialog
    {
        private EndMissionWindow dialog;

        private Button OK;

        private SpriteFont fontTerminator;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        private bool blIsActivated = false;
        private bool blIsClicked = false;

        /// <summary>
        /// Starts as true in the constructor and is set to false on the frame the dialog is
        /// dismissed. Within this class, nothing sets it back to true.
        /// </summary>
        public bool IsVisible;
    
        private bool[] IsPressed = new bool[4];

        public EndMissionDialog(float _x, float _y, int _width, int _height)
        {
            X = _x;
            Y = _y;
            Width = _width;
            Height = _height;

            IsVisible = true;

            dialog = new EndMissionWindow(_x, _y, _width, _height);

            OK = new Button(22, "Quit.", false, _x + 270f, _y + 160f, 80, 50);
        }

        public void fnLoadContent(ContentManager content)
        {
            dialog.LoadContent(content);

            OK.LoadContent(content);

            fontTerminator = content.Load<SpriteFont>("Fonts/terminator_cyr_4_2");
        }

        public void fnUpdate(ref bool blIsShowDialog, PlayerRobot[] playerRobots)
        {
            GamePadState[] e_GamePad = new GamePadState[4];

            e_GamePad[0] = GamePad.GetState(GamePadsIndexes.One);
            e_GamePad[1] = GamePad.GetState(GamePadsIndexes.Two);
            e_GamePad[2] = GamePad.GetState(GamePadsIndexes.Three);
            e_GamePad[3] = GamePad.GetState(GamePadsIndexes.Four);

            byte player_number = 0;

            // When the dialog is hidden, the method returns before touching the caller's flag, so
            // the caller's value stays as it was.
            if (IsVisible == false) { return; }

            // While the dialog is visible, the caller's flag reads false on every frame except the
            // dismissal frame. On that frame it is set to true, so the caller sees true exactly
            // once.
            blIsShowDialog = false;

            dialog.Update(ref blIsClicked);

            // The window's own click report is dropped before the button is updated, so a click on
            // the window is not counted as a click on Quit.
            blIsClicked = false;

            OK.Update(ref blIsActivated, ref blIsClicked, playerRobots, ref player_number);

            // Pads that are not connected are skipped. On a connected pad, pressing A arms its
            // latch, and a later frame that reads A as released produces the click and plays a
            // sound command. Any one of the four pads can therefore dismiss the dialog.
            for (byte i = 0; i < 4; i++)
            {
                if (e_GamePad[i].IsConnected)
                {
                    if (e_GamePad[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsActivated = true;
                        IsPressed[i] = true;
                    }

                    if ((e_GamePad[i].Buttons.A == ButtonState.Released) && IsPressed[i])
                    {
                        IsPressed[i] = false;
                        blIsClicked = true;

                        Sound.fnSendCommandToSoundsType1(0, 1);
                    }
                }
            }

            blIsActivated = false;

            // The click, from either the button or a pad, is consumed here. It is turned into the
            // one-frame true result and hides the dialog.
            if (blIsClicked)
            {
                blIsClicked = false;

                blIsShowDialog = true;

                IsVisible = false;
            }
        }

        public void fnDraw(SpriteBatch spriteBatch, byte btLevelType, short shLastPlayer, Matrix translationMatrix)
        {
            if (IsVisible == false) { return; }

            dialog.Draw(spriteBatch);

            OK.Draw(spriteBatch, translationMatrix);

            // Level type 10 shows a survival ending, and type 11 shows a winner line chosen by
            // shLastPlayer from 0 to 3. Any other shLastPlayer value leaves only the heading. Type
            // 5 shows a single notice, and any other level type draws just the window and button.
            // Only the button receives translationMatrix; the text is placed directly at X and Y.
            if (btLevelType == 10)
            {
                spriteBatch.DrawString(fontTerminator, "Congratulations!", new Vector2(X + 45, Y + 35), Color.White);
                spriteBatch.DrawString(fontTerminator, "Survival ended", new Vector2(X + 45, Y + 100), Color.White);
            }
            else if (btLevelType == 11)
            {
                spriteBatch.DrawString(fontTerminator, "Congratulations!", new Vector2(X + 45, Y + 35), Color.White);

                if (shLastPlayer == 0)
                {
                    spriteBatch.DrawString(fontTerminator, "first player is the winner", new Vector2(X + 45, Y + 100), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0f);
                }

                if (shLastPlayer == 1)
                {
                    // The "second" and "fourth" strings are one character longer than the "first"
                    // and "third" ones, and they are drawn at 0.67 instead of 0.7.
                    spriteBatch.DrawString(fontTerminator, "second player is the winner", new Vector2(X + 45, Y + 100), Color.White, 0, Vector2.Zero, 0.67f, SpriteEffects.None, 0f);
                }

                if (shLastPlayer == 2)
                {
                    spriteBatch.DrawString(fontTerminator, "third player is the winner", new Vector2(X + 45, Y + 100), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0f);
                }

                if (shLastPlayer == 3)
                {
                    spriteBatch.DrawString(fontTerminator, "fourth player is the winner", new Vector2(X + 45, Y + 100), Color.White, 0, Vector2.Zero, 0.67f, SpriteEffects.None, 0f);
                }
            }
            else if (btLevelType == 5)
            {
                spriteBatch.DrawString(fontTerminator, "only in full version", new Vector2(X + 55, Y + 55), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 0);
            }
        }
    }
}
