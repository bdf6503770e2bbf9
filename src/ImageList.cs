/*
 * Handles a 4×4 grid of 50-pixel cells plus two scroll buttons in a 25-pixel strip on the right,
 * for one player index per Update call. Update checks hover and press for each region and passes
 * the result back through ref parameters. objectListType returns the cell index 0–15, or 16 and 17
 * for the two scroll buttons. The public btListLine holds the current line in the range 0–7 and is
 * copied out on every click. Draw reads the hover flags that Update sets to choose idle or
 * highlighted scroll art, so Update should run before Draw each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;


namespace Legioner
{
    public class ImageList : Window
    {
        // номер строчки в списке, которую выводим
        public byte btListLine = 0;        

        /// <summary>
        /// Hover state of the upper and lower scroll buttons for the most recent Update call. Draw
        /// uses these to pick the highlighted texture.
        /// </summary>
        private bool blIsFirstScrollActive = false;    // гуй прокрутки первый  
        private bool blIsSecondScrollActive = false;   // для второго

        /// <summary>
        /// One press latch for each player, so a press by one player is not completed by a release
        /// from another.
        /// </summary>
        private bool[] blIsFirstScrollPressed = new bool[4];    // гуй прокрутки первый  
        private bool[] blIsSecondScrollPressed = new bool[4];   // для второго
        /// <summary>
        /// Press latch indexed by player and then by cell, 16 cells in row-major order.
        /// </summary>
        private bool[,] blIsCellPressed = new bool[4, 16];
        
        // во сколько ячеек расширяется список
        public short shNumberCell;        

        //-------------------------------------------------
        
        private Texture2D GUIInventoryItemsStack;       // гуй картинки списка
        private Texture2D GUIStackScrollDownIdle;       // гуи прокрутки
        private Texture2D GUIStackScrollDownPressed;
        Texture2D[] ImageItem;                      // само изображение
        
        /// <summary>
        /// Структура для ImageList
        /// Текстуры загружаем независимо от источников
        /// </summary>
        //--------------------------------------------
        
        public ImageList(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            // 16 slots, one for each grid cell.
            ImageItem = new Texture2D[16];
        }

        //--------------------------------------------

        public override void LoadContent(ContentManager content)
        {
            // LoadContent must run before Draw, because Draw reads the Width and Height of these
            // textures.
            GUIInventoryItemsStack = content.Load<Texture2D>("GUI/gui_inventory_items_stack");            
            GUIStackScrollDownIdle = content.Load<Texture2D>("GUI/gui_stack_scroll_down_idle");
	        GUIStackScrollDownPressed = content.Load<Texture2D>("GUI/gui_stack_scroll_down_pressed");	
        }

        //------------------------------------------
        
        public void Update(
            ref bool blIsActivated,
            ref bool blIsClicked,
            ref byte btListLineNumber,
            ref byte objectListType,
            PlayerRobot[] playerRobots,
            byte i)
        {
            // All four states are read, but only entry i is used below, so i must be 0–3 or the
            // indexing throws.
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
            
            // Hover flags are cleared on every call, so they show only what pointer i is over this
            // frame.
            blIsFirstScrollActive = false;
            blIsSecondScrollActive = false;

            // first scroll
	        if(mouse[i].X > Position.X + 220 && mouse[i].X < Position.X + 245
		        && mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + 105)
		        {blIsFirstScrollActive = true; blIsActivated = true;
                    // Upper scroll region: X offset from 220 to 245 and Y from 0 to 105, both open
                    // intervals. Pressing A here starts the latch.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsFirstScrollPressed[i] = true;}
		        }
	        // This release check sits outside the hover test, so once the latch is set, letting go
	        // of A anywhere counts as a click.
	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsFirstScrollPressed[i])
		        {
			        blIsClicked = true;
                    objectListType = 16;
			        if(btListLine > 0) {btListLine--;}
			        btListLineNumber = btListLine;
			        blIsFirstScrollPressed[i] = false;
		        }

            // second scroll 
	        if(mouse[i].X > Position.X + 220 && mouse[i].X < Position.X + 245
		        && mouse[i].Y > Position.Y + 110 && mouse[i].Y < Position.Y + 215)
		        {blIsSecondScrollActive = true; blIsActivated = true;
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsSecondScrollPressed[i] = true;}
		        }
	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsSecondScrollPressed[i])
		        {
			        blIsClicked = true;
                    objectListType = 17;
			        // Moves one line forward and stops at 7, so btListLine always stays within
			        // 0–7.
			        if(btListLine < 7) {btListLine++;}
			        btListLineNumber = btListLine;
			        blIsSecondScrollPressed[i] = false;
		        }


            //------- 0
	        if(mouse[i].X > Position.X && mouse[i].X < Position.X + 50
		        && mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + 50)
		        {blIsActivated = true; objectListType = 0;
                    // Cell c sits in row r = c / 4 and column c % 4. It covers X from 55·column to
                    // 55·column+50 and Y from 55·row to 55·row+50, which leaves 5-pixel gaps that
                    // belong to no cell. Hovering already writes the index into objectListType,
                    // even without a press.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 0] = true;}
		        }

	        // As with the scroll buttons, a latched cell reports a click on release wherever the
	        // pointer is. The click also copies the current line out.
	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 0])
		        {

                    blIsClicked = true; objectListType = 0; btListLineNumber = btListLine;
			        blIsCellPressed[i, 0] = false;
		        }
            
            //------- 1
            if (mouse[i].X > Position.X + 55 && mouse[i].X < Position.X + 105
		        && mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + 50)
		        {blIsActivated = true; objectListType = 1;
                    // Cell 1: row 0, column 1, so X is 55–105 and Y is 0–50.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 1] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 1])
		        {
			        blIsClicked = true; objectListType = 1; btListLineNumber = btListLine;
			        blIsCellPressed[i, 1] = false;
		        }
            
            //------- 2
            if (mouse[i].X > Position.X + 110 && mouse[i].X < Position.X + 160
		        && mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + 50)
		        {blIsActivated = true; objectListType = 2;
                    // Cell 2: row 0, column 2, so X is 110–160.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    { blIsCellPressed[i, 2] = true; }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 2])
		        {
			        blIsClicked = true; objectListType = 2; btListLineNumber = btListLine;
			        blIsCellPressed[i, 2] = false;
		        }
            
            //------- 3
            if (mouse[i].X > Position.X + 165 && mouse[i].X < Position.X + 215
		        && mouse[i].Y > Position.Y && mouse[i].Y < Position.Y + 50)
		        {blIsActivated = true; objectListType = 3;
                    // Cell 3 is the last cell in row 0, at X 165–215. It ends 5 pixels before the
                    // scroll strip at 220, so no cell overlaps a scroll region.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 3] = true;}
            }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 3])
		        {
			        blIsClicked = true; objectListType = 3; btListLineNumber = btListLine;
			        blIsCellPressed[i, 3] = false;
		        }
            //------- 4
            if (mouse[i].X > Position.X && mouse[i].X < Position.X + 50
		        && mouse[i].Y > Position.Y + 55 && mouse[i].Y < Position.Y + 105)
		        {blIsActivated = true; objectListType = 4;
                    // Cell 4 starts row 1: 4 / 4 = 1 and 4 % 4 = 0, so X is 0–50 and Y is 55–105.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 4] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 4])
		        {
			        blIsClicked = true; objectListType = 4; btListLineNumber = btListLine;
			        blIsCellPressed[i, 4] = false;
		        }
            //------- 5
            if (mouse[i].X > Position.X + 55 && mouse[i].X < Position.X + 105
		        && mouse[i].Y > Position.Y + 55 && mouse[i].Y < Position.Y + 105)
		        {blIsActivated = true; objectListType = 5;
                    // Cell 5: row 1, column 1, so X is 55–105 and Y is 55–105.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 5] = true;
                    }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 5])
		        {
			        blIsClicked = true; objectListType = 5; btListLineNumber = btListLine;
			        blIsCellPressed[i, 5] = false;
		        }
            
            //------- 6
            if (mouse[i].X > Position.X + 110 && mouse[i].X < Position.X + 160
		        && mouse[i].Y > Position.Y + 55 && mouse[i].Y < Position.Y + 105)
		        {blIsActivated = true; objectListType = 6;
                    // Cell 6: 6 / 4 = 1 and 6 % 4 = 2, so X is 110–160 and Y is 55–105.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 6] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 6])
		        {
			        blIsClicked = true; objectListType = 6; btListLineNumber = btListLine;
			        blIsCellPressed[i, 6] = false;
		        }
            //------- 7
            if (mouse[i].X > Position.X + 165 && mouse[i].X < Position.X + 215
		        && mouse[i].Y > Position.Y + 55 && mouse[i].Y < Position.Y + 105)
		        {blIsActivated = true; objectListType = 7;
                    // Cell 7: row 1, column 3, so X is 165–215 and Y is 55–105.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 7] = true;
                    }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 7])
		        {
			        blIsClicked = true; objectListType = 7; btListLineNumber = btListLine;
			        blIsCellPressed[i, 7] = false;
		        }
            //------- 8
            if (mouse[i].X > Position.X && mouse[i].X < Position.X + 50
		        && mouse[i].Y > Position.Y + 110 && mouse[i].Y < Position.Y + 160)
		        {blIsActivated = true; objectListType = 8;
                    // Cell 8 starts row 2, at Y 110–160, which matches where the lower scroll
                    // region begins.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 8] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 8])
		        {
			        blIsClicked = true; objectListType = 8; btListLineNumber = btListLine;
			        blIsCellPressed[i, 8] = false;
		        }
            //------- 9
            if (mouse[i].X > Position.X + 55 && mouse[i].X < Position.X + 105
		        && mouse[i].Y > Position.Y + 110 && mouse[i].Y < Position.Y + 160)
		        {blIsActivated = true; objectListType = 9;
                    // Cell 9: row 2, column 1, so X is 55–105.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 9] = true;
                    }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 9])
		        {
			        blIsClicked = true; objectListType = 9; btListLineNumber = btListLine;
			        blIsCellPressed[i, 9] = false;
		        }
            
            //------- 10
            if (mouse[i].X > Position.X + 110 && mouse[i].X < Position.X + 160
		        && mouse[i].Y > Position.Y + 110 && mouse[i].Y < Position.Y + 160)
		        {blIsActivated = true; objectListType = 10;
                    // Cell 10: 10 / 4 = 2 and 10 % 4 = 2, so X is 110–160 and Y is 110–160.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 10] = true;
                    }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 10])
		        {
			        blIsClicked = true; objectListType = 10; btListLineNumber = btListLine;
			        blIsCellPressed[i, 10] = false;
		        }
            //------- 11
            if (mouse[i].X > Position.X + 165 && mouse[i].X < Position.X + 215
		        && mouse[i].Y > Position.Y + 110 && mouse[i].Y < Position.Y + 160)
		        {blIsActivated = true; objectListType = 11;
                    // Cell 11: row 2, column 3, so X is 165–215.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 11] = true;
                    }
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 11])
		        {
			        blIsClicked = true; objectListType = 11; btListLineNumber = btListLine;
			        blIsCellPressed[i, 11] = false;
		        }
            //------- 12
            if (mouse[i].X > Position.X && mouse[i].X < Position.X + 50
		        && mouse[i].Y > Position.Y + 165 && mouse[i].Y < Position.Y + 215)
		        {blIsActivated = true; objectListType = 12;
                    // Cell 12 starts the last row, at Y 165–215. That ends at 215, the same bottom
                    // edge as the lower scroll region.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 12] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 12])
		        {
			        blIsClicked = true; objectListType = 12; btListLineNumber = btListLine;
			        blIsCellPressed[i, 12] = false;
		        }
            //------- 13
            if (mouse[i].X > Position.X + 55 && mouse[i].X < Position.X + 105
		        && mouse[i].Y > Position.Y + 165 && mouse[i].Y < Position.Y + 215)
		        {blIsActivated = true; objectListType = 13;
                    // Cell 13: row 3, column 1, so X is 55–105 and Y is 165–215.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 13] = true;}
		        }

	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 13])
		        {
			        blIsClicked = true; objectListType = 13; btListLineNumber = btListLine;
			        blIsCellPressed[i, 13] = false;
		        }
            
            //------- 14
            if (mouse[i].X > Position.X + 110 && mouse[i].X < Position.X + 160
		        && mouse[i].Y > Position.Y + 165 && mouse[i].Y < Position.Y + 215)
		        {blIsActivated = true; objectListType = 14;
                    // Cell 14: row 3, column 2, so X is 110–160.
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {blIsCellPressed[i, 14] = true;}
		        }
	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 14])
		        {
			        blIsClicked = true; objectListType = 14; btListLineNumber = btListLine;
			        blIsCellPressed[i, 14] = false;
		        }
            //------- 15
            if (mouse[i].X > Position.X + 165 && mouse[i].X < Position.X + 215
		        && mouse[i].Y > Position.Y + 165 && mouse[i].Y < Position.Y + 215)
		        {
                    // Cell 15 is the bottom-right cell: 15 / 4 = 3 and 15 % 4 = 3, so X is 165–215
                    // and Y is 165–215.
                    blIsActivated = true;
                    objectListType = 15;
                    if (gamePadState[i].Buttons.A == ButtonState.Pressed)
                    {
                        blIsCellPressed[i, 15] = true;
                    }
		        }

	        // The last check in the method. If several regions matched in one frame, the value
	        // written last, by the highest index, is the one left in objectListType.
	        if(gamePadState[i].Buttons.A == ButtonState.Released && blIsCellPressed[i, 15])
		        {
			        blIsClicked = true; objectListType = 15; btListLineNumber = btListLine;
			        blIsCellPressed[i, 15] = false;
		        }
        }

        //-----------------------------------------
        
        /// <summary>
        /// Показываем поля стека и две кнопочки
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The background is drawn at its own texture size, not at the control's Size, so the
            // hit areas above are fixed pixel offsets from Position.
            spriteBatch.Draw(
                GUIInventoryItemsStack, 
                new Rectangle((int)Position.X, (int)Position.Y, (int)GUIInventoryItemsStack.Width, (int)GUIInventoryItemsStack.Height),
                Color.White);

    	    // Uses the hover flag, not the press latch, so the pressed art shows whenever pointer
    	    // i is over the button.
    	    if(!blIsFirstScrollActive)
		    {
                // The down-arrow art is turned by π around its center to serve as the upper
                // button. Because the origin is half the texture size, (231, 52) is where the
                // center lands, roughly the middle of the 220–245 by 0–105 hit area.
                spriteBatch.Draw(
                    GUIStackScrollDownIdle,
                    new Rectangle((int)Position.X + 231, (int)Position.Y + 52, 
                        (int)GUIStackScrollDownIdle.Width, (int)GUIStackScrollDownIdle.Height), null,
                    Color.White, (float)Math.PI,
                    new Vector2((float)(GUIStackScrollDownIdle.Width / 2), (float)(GUIStackScrollDownIdle.Height / 2)),
                    SpriteEffects.None, 0);
		    }
            else
		    {
                spriteBatch.Draw(
                    GUIStackScrollDownPressed, 
                    new Rectangle((int)Position.X + 231, (int)Position.Y + 52, 
                        (int)GUIStackScrollDownPressed.Width, (int)GUIStackScrollDownPressed.Height), null,
                    Color.White, (float)Math.PI,
                    new Vector2((float)(GUIStackScrollDownPressed.Width / 2), 
                        (float)(GUIStackScrollDownPressed.Height / 2)),
                    SpriteEffects.None, 0);
		    }
    	    // The lower button uses the same art without rotation, with (220, 110) as its top-left
    	    // corner, which lines up with the left and top edges of its hit area.
    	    if(!blIsSecondScrollActive)
		    {
                spriteBatch.Draw(
                    GUIStackScrollDownIdle,
                    new Rectangle((int)Position.X + 220, (int)Position.Y + 110,
                        (int)GUIStackScrollDownIdle.Width, (int)GUIStackScrollDownIdle.Height),
                    Color.White);
		    }
            else
		    {
                spriteBatch.Draw(
                    GUIStackScrollDownPressed,
                    new Rectangle((int)Position.X + 220, (int)Position.Y + 110, 
                        (int)GUIStackScrollDownPressed.Width, (int)GUIStackScrollDownPressed.Height),
                    Color.White);
            }
        }

        // endof class
    }
}
