/*
 * Drives ShopInv as the game does, with data read from a small data.xml written to a temporary
 * directory. xUnit makes a new instance for each test, so every test starts with robot 0 freshly
 * built, its start guns, an empty item store and an empty inventory. A click sets the cursor in
 * PMouse.PMouseState[0], then presses and releases A, and every change of A or B is followed by
 * one ShopInv.fnUpdate. The asserts then read the points, inventory, guns and HP that the shop
 * changed.
 */
using System.IO;
using Xunit;

namespace Legioner.Tests
{
    /// <summary>
    /// The shop driven as the game drives it: robot 0 (type 0, level 1) built by the game's own
    /// calls, the shopper's cursor and A/B held in PMouse's state (where the game's PMouse.fnUpdate
    /// copies the pad), then ShopInv.fnUpdate. The shop sits at 180,89, its list at 510,245.
    /// </summary>
    [Collection("Game")]
    public class ShopTests
    {
        /// <summary>
        /// The costs 50, 100, 10 and 40 drive the point checks below; the item's stuff of 200 is
        /// the HP it adds.
        /// </summary>
        const string Data = "<data><hero name=\"Thunder\" upgrades=\"2\" hp=\"1000\"/>" +
            "<gun name=\"L AC T1\" lv=\"1\" cost=\"50\"/><gun name=\"M AC T1\" lv=\"1\" cost=\"100\"/><gun name=\"H AC T1\" lv=\"2\" cost=\"10\"/>" +
            "<item name=\"Shell1l1t1\" type_name=\"1\" lv=\"1\" type=\"1\" cost=\"40\" stuff=\"200\"/></data>";

        readonly Player player = new Player();
        readonly Gun guns = new Gun();
        readonly ShopInv shop = new ShopInv();
        bool blIsBack;

        public ShopTests()
        {
            string strDir = Directory.GetCurrentDirectory();
            string strTmp = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(strTmp, "data.xml"), Data);
            // The readers open data.xml from the current directory, so it is switched over and
            // restored before the temporary directory is deleted.
            Directory.SetCurrentDirectory(strTmp);
            player.fnReadHeroesData();
            guns.fnReadGunsData();
            shop.fnReadShopData();
            Directory.SetCurrentDirectory(strDir);
            Directory.Delete(strTmp, true);

            // Sound and PMouse are created before the shop runs; the instances themselves aren't
            // kept.
            new Sound();
            new PMouse();
            // Robot 0 of type 0 for level type 10, the same calls the game makes when a level
            // starts.
            player.fnBuildPlayersList(0, 0, 10);
            guns.fnBuildStartPlayerGunList(0, 0, 10);
            player.fnGenetateStartGunsStore(0, guns.playerGunsList);
            player.fnGenetateEmptyRobotsItemsStore(0);
            player.fnGenetateEmptyInventroy(0);
        }

        void Open(bool blIsInventory, uint uintPoints)
        {
            player.playerRobots[0].uintUpgratePoints = uintPoints;
            shop.fnSetNewWindow(blIsInventory, 1, 0, 0);
            PMouse.fnEnableCursor(0);
        }

        void Press(bool blIsA, bool blIsPressed)
        {
            // Sets only the A or the B flag of pad state 0 and then runs one shop update, so a
            // press and its release take two updates.
            if (blIsA) PMouse.PMouseState[0].gamepad.IsBtnAPr = blIsPressed;
            else PMouse.PMouseState[0].gamepad.IsBtnBPr = blIsPressed;
            shop.fnUpdate(ref blIsBack, guns.gunsInfo, guns.playerGunsList, player.btRobotsGuns, player.btRobotsItems, player.playerRobots, player.btInventoryItems);
        }

        void Click(float x, float y)
        {
            PMouse.PMouseState[0].X = x;
            PMouse.PMouseState[0].Y = y;
            Press(true, true);
            Press(true, false);
        }

        /// <summary>
        /// Four cells per row, 55 pixels apart: cell 1 is at (590, 270) and cell 5 at (535, 325).
        /// </summary>
        void ClickCell(int c) { Click(535 + c % 4 * 55, 270 + c / 4 * 55); }
        void ClickNext() { Click(700, 509); }

        [Fact]
        public void BuyingTakesThePriceAndTooFewPointsBuyNothing()
        {
            Open(false, 130);
            ClickCell(1);
            // 130 points less the 100 of cell 1 leave 30.
            Assert.Equal(30u, player.playerRobots[0].uintUpgratePoints);
            Assert.Equal((byte)ItemTypes.Machinegun1l2, player.btInventoryItems[0, 0]);

            // A second purchase at 100 with only 30 points must change neither the points nor the
            // next inventory slot.
            ClickCell(1);
            Assert.Equal(30u, player.playerRobots[0].uintUpgratePoints);
            Assert.Equal(0, player.btInventoryItems[0, 1]);
        }

        [Fact]
        public void AnEquippedGunIsTheOneTheRobotFires()
        {
            Open(false, 100);
            ClickCell(1);
            ClickNext();
            // The click sends the start gun in slot 0 into inventory slot 1, next to the gun just
            // bought.
            Click(255, 284);    // gun slot 0 back into the inventory
            ClickCell(0);       // the bought M AC T1 into the freed slot

            Assert.Equal((byte)ItemTypes.Machinegun1l1, player.btInventoryItems[0, 1]);
            Assert.Equal(4, player.btRobotsGuns[0, 0]);
            Assert.Equal(4, guns.playerGunsList[0, 0].btGunRobotType);
            Assert.Equal(4, guns.playerGunsList[0, 0].btGunInfoNumber);
            // Gun 4 must be in place in the robot's store and in its gun list, texture included,
            // which is what firing reads.
            Assert.Equal(guns.gunsInfo[4].btGunTextureNumber, guns.playerGunsList[0, 0].btGunTexturesNum);
        }

        [Fact]
        public void AnEquippedItemRaisesMaxHpOnceTheShopCloses()
        {
            Open(false, 40);
            ClickCell(2);
            ClickNext();
            ClickCell(0);
            Press(false, true);
            // B, pressed and released, closes the shop and sets blIsBack.
            Press(false, false);
            Assert.True(blIsBack);

            player.fnUpdateHPStatus(shop.shopitemsinfo, shop.btNotGunsToItemsConvert, ref shop.btNumberUpgradedPlayer);
            // fnUpdateHPStatus adds the item's 200 to the hero's 1000, raising both the maximum
            // and the current HP to 1200.
            Assert.Equal(1200, player.playerRobots[0].intHpUpggradedMax);
            Assert.Equal(1200, player.playerRobots[0].intHp);
        }

        [Fact]
        public void TheInventoryCannotBuy()
        {
            // In inventory mode, 1000 points and clicks on the goods, even after Previos, must
            // spend nothing and add no item.
            Open(true, 1000);
            ClickCell(0);
            Click(565, 509);    // Previos, the way to the goods
            ClickCell(0);
            Assert.Equal(1000u, player.playerRobots[0].uintUpgratePoints);
            Assert.Equal(0, player.btInventoryItems[0, 0]);
        }
    }
}
