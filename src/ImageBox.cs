/*
 * Draws one slot in the item layout: a slot background, with an optional 50×50 item picture on
 * top. It also turns any of four pointer-and-gamepad pairs into hover and click flags for the
 * caller. LoadContent must run before Draw so the background texture exists. SetImage fills the
 * picture that Draw shows when the constructor flag is set. Update tracks a pressed latch for each
 * pointer across frames, so a click fires on the frame after the A button is let go.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;


namespace Legioner
{
    public class ImageBox : Window
    {
        /// <summary>
        /// Set once by the constructor; Draw reads it to decide whether the item picture goes over
        /// the slot.
        /// </summary>
        private bool IsHaveImage;

        // список зажатых кнопок
        private bool[] IsPressed = new bool[4];

        private Texture2D GUILoadoutSlot;
        private Texture2D ImageItem;
        
        //------------------------------------------

        public ImageBox(bool _ishaveimage, float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            IsHaveImage = _ishaveimage;
        }

        //--------------------------------------------

        public override void LoadContent(ContentManager content)
        {
            GUILoadoutSlot = content.Load<Texture2D>("GUI/gui_loadout_slot");
        }

        //--------------------------------------------

        /// <summary>
        /// Загружаем на экран ImageBox картинку
        /// </summary>
        public void SetImage
        (
            GraphicsDeviceManager graphics,
            Texture2D image)
        {
            // Builds a private 50×50 copy of the given texture by reading 2500 pixels into a
            // buffer and writing them into the new texture.
            ImageItem = new Texture2D(graphics.GraphicsDevice, 50, 50);
            Color[] pixels = new Color[50 * 50];
            image.GetData(pixels);
            ImageItem.SetData(pixels);
        }

        //-----------------------------------------

        public void Update(ref bool blIsActivated,
                           ref bool blIsClicked,
                           PlayerRobot[] playerRobots)
        {
            // Index k in this array and in the gamepad array below belong to the same player, so
            // pointer k is always checked with pad k.
            MouseStruct[] mouse = {
                                      PMouse.fnGetState(playerRobots, 0),
                                      PMouse.fnGetState(playerRobots, 1),
                                      PMouse.fnGetState(playerRobots, 2),
                                      PMouse.fnGetState(playerRobots, 3)
                                  };
            GamePadState[] gamePadState =
            {
                GamePad.GetState(GamePads.GamePadsIndexes.One),
                GamePad.GetState(GamePads.GamePadsIndexes.Two),
                GamePad.GetState(GamePads.GamePadsIndexes.Three),
                GamePad.GetState(GamePads.GamePadsIndexes.Four),
            };

            for (byte i = 0; i < 4; i++)
            {
                // Uses strict comparisons, so a pointer exactly on an edge, for example X equal to
                // Position.X, does not count as inside.
                if (mouse[i].X > Position.X && mouse[i].X < Position.X + Size.X &&
                    mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + Size.Y)
                {
                    // The flags passed by ref are only ever set to true here, never cleared, so
                    // the caller has to reset them before each call.
                    blIsActivated = true;
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        IsPressed[i] = true;
                    }
                
                    // A is checked for pressed before it is checked for released, so both checks
                    // cannot pass in one frame. The latch is cleared only while the pointer is
                    // still inside, so a press that moves out stays latched.
                    if (gamePadState[i].Buttons.A == ButtonState.Released && IsPressed[i])
                    {
                        blIsClicked = true;
                        IsPressed[i] = false;
                    }
                }
            }
        }

        //----------------------------------------

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Both textures are stretched to the control's Size. The background is drawn first so
            // the item picture lies over it.
            spriteBatch.Draw(
                GUILoadoutSlot, 
                new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y),
                Color.White);

            if (IsHaveImage)
            {
                spriteBatch.Draw(
                    ImageItem,
                    new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y),
                    Color.White);
            }
        }
    }
}
