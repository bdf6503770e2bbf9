/*
 * Shows a credits panel drawn over a ShopWindow background and lets any of the four gamepads
 * dismiss it with the B button. The caller must call fnLoadContent before the first fnDraw,
 * because the window's content and the font are loaded there. After that, it calls fnUpdate each
 * frame with its own visibility flag passed by reference, and fnUpdate clears that flag when B is
 * released.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using static Legioner.GamePads;

namespace Legioner
{
    public class AuthorsDialog
    {
        private SpriteFont fontArial;

        private ShopWindow dialog;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        private bool blIsClicked = false;

        /// <summary>
        /// One latch per gamepad slot, indexed 0 to 3 in the same order as the GamePadsIndexes One
        /// to Four polled in fnUpdate.
        /// </summary>
        private bool[] blIsClickedB = new bool[4];

        public AuthorsDialog(float _x, float _y, int _width, int _height)
        {
            X = _x;
            Y = _y;
            Width = _width;
            Height = _height;

            dialog = new ShopWindow(_x, _y, _width, _height);

            dialog.SetType(5);
        }

        /// <summary>
        /// The window's content is loaded first, then the font; fnDraw needs both.
        /// </summary>
        public void fnLoadContent(ContentManager content)
        {
            dialog.LoadContent(content);

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
        }

        public void fnUpdate(ref bool blIsShowDialog)
        {
            GamePadState[] e_GamePad = new GamePadState[4];

            e_GamePad[0] = GamePad.GetState(GamePadsIndexes.One);
            e_GamePad[1] = GamePad.GetState(GamePadsIndexes.Two);
            e_GamePad[2] = GamePad.GetState(GamePadsIndexes.Three);
            e_GamePad[3] = GamePad.GetState(GamePadsIndexes.Four);

            // The window's click report is reset right after the call, so a click from one frame
            // is never fed into the next frame's Update.
            dialog.Update(ref blIsClicked);
            blIsClicked = false;

            // Dismissal fires on the release that follows a press, not on the press itself. A held
            // B therefore clears the flag once, when it is let go. Each pad keeps its own latch,
            // so releases on two pads in the same frame both clear the same flag without conflict.
            for (byte i = 0; i < 4; i++)
            {
                if (e_GamePad[i].Buttons.B == ButtonState.Pressed)
                {
                    blIsClickedB[i] = true;
                }

                if (blIsClickedB[i])
                {
                    if (e_GamePad[i].Buttons.B == ButtonState.Released)
                    {
                        blIsClickedB[i] = false;
                        blIsShowDialog = false;
                    }
                }
            }
        }

        public void fnDraw(SpriteBatch spriteBatch)
        {
            dialog.Draw(spriteBatch);

            // Every string sits at a fixed offset from the dialog's top-left corner (X, Y), so
            // moving the dialog moves the credits with it. The scale of 0.9 shrinks the font
            // evenly around the string's own origin.
            spriteBatch.DrawString(fontArial, "Programmers", new Vector2(X + 190, Y + 90), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "Alex Morgan", new Vector2(X + 190, Y + 120), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "Sam Carter", new Vector2(X + 190, Y + 150), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);

            spriteBatch.DrawString(fontArial, "Graphics", new Vector2(X + 190, Y + 200), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "Jordan Lee", new Vector2(X + 190, Y + 230), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "Taylor Brooks", new Vector2(X + 190, Y + 260), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);

            spriteBatch.DrawString(fontArial, "Sound", new Vector2(X + 190, Y + 310), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "Casey Reed", new Vector2(X + 190, Y + 340), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);

            spriteBatch.DrawString(fontArial, "contact@game-studio.example", new Vector2(X + 190, Y + 400), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
            // The last line starts at X + 80 instead of the X + 190 used by the lines above, so it
            // begins further left.
            spriteBatch.DrawString(fontArial, "http://game-studio.example", new Vector2(X + 80, Y + 430), Color.White, 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
        }
    }
}
