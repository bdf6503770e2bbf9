/*
 * Defines a family of rectangular GUI panels that share one click test and differ mainly in the
 * textures they load and draw. Window holds the position and size and, in Update, turns player 0's
 * cursor state from PMouse into a click: a press that starts inside the rectangle, followed by a
 * release. Each subclass loads its textures in LoadContent, which must run before Draw because
 * Draw uses them. Each subclass's Draw stretches its background over the panel rectangle with the
 * caller's SpriteBatch, which must already be begun.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Legioner
{
    /// <summary>
    /// Base panel: an axis-aligned rectangle whose top-left corner is Position and whose extent is
    /// Size, both in screen pixels. The base LoadContent and Draw do nothing, so a plain Window is
    /// invisible but still reports clicks.
    /// </summary>
    public class Window
    {
        public Vector2 Position;
        public Vector2 Size;
        /// <summary>
        /// Remembers across frames that a press began inside the rectangle, so the click can be
        /// completed on a later frame when the button is released.
        /// </summary>
        private bool IsPressed;

        public Window(float x, float y, int _width, int _height)
        {
            Position = new Vector2(x, y);
            Size = new Vector2(_width, _height);
        }
        public virtual void SetSize(int _width, int _height)
        {
            Size = new Vector2(_width, _height);
        }
        public virtual void SetPosition(float _x, float _y)
        {
            Position = new Vector2(_x, _y);
        }
        /// <summary>
        /// Only ever sets blIsClicked to true and never clears it, so the caller has to reset the
        /// flag before each call to see new clicks. Only player 0's state takes part in the test.
        /// </summary>
        public virtual void Update(ref bool blIsClicked)
        {
            MouseStruct[] mouse = new MouseStruct[4];
            mouse[0] = PMouse.fnGetState(0);
            mouse[1] = PMouse.fnGetState(1);
            mouse[2] = PMouse.fnGetState(2);
            mouse[3] = PMouse.fnGetState(3);

            // The bounds test is strict, so a cursor exactly on an edge is outside. For example, a
            // window at (100,100) with size (200,50) accepts X from just above 100 up to just
            // below 300.
            if (mouse[0].X > Position.X && mouse[0].X < Position.X + Size.X &&
                mouse[0].Y > Position.Y && mouse[0].Y < Position.Y + Size.Y)
            {
                if (mouse[0].blIsLeftButtonPressed) IsPressed = true;
            }
            // The release is not bounds-checked. A press inside followed by a release after
            // dragging out still counts as a click, and only a press that starts outside is
            // ignored.
            if (IsPressed)
            {
                if (!mouse[0].blIsLeftButtonPressed) { IsPressed = false; blIsClicked = true; }
            }
        }
        public virtual void LoadContent(ContentManager content)
        {

        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {

        }
    }
    /// <summary>
    /// Panel for the shop or inventory screen. On top of the window background it draws a loadout
    /// backdrop chosen by RobotType.
    /// </summary>
    public class ShopWindow : Window
    {
        private Texture2D GUIWindow;
        private Texture2D[] GUIInventoryLoadoutBack;

        public byte RobotType;
        /// <summary>
        /// Set through SetStyle. Draw does not read this field.
        /// </summary>
        public bool IsInventory;

        public ShopWindow(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            GUIInventoryLoadoutBack = new Texture2D[4];
        }
        public override void LoadContent(ContentManager content)
        {
            GUIWindow = content.Load<Texture2D>("GUI/gui_window");
            GUIInventoryLoadoutBack[0] = content.Load<Texture2D>("GUI/gui_inventory_h1_loadout_back");
            GUIInventoryLoadoutBack[1] = content.Load<Texture2D>("GUI/gui_inventory_h2_loadout_back");
            GUIInventoryLoadoutBack[2] = content.Load<Texture2D>("GUI/gui_inventory_h3_loadout_back");
            GUIInventoryLoadoutBack[3] = content.Load<Texture2D>("GUI/gui_inventory_h4_loadout_back");
        }
        public void SetStyle(bool _isinventory)
        {
            IsInventory = _isinventory;
        }
        public void SetType(byte _type)
        {
            RobotType = _type;
        }
        public override void Update(ref bool blIsClicked)
        {
            base.Update(ref blIsClicked);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GUIWindow, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

            //инвентарь
            if (RobotType != 5)
            {
                // RobotType 5 suppresses the backdrop. Values 0 to 3 pick the texture loaded in
                // the matching slot of GUIInventoryLoadoutBack, drawn as a 230×360 panel offset by
                // (40,156) from the window's corner, so it moves with the window but does not
                // scale with Size.
                spriteBatch.Draw(GUIInventoryLoadoutBack[RobotType],
                        new Rectangle((int)Position.X + 40, (int)Position.Y + 156, 230, 360), Color.White);
            }
        }
    }
    /// <summary>
    /// Robot selection panel. It loads the same four loadout backdrops as ShopWindow, but Draw only
    /// renders the window background, so RobotType has no visual effect here.
    /// </summary>
    public class ChooseRobotWindow : Window
    {
        private Texture2D GUIWindow;
        private Texture2D[] GUIInventoryLoadoutBack;

        public byte RobotType;

        public ChooseRobotWindow(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            GUIInventoryLoadoutBack = new Texture2D[4];
        }
        public override void LoadContent(ContentManager content)
        {
            GUIWindow = content.Load<Texture2D>("GUI/gui_window_show");
            GUIInventoryLoadoutBack[0] = content.Load<Texture2D>("GUI/gui_inventory_h1_loadout_back");
            GUIInventoryLoadoutBack[1] = content.Load<Texture2D>("GUI/gui_inventory_h2_loadout_back");
            GUIInventoryLoadoutBack[2] = content.Load<Texture2D>("GUI/gui_inventory_h3_loadout_back");
            GUIInventoryLoadoutBack[3] = content.Load<Texture2D>("GUI/gui_inventory_h4_loadout_back");
        }
        public void SetType(byte _type)
        {
            RobotType = _type;
        }
        public override void Update(ref bool blIsClicked)
        {
            base.Update(ref blIsClicked);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GUIWindow, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
        }
    }
    /// <summary>
    /// Panel that draws the briefing window texture over its rectangle. Clicks come from the base
    /// Update.
    /// </summary>
    public class EndMissionWindow : Window
    {
        private Texture2D GUIWindow;

        public EndMissionWindow(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
        }
        public override void LoadContent(ContentManager content)
        {
            GUIWindow = content.Load<Texture2D>("GUI/gui_window_briefing");
        }
        public override void Update(ref bool blIsClicked)
        {
            base.Update(ref blIsClicked);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GUIWindow, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
        }
    }
    /// <summary>
    /// Popup that draws its background and a fixed "cancel" label. The font is loaded in
    /// LoadContent along with the texture, so Draw needs both loaded first.
    /// </summary>
    public class MessageBox : Window
    {
        private SpriteFont fontArial;
        private Texture2D ShopPopUpWindow;

        public MessageBox(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
        }
        public override void Update(ref bool blIsClicked)
        {
            base.Update(ref blIsClicked);
        }
        public override void LoadContent(ContentManager content)
        {
            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            ShopPopUpWindow = content.Load<Texture2D>("GUI/Shop_PopUp_window");
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(ShopPopUpWindow, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            // The label is placed at a fixed offset of (164,121) from the corner and scaled to
            // 0.85 with no rotation or origin shift, so it does not follow changes to Size.
            spriteBatch.DrawString(fontArial, "cancel", new Vector2(Position.X + 164, Position.Y + 121), Color.White, 0, Vector2.Zero, 0.85f, SpriteEffects.None, 0);
        }
    }
    /// <summary>
    /// Small panel that stretches the small-window texture over its rectangle. Clicks come from the
    /// base Update.
    /// </summary>
    public class ExitWindow : Window
    {
        private Texture2D ExitSmallWindow;

        public ExitWindow(float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
        }
        public override void Update(ref bool blIsClicked)
        {
            base.Update(ref blIsClicked);
        }
        public override void LoadContent(ContentManager content)
        {
            ExitSmallWindow = content.Load<Texture2D>("GUI/gui_window_small");
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(ExitSmallWindow, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
        }
    }
}
