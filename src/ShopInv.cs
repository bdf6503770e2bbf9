using System;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Legioner
{
    /// <summary>
    /// The market and the inventory of one player's robot. At the market the list shows the goods
    /// the robot's level allows, and A on one buys it into the inventory; Next and Previos switch
    /// the list between the goods and the inventory. Opened as the inventory it only shows the
    /// inventory. In both modes A on an inventory cell fits the good into the robot's first free
    /// slot, and A on a robot slot takes its good back into the inventory. B, or A on Cancel,
    /// closes it.
    /// Goods are ItemTypes values: guns 1..51, other goods 52..69; 0 is an empty cell.
    /// </summary>
    public class ShopInv
    {
        SpriteFont fontArial;
        SpriteFont fontTerminator;

        ShopWindow dialog;
        ImageList list;
        ImageBox[] gunsBoxes;
        ImageBox[] itemsBoxes;
        MessageBox message;

        Button previos;
        Button next;
        Button cancel;

        private float X;
        private float Y;
        private int Width;
        private int Height;

        /// <summary>
        /// Rows of the non-gun goods 52..69, one per ItemTypes value from Shell1l1t1 on.
        /// </summary>
        public ShopItemsInfo[] shopitemsinfo;
        public byte[] btNotGunsToItemsConvert;
        /// <summary>
        /// The player whose robot items changed, for Player.fnUpdateHPStatus; 255 means nobody.
        /// </summary>
        public byte btNumberUpgradedPlayer;
        public bool blIsInventory;
        public byte btPlayerNumber;

        /// <summary>
        /// gunsInfo index of each gun good 1..51 (ItemTypes order: L, M, H of T1, then of T2, per
        /// family). Index 0 is None, 72 like an empty gun slot.
        /// </summary>
        private byte[] btItemsToGuns = { 72, 0, 4, 8, 1, 5, 9, 2, 6, 10, 3, 7, 11, 12, 16, 20, 13, 17, 21, 14, 18, 22, 15, 19, 23,
                                         24, 28, 32, 25, 29, 33, 26, 30, 34, 27, 31, 35, 59, 61, 63, 60, 62, 64, 65, 67, 69, 66, 68, 70, 36, 38, 37 };
        private byte[] btGoods = new byte[70];
        private byte btGoodsCount;
        private byte btLevel;

        private bool blIsListInventory;
        private bool blIsMessage;

        private bool blIsActivated;
        private bool blIsClicked;
        private bool blIsClickedGamepad;
        private bool[] IsClickedBack = new bool[4];

        public ShopInv()
        {
            // Placed where the game places ChooseRobotDialog.
            X = 180;
            Y = 89;
            Width = 920;
            Height = 542;

            dialog = new ShopWindow(X, Y, Width, Height);
            list = new ImageList(X + 330, Y + 156, 245, 215);
            message = new MessageBox(X + 260, Y + 186, 400, 170);

            // Gun slots in a row at the top of the loadout panel, item slots in two rows below.
            gunsBoxes = new ImageBox[4];
            for (byte s = 0; s < 4; s++)
                gunsBoxes[s] = new ImageBox(false, X + 50 + s * 55, Y + 170, 50, 50);

            itemsBoxes = new ImageBox[6];
            for (byte s = 0; s < 6; s++)
                itemsBoxes[s] = new ImageBox(false, X + 50 + (s % 3) * 55, Y + 400 + (s / 3) * 55, 50, 50);

            previos = new Button(24, true, X + 330, Y + 390, 110, 60);
            next = new Button(25, false, X + 465, Y + 390, 110, 60);
            cancel = new Button(23, "back", (bool)false, X + 700, Y + 410, 100, 55);

            shopitemsinfo = new ShopItemsInfo[18];
            btNotGunsToItemsConvert = new byte[256];
            btNumberUpgradedPlayer = 255;
        }

        /// <summary>
        /// Reads the non-gun goods from the item elements of data.xml. The first attribute names
        /// the good by its ItemTypes member, which fixes its row.
        /// </summary>
        public void fnReadShopData()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            XmlReader reader = XmlReader.Create("data.xml", settings);
            byte btRow;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "item")
                {
                    btRow = (byte)((byte)(ItemTypes)Enum.Parse(typeof(ItemTypes), reader.GetAttribute(0)) - (byte)ItemTypes.Shell1l1t1);
                    btNotGunsToItemsConvert[btRow + (byte)ItemTypes.Shell1l1t1] = btRow;
                    shopitemsinfo[btRow].strName = reader.GetAttribute(0);

                    reader.MoveToFirstAttribute();
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        if (reader.Name == "type_name") { shopitemsinfo[btRow].btTypeName = byte.Parse(reader.GetAttribute(i)); }
                        if (reader.Name == "lv") { shopitemsinfo[btRow].btLevel = byte.Parse(reader.GetAttribute(i)); }
                        if (reader.Name == "type") { shopitemsinfo[btRow].btType = byte.Parse(reader.GetAttribute(i)); }
                        if (reader.Name == "cost") { shopitemsinfo[btRow].ushCost = ushort.Parse(reader.GetAttribute(i)); }
                        if (reader.Name == "stuff") { shopitemsinfo[btRow].ushStuff = ushort.Parse(reader.GetAttribute(i)); }
                        reader.MoveToNextAttribute();
                    }
                }
            }

            reader.Close();
        }

        public void fnLoadContent(ContentManager content)
        {
            dialog.LoadContent(content);
            list.LoadContent(content);
            message.LoadContent(content);

            for (byte s = 0; s < 4; s++)
                gunsBoxes[s].LoadContent(content);

            for (byte s = 0; s < 6; s++)
                itemsBoxes[s].LoadContent(content);

            previos.LoadContent(content);
            next.LoadContent(content);
            cancel.LoadContent(content);

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            fontTerminator = content.Load<SpriteFont>("Fonts/terminator_cyr_4_2");
        }

        /// <summary>
        /// Opens the window for one player's robot. The market starts on its goods; the inventory
        /// shows only the inventory, with both arrows off, so nothing can be bought there.
        /// </summary>
        public void fnSetNewWindow(bool _blIsInventory, byte _btLevel, byte _btRobotType, byte _btPlayerNumber)
        {
            blIsInventory = _blIsInventory;
            btLevel = _btLevel;
            btPlayerNumber = _btPlayerNumber;

            // The inventory path never calls fnSetDialogType, so the loadout panel is set here.
            fnSetDialogType(_btRobotType);
            dialog.SetStyle(blIsInventory);

            blIsListInventory = blIsInventory;
            previos.IsDisable = true;
            next.IsDisable = blIsInventory;
            list.btListLine = 0;
            blIsMessage = false;
        }

        public void fnSetDialogType(byte btPlayerRobotType)
        {
            dialog.SetType(btPlayerRobotType);
        }

        /// <summary>
        /// B released on any pad sets blIsBack. Only the shopper's cursor and A act on the window:
        /// the release of A acts on what the cursor is over. Guns are equipped as
        /// Gun.fnBuildStartPlayerGunList sets a slot; changed items set btNumberUpgradedPlayer.
        /// </summary>
        public void fnUpdate(ref bool blIsBack, GunsInfo[] gunsInfo, GunsList[,] playerGunsList, byte[,] btRobotsGuns, byte[,] btRobotsItems, PlayerRobot[] playerRobots, byte[,] btInventoryItems)
        {
            MouseStruct[] mouse = {
                                      PMouse.fnGetState(playerRobots, 0),
                                      PMouse.fnGetState(playerRobots, 1),
                                      PMouse.fnGetState(playerRobots, 2),
                                      PMouse.fnGetState(playerRobots, 3)
                                  };
            byte p = btPlayerNumber;
            byte btCell = 255;
            byte btListLineNumber = 0;
            byte btSlot;
            byte n;

            for (byte i = 0; i < 4; i++)
            {
                if (mouse[i].gamepad.IsBtnBPr)
                    IsClickedBack[i] = true;

                if (IsClickedBack[i] && !mouse[i].gamepad.IsBtnBPr)
                {
                    IsClickedBack[i] = false;
                    blIsBack = true;
                }
            }

            // The goods the robot's level allows: guns whose data was read, then the other goods.
            btGoodsCount = 0;
            for (n = 1; n <= (byte)ItemTypes.Tesla; n++)
            {
                if (gunsInfo[btItemsToGuns[n]].strName != null && gunsInfo[btItemsToGuns[n]].btLevel <= btLevel)
                    btGoods[btGoodsCount++] = n;
            }
            for (n = 0; n < 18; n++)
            {
                if (shopitemsinfo[n].strName != null && shopitemsinfo[n].btLevel <= btLevel)
                    btGoods[btGoodsCount++] = (byte)(n + (byte)ItemTypes.Shell1l1t1);
            }

            // The list scrolls itself and reports the cell under the shopper's cursor.
            list.Update(ref blIsActivated, ref blIsClicked, ref btListLineNumber, ref btCell, playerRobots, p);
            blIsActivated = false;
            blIsClicked = false;

            if (mouse[p].gamepad.IsBtnAPr)
                blIsClickedGamepad = true;

            if (!blIsClickedGamepad || mouse[p].gamepad.IsBtnAPr)
                return;

            blIsClickedGamepad = false;
            Sound.fnSendCommandToSoundsType1(0, 1);

            // The release that closes the pop-up does nothing else.
            if (blIsMessage)
            {
                blIsMessage = false;
                return;
            }

            if (btCell < 16)
            {
                n = (byte)(list.btListLine * 4 + btCell);

                if (!blIsListInventory && n < btGoodsCount)
                {
                    btSlot = btfnFreeSlot(btInventoryItems, 32, 0);

                    if (playerRobots[p].uintUpgratePoints < intfnCost(gunsInfo, btGoods[n]))
                    {
                        blIsMessage = true;
                        Sound.fnSendCommandToSoundsType1(1, 1);
                    }
                    else if (btSlot != 255)
                    {
                        playerRobots[p].uintUpgratePoints -= (uint)intfnCost(gunsInfo, btGoods[n]);
                        btInventoryItems[p, btSlot] = btGoods[n];
                        Sound.fnSendCommandToSoundsType1(13, 1);
                    }
                }

                if (blIsListInventory && n < 32 && btInventoryItems[p, n] != 0)
                {
                    if (btInventoryItems[p, n] <= (byte)ItemTypes.Tesla)
                    {
                        btSlot = btfnFreeSlot(btRobotsGuns, playerRobots[p].btGunsCount, 72);
                        if (btSlot != 255)
                        {
                            fnSetGun(gunsInfo, playerGunsList, btRobotsGuns, btSlot, btItemsToGuns[btInventoryItems[p, n]]);
                            btInventoryItems[p, n] = 0;
                        }
                    }
                    else
                    {
                        btSlot = btfnFreeSlot(btRobotsItems, playerRobots[p].btUpgradeItemsMax, 0);
                        if (btSlot != 255)
                        {
                            btRobotsItems[p, btSlot] = btInventoryItems[p, n];
                            btInventoryItems[p, n] = 0;
                            btNumberUpgradedPlayer = p;
                        }
                    }
                }
            }

            for (byte s = 0; s < playerRobots[p].btGunsCount; s++)
            {
                btSlot = btfnFreeSlot(btInventoryItems, 32, 0);
                if (blfnIsOver(gunsBoxes[s], mouse[p]) && btRobotsGuns[p, s] != 72 && btSlot != 255)
                {
                    btInventoryItems[p, btSlot] = (byte)Array.IndexOf(btItemsToGuns, btRobotsGuns[p, s]);
                    fnSetGun(gunsInfo, playerGunsList, btRobotsGuns, s, 72);
                }
            }

            for (byte s = 0; s < playerRobots[p].btUpgradeItemsMax; s++)
            {
                btSlot = btfnFreeSlot(btInventoryItems, 32, 0);
                if (blfnIsOver(itemsBoxes[s], mouse[p]) && btRobotsItems[p, s] != 0 && btSlot != 255)
                {
                    btInventoryItems[p, btSlot] = btRobotsItems[p, s];
                    btRobotsItems[p, s] = 0;
                    btNumberUpgradedPlayer = p;
                }
            }

            if (blfnIsOver(previos, mouse[p]) && !previos.IsDisable)
            {
                blIsListInventory = false;
                previos.IsDisable = true;
                next.IsDisable = false;
                list.btListLine = 0;
            }
            else if (blfnIsOver(next, mouse[p]) && !next.IsDisable)
            {
                blIsListInventory = true;
                next.IsDisable = true;
                previos.IsDisable = false;
                list.btListLine = 0;
            }

            if (blfnIsOver(cancel, mouse[p]))
                blIsBack = true;
        }

        /// <summary>
        /// Sets slot s of the shopper's robot to gunsInfo index g, or empties it with 72. The type
        /// name comes from gunsInfo, which gives the start list's values for every gun the start
        /// list hands out, and 3 for mortars, which keeps their aiming cursor (PMouse).
        /// </summary>
        private void fnSetGun(GunsInfo[] gunsInfo, GunsList[,] playerGunsList, byte[,] btRobotsGuns, byte s, byte g)
        {
            btRobotsGuns[btPlayerNumber, s] = g;
            playerGunsList[btPlayerNumber, s].btGunRobotType = g;
            playerGunsList[btPlayerNumber, s].btGunInfoNumber = g;

            if (g != 72)
            {
                playerGunsList[btPlayerNumber, s].btGunTexturesNum = gunsInfo[g].btGunTextureNumber;
                playerGunsList[btPlayerNumber, s].btGunTypeName = gunsInfo[g].btTypeName;
            }
        }

        /// <summary>
        /// The first of the shopper's first btCount slots holding btEmpty, or 255 if none.
        /// </summary>
        private byte btfnFreeSlot(byte[,] btStore, byte btCount, byte btEmpty)
        {
            for (byte i = 0; i < btCount; i++)
            {
                if (btStore[btPlayerNumber, i] == btEmpty)
                    return i;
            }
            return 255;
        }

        private bool blfnIsOver(Window window, MouseStruct mouse)
        {
            return mouse.X > window.Position.X && mouse.X < window.Position.X + window.Size.X &&
                   mouse.Y > window.Position.Y && mouse.Y < window.Position.Y + window.Size.Y;
        }

        private int intfnCost(GunsInfo[] gunsInfo, byte btItem)
        {
            if (btItem <= (byte)ItemTypes.Tesla)
                return gunsInfo[btItemsToGuns[btItem]].shCost;

            return shopitemsinfo[btNotGunsToItemsConvert[btItem]].ushCost;
        }

        private string strfnName(GunsInfo[] gunsInfo, byte btItem)
        {
            if (btItem <= (byte)ItemTypes.Tesla)
                return gunsInfo[btItemsToGuns[btItem]].strName;

            return shopitemsinfo[btNotGunsToItemsConvert[btItem]].strName;
        }

        /// <summary>
        /// No good has shop art, so each is drawn as its name; the goods list adds its price.
        /// Previos and Next restart the batch (Button.Draw), so they are drawn last.
        /// </summary>
        public void fnDrawShop(SpriteBatch spriteBatch, GunsInfo[] gunsInfo, byte[,] btInventoryItems, byte[,] btRobotsGuns, byte[,] btRobotsItems, PlayerRobot[] playerRobots)
        {
            byte p = btPlayerNumber;
            byte n;
            byte btItem;
            Vector2 v2Cell;

            dialog.Draw(spriteBatch);
            list.Draw(spriteBatch);

            for (byte s = 0; s < playerRobots[p].btGunsCount; s++)
            {
                gunsBoxes[s].Draw(spriteBatch);
                if (btRobotsGuns[p, s] != 72)
                    spriteBatch.DrawString(fontArial, gunsInfo[btRobotsGuns[p, s]].strName, gunsBoxes[s].Position + new Vector2(3, 5), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 0);
            }

            for (byte s = 0; s < playerRobots[p].btUpgradeItemsMax; s++)
            {
                itemsBoxes[s].Draw(spriteBatch);
                if (btRobotsItems[p, s] != 0)
                    spriteBatch.DrawString(fontArial, strfnName(gunsInfo, btRobotsItems[p, s]), itemsBoxes[s].Position + new Vector2(3, 5), Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 0);
            }

            for (byte c = 0; c < 16; c++)
            {
                n = (byte)(list.btListLine * 4 + c);
                v2Cell = list.Position + new Vector2((c % 4) * 55 + 3, (c / 4) * 55 + 5);

                btItem = 0;
                if (blIsListInventory && n < 32)
                    btItem = btInventoryItems[p, n];
                if (!blIsListInventory && n < btGoodsCount)
                    btItem = btGoods[n];

                if (btItem != 0)
                    spriteBatch.DrawString(fontArial, strfnName(gunsInfo, btItem), v2Cell, Color.White, 0, Vector2.Zero, 0.35f, SpriteEffects.None, 0);
                if (btItem != 0 && !blIsListInventory)
                    spriteBatch.DrawString(fontArial, intfnCost(gunsInfo, btItem).ToString(), v2Cell + new Vector2(0, 25), Color.Yellow, 0, Vector2.Zero, 0.4f, SpriteEffects.None, 0);
            }

            spriteBatch.DrawString(fontTerminator, blIsInventory ? "INVENTORY" : "MARKET", new Vector2(X + 340, Y + 25), Color.White,
                                0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
            spriteBatch.DrawString(fontArial, blIsListInventory ? "inventory" : "goods", new Vector2(X + 330, Y + 120), Color.White);
            spriteBatch.DrawString(fontArial, "up " + playerRobots[p].uintUpgratePoints.ToString(), new Vector2(X + 50, Y + 110), Color.White);

            cancel.Draw(spriteBatch, Matrix.Identity);

            if (blIsMessage)
            {
                message.Draw(spriteBatch);
                spriteBatch.DrawString(fontArial, "not enough points", new Vector2(message.Position.X + 60, message.Position.Y + 50), Color.White);
            }

            previos.Draw(spriteBatch, Matrix.Identity);
            next.Draw(spriteBatch, Matrix.Identity);
        }
    }
}
