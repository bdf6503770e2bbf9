/*
 * Keeps the state of up to four player robots and the per-type data they use: base stats parsed
 * from data.xml into robotsInfo, textures loaded per robot type, and per-player arrays for guns,
 * equipped items and inventory. After the constructor, fnReadHeroesData must fill robotsInfo
 * before fnBuildPlayersList reads stats from it, and fnLoadContent must run before any draw call.
 * During play, the game moves and turns each robot, applies pending rewards queued in the static
 * UpgradeStatus fields, and draws shadow and legs before the body. A robot type index (0 to 3)
 * selects the robotsInfo entry and the texture set. A player number (0 to 3) selects the row in
 * playerRobots and in each per-player byte array.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Legioner
{
    public class Player
    {
        /// <summary>
        /// Leg animation frames, indexed by robot type and then frame 0..7; the draw code picks the
        /// frame as btLegsSpriteNumber / 10.
        /// </summary>
        Texture2D[,] LegsTextures;
        /// <summary>
        /// One body sprite per robot type, rotated on its own by fltRotationBody, so the body can
        /// face the pointer while the legs face the direction of travel.
        /// </summary>
        Texture2D[] BodyTextures;
        /// <summary>
        /// One shadow sprite per robot type, drawn under the legs with the legs' rotation.
        /// </summary>
        Texture2D[] ShadowTextures;
        public byte btPlayerRobotsCount = 1;
        /// <summary>
        /// Per-player inventory of 32 byte slots; 0 marks an empty slot, as the clearing code
        /// writes it.
        /// </summary>
        public byte[,] btInventoryItems;
        /// <summary>
        /// Per-player gun slots (4 each), filled from the gun list by fnGenetateStartGunsStore.
        /// </summary>
        public byte[,] btRobotsGuns;
        /// <summary>
        /// Per-player equipped item slots (6 each); 0 is empty, and the HP and healing updates skip
        /// zero entries before mapping a code through btNotGunsToItemsConvert.
        /// </summary>
        public byte[,] btRobotsItems;
        /// <summary>
        /// Base stats per robot type, indexed 0 Thunder, 1 Revenant, 2 Fury, 3 Punisher, as
        /// assigned by fnReadHeroesData.
        /// </summary>
        public RobotsInfo[] robotsInfo;
        /// <summary>
        /// Live robot state per player number; blIsExist decides whether a slot takes part in
        /// drawing, counting and store resets.
        /// </summary>
        public PlayerRobot[] playerRobots;
        /// <summary>
        /// Static reward mailboxes, one per player: other code can set them without holding a
        /// Player instance, and fnUpdateStatus moves the amounts into playerRobots and clears them.
        /// Because they are static, every Player instance shares them, and each constructor call
        /// resets all four.
        /// </summary>
        public static UpgradeStatus firstPlayerUpgradeStatus;
        public static UpgradeStatus secondPlayerUpgradeStatus;
        public static UpgradeStatus thirdPlayerUpgradeStatus;
        public static UpgradeStatus fourthPlayerUpgradeStatus;

        /// <summary>
        /// Parses data.xml and copies each hero's attributes into the robotsInfo entry picked by
        /// the value of its first attribute. Elements other than "hero", and heroes whose first
        /// value matches none of the four cases, are skipped. A missing file or a number that fails
        /// to parse throws out of this method, and robotsInfo must already be allocated, which the
        /// constructor does.
        /// </summary>
        public void fnReadHeroesData()
        {
            //прочитать XML
            XmlReaderSettings settings = new XmlReaderSettings();
            XmlReader reader = XmlReader.Create("data.xml", settings);
            while (reader.Read())
            {
                if ( reader.NodeType == XmlNodeType.Element )
                {
                    if ( reader.Name == "hero" )
                        {
                            reader.MoveToFirstAttribute();
                            // The value of the first attribute is the hero name that picks the
                            // slot; the match is exact and case-sensitive, so "thunder" would fall
                            // through every case.
                            switch(reader.GetAttribute(0) )
                            {
                                case "Thunder":
                                {
                                    // The reader is already on attribute 0, and each pass ends
                                    // with MoveToNextAttribute, so reader.Name and GetAttribute(i)
                                    // name the same attribute on every pass. Removing the move
                                    // call would leave Name stuck on the first attribute.
                                    // Attribute names outside the listed set are skipped.
                                    for(int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        if ( reader.Name == "type" ) { robotsInfo[0].btType = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "guns" ) { robotsInfo[0].btGuns = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "delay" ) { robotsInfo[0].shDelay = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "upgrades" ) { robotsInfo[0].btUpgrades = byte.Parse(reader.GetAttribute(i)); }
                                        // Speed is parsed with the invariant culture so a value
                                        // such as "1.5" reads the same on systems that use a comma
                                        // as the decimal separator; the integer fields have no
                                        // separator, so current-culture parsing reads them the
                                        // same way.
                                        if ( reader.Name == "speed" ) { robotsInfo[0].fltSpeed = float.Parse(reader.GetAttribute(i), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
                                        if ( reader.Name == "hp" ) { robotsInfo[0].shHP = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "col_r" ) { robotsInfo[0].btDlina = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "armor" ) { robotsInfo[0].btArmor = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "evade" ) { robotsInfo[0].btEvade = byte.Parse(reader.GetAttribute(i)); }
                                        // The gun points string is stored as written; this method
                                        // does not parse it.
                                        if ( reader.Name == "gun_points" ) { robotsInfo[0].strGunPoints = reader.GetAttribute(i); }
                                        reader.MoveToNextAttribute();
                                    }
                                    // The lowercase type name is set after the attribute loop, so
                                    // it does not depend on the XML. Each hero case gets its own
                                    // fixed name.
                                    robotsInfo[0].strTypeName = "thunder";                  
                                }
                                break;
                                case "Revenant":
                                {
                                    for(int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        if ( reader.Name == "type" ) { robotsInfo[1].btType = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "guns" ) { robotsInfo[1].btGuns = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "delay" ) { robotsInfo[1].shDelay = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "upgrades" ) { robotsInfo[1].btUpgrades = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "speed" ) { robotsInfo[1].fltSpeed = float.Parse(reader.GetAttribute(i), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
                                        if ( reader.Name == "hp" ) { robotsInfo[1].shHP = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "col_r" ) { robotsInfo[1].btDlina = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "armor" ) { robotsInfo[1].btArmor = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "evade" ) { robotsInfo[1].btEvade = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "gun_points" ) { robotsInfo[1].strGunPoints = reader.GetAttribute(i); }
                                        reader.MoveToNextAttribute();
                                    }
                                    robotsInfo[1].strTypeName = "revenant";   
                                }
                                break;
                                case "Fury":
                                {
                                    for(int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        if ( reader.Name == "type" ) { robotsInfo[2].btType = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "guns" ) { robotsInfo[2].btGuns = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "delay" ) { robotsInfo[2].shDelay = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "upgrades" ) { robotsInfo[2].btUpgrades = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "speed" ) { robotsInfo[2].fltSpeed = float.Parse(reader.GetAttribute(i), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
                                        if ( reader.Name == "hp" ) { robotsInfo[2].shHP = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "col_r" ) { robotsInfo[2].btDlina = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "armor" ) { robotsInfo[2].btArmor = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "evade" ) { robotsInfo[2].btEvade = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "gun_points" ) { robotsInfo[2].strGunPoints = reader.GetAttribute(i); }
                                        reader.MoveToNextAttribute();
                                    }
                                    robotsInfo[2].strTypeName = "furi";   
                                }
                                break;
                                case "Punisher":
                                {
                                    for(int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        if ( reader.Name == "type" ) { robotsInfo[3].btType = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "guns" ) { robotsInfo[3].btGuns = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "delay" ) { robotsInfo[3].shDelay = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "upgrades" ) { robotsInfo[3].btUpgrades = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "speed" ) { robotsInfo[3].fltSpeed = float.Parse(reader.GetAttribute(i), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
                                        if ( reader.Name == "hp" ) { robotsInfo[3].shHP = short.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "col_r" ) { robotsInfo[3].btDlina = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "armor" ) { robotsInfo[3].btArmor = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "evade" ) { robotsInfo[3].btEvade = byte.Parse(reader.GetAttribute(i)); }
                                        if ( reader.Name == "gun_points" ) { robotsInfo[3].strGunPoints = reader.GetAttribute(i); }
                                        reader.MoveToNextAttribute();
                                    }
                                    robotsInfo[3].strTypeName = "punisher";   
                                }
                                break;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Allocates every array for four players and four robot types and starts with one active
        /// robot. It also clears the four static upgrade mailboxes, which wipes any reward still
        /// pending from an earlier instance.
        /// </summary>
        public Player()
        {
            // Four robot types by eight leg frames, which matches the 0..7 frame range fnMoveRobot
            // produces.
            LegsTextures = new Texture2D[4, 8];
            BodyTextures = new Texture2D[4];
            ShadowTextures = new Texture2D[4];
            btPlayerRobotsCount = 1;
            btInventoryItems = new byte[4, 32];
            btRobotsGuns = new byte[4, 4];
            btRobotsItems = new byte[4, 6];
            robotsInfo = new RobotsInfo[4];
            playerRobots = new PlayerRobot[4];
            firstPlayerUpgradeStatus.blIsUpgradeNeeds = false;
            firstPlayerUpgradeStatus.uintExperienceAdd = 0;
            firstPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
            firstPlayerUpgradeStatus.btEnemiesKilledAdd = 0;
            secondPlayerUpgradeStatus.blIsUpgradeNeeds = false;
            secondPlayerUpgradeStatus.uintExperienceAdd = 0;
            secondPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
            secondPlayerUpgradeStatus.btEnemiesKilledAdd = 0;
            thirdPlayerUpgradeStatus.blIsUpgradeNeeds = false;
            thirdPlayerUpgradeStatus.uintExperienceAdd = 0;
            thirdPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
            thirdPlayerUpgradeStatus.btEnemiesKilledAdd = 0;
            fourthPlayerUpgradeStatus.blIsUpgradeNeeds = false;
            fourthPlayerUpgradeStatus.uintExperienceAdd = 0;
            fourthPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
            fourthPlayerUpgradeStatus.btEnemiesKilledAdd = 0;
        }

        /// <summary>
        /// Loads the textures for each robot type into the slot of the same index, Scin1 into 0
        /// through Scin4 into 3. These are the indices that btPlayerRobotType picks when drawing.
        /// The content manager throws if an asset name is missing.
        /// </summary>
        public void fnLoadContent(ContentManager content)
        {
            BodyTextures[0] = content.Load<Texture2D>("Heroes/Scin1/Body_Hero");
            LegsTextures[0, 0] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f0");
            LegsTextures[0, 1] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f1");
            LegsTextures[0, 2] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f2");
            LegsTextures[0, 3] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f3");
            LegsTextures[0, 4] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f4");
            LegsTextures[0, 5] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f5");
            LegsTextures[0, 6] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f6");
            LegsTextures[0, 7] = content.Load<Texture2D>("Heroes/Scin1/Legs_Hero_anim_f7");
            ShadowTextures[0] = content.Load<Texture2D>("Heroes/Scin1/Shadow_Hero");

            BodyTextures[1] = content.Load<Texture2D>("Heroes/Scin2/Body_Hero2");
            LegsTextures[1, 0] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f0");
            LegsTextures[1, 1] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f1");
            LegsTextures[1, 2] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f2");
            LegsTextures[1, 3] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f3");
            LegsTextures[1, 4] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f4");
            LegsTextures[1, 5] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f5");
            LegsTextures[1, 6] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f6");
            LegsTextures[1, 7] = content.Load<Texture2D>("Heroes/Scin2/Legs_Hero2_anim_f7");
            ShadowTextures[1] = content.Load<Texture2D>("Heroes/Scin2/Shadow_Hero2");

            BodyTextures[2] = content.Load<Texture2D>("Heroes/Scin3/Body_Hero3");
            LegsTextures[2, 0] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f0");
            LegsTextures[2, 1] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f1");
            LegsTextures[2, 2] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f2");
            LegsTextures[2, 3] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f3");
            LegsTextures[2, 4] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f4");
            LegsTextures[2, 5] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f5");
            LegsTextures[2, 6] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f6");
            LegsTextures[2, 7] = content.Load<Texture2D>("Heroes/Scin3/Legs_Hero3_anim_f7");
            ShadowTextures[2] = content.Load<Texture2D>("Heroes/Scin3/Shadow_Hero3");

            BodyTextures[3] = content.Load<Texture2D>("Heroes/Scin4/Body_Hero4");
            LegsTextures[3, 0] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f0");
            LegsTextures[3, 1] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f1");
            LegsTextures[3, 2] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f2");
            LegsTextures[3, 3] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f3");
            LegsTextures[3, 4] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f4");
            LegsTextures[3, 5] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f5");
            LegsTextures[3, 6] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f6");
            LegsTextures[3, 7] = content.Load<Texture2D>("Heroes/Scin4/Legs_Hero4_anim_f7");

            ShadowTextures[3] = content.Load<Texture2D>("Heroes/Scin4/Shadow_Hero4");
        }

        /// <summary>
        /// Resets one player's robot for a new level and places it. HP comes from robotsInfo for
        /// most level types, but level type 11 uses a fixed table by robot type. Position is set
        /// only for level types 10 and 11, so any other type keeps the robot's previous
        /// coordinates. For level type 11, robot type 1 starts at 1800 HP and intHpMax copies it.
        /// </summary>
        public void fnBuildPlayersList(byte btPlayerNumber, byte btPlayerRobotType, byte btLevelType)
        {
            playerRobots[btPlayerNumber].blIsExist = true;
            playerRobots[btPlayerNumber].btLevel = 1;

            if(btLevelType != 11)
            {
                playerRobots[btPlayerNumber].intHp = robotsInfo[btPlayerRobotType].shHP;
                playerRobots[btPlayerNumber].intHpMax = playerRobots[btPlayerNumber].intHp;
            }

            if(btLevelType == 11)
            {
                if ( btPlayerRobotType == 0 ) { playerRobots[btPlayerNumber].intHp = 1000; }
                if ( btPlayerRobotType == 1 ) { playerRobots[btPlayerNumber].intHp = 1800; }
                if ( btPlayerRobotType == 2 ) { playerRobots[btPlayerNumber].intHp = 700; }
                if ( btPlayerRobotType == 3 ) { playerRobots[btPlayerNumber].intHp = 1000; }
                playerRobots[btPlayerNumber].intHpMax = playerRobots[btPlayerNumber].intHp;
            }

            playerRobots[btPlayerNumber].btUpgradeItemsMax = robotsInfo[btPlayerRobotType].btUpgrades;
            // The upgraded maximum starts equal to the base HP; fnUpdateHPStatus later raises it
            // from the base maximum by the value of equipped items.
            playerRobots[btPlayerNumber].intHpUpggradedMax = playerRobots[btPlayerNumber].intHp;
            playerRobots[btPlayerNumber].uintExperience = 0;
            // First level threshold; fnLevelUp grows it from here. For example, reaching level 2
            // adds 25 plus 0..15.
            playerRobots[btPlayerNumber].uintExpForNextLevel = 255;
            playerRobots[btPlayerNumber].uintUpgratePoints = 0;
            playerRobots[btPlayerNumber].blIsRobotStriked = false;
            playerRobots[btPlayerNumber].v2PlayerSize = new Vector2(33,34);
            // Scale is a percentage; the draw calls divide it by 100f, so 100 draws the sprite at
            // its native size.
            playerRobots[btPlayerNumber].btScale = 100;
            playerRobots[btPlayerNumber].fltRotationLegs = 0;
            playerRobots[btPlayerNumber].fltRotationBody = 0;
            playerRobots[btPlayerNumber].btPlayerRobotType = btPlayerRobotType;

            // Gun count is chosen by robot type here and does not use the btGuns value read from
            // data.xml. Types 0 and 3 get 3, type 2 gets 4, and type 1 gets 2.
            if((btPlayerRobotType == 0) || (btPlayerRobotType == 3))
            {
                playerRobots[btPlayerNumber].btGunsCount = 3;
            }

            if(btPlayerRobotType == 2)
            {
                playerRobots[btPlayerNumber].btGunsCount = 4;
            }

            if(btPlayerRobotType == 1)
            {
                playerRobots[btPlayerNumber].btGunsCount = 2;
            }

            // Equipped items are cleared on every build, so the next fnUpdateHPStatus sees no
            // HP-raising items for this player.
            playerRobots[btPlayerNumber].btLegsSpriteNumber = 0;
            btRobotsItems[btPlayerNumber, 0] = 0;
            btRobotsItems[btPlayerNumber, 1] = 0;
            btRobotsItems[btPlayerNumber, 2] = 0;
            btRobotsItems[btPlayerNumber, 3] = 0;
            btRobotsItems[btPlayerNumber, 4] = 0;
            btRobotsItems[btPlayerNumber, 5] = 0;
            // Level type 10 groups players around screen point (640,360). For example, player 1
            // ends at (685,330).
            if(btLevelType == 10)
            {
                playerRobots[btPlayerNumber].v2PlayerPosition = new Vector2(640,360);
                // The previous position is set equal to the new one so that code comparing the two
                // sees no movement on the first frame.
                if ( btPlayerNumber == 0 ) { playerRobots[0].v2PlayerPosition += new Vector2(-35,-40); playerRobots[0].v2PlayerPositionPrev = playerRobots[0].v2PlayerPosition; }
                if ( btPlayerNumber == 1 ) { playerRobots[1].v2PlayerPosition += new Vector2(45,-30); playerRobots[1].v2PlayerPositionPrev = playerRobots[1].v2PlayerPosition; }
                if ( btPlayerNumber == 2 ) { playerRobots[2].v2PlayerPosition += new Vector2(0,0);  playerRobots[2].v2PlayerPositionPrev = playerRobots[0].v2PlayerPosition; }
                if ( btPlayerNumber == 3 ) { playerRobots[3].v2PlayerPosition += new Vector2(-35,40);  playerRobots[3].v2PlayerPositionPrev = playerRobots[1].v2PlayerPosition; }
            }

            // Level type 11 puts each player in a fixed spot instead of offsetting from a center:
            // players 0 and 1 on the top row at y 160, players 2 and 3 on the bottom row at y 560.
            if(btLevelType == 11)
            {
                if ( btPlayerNumber == 0 ) { playerRobots[0].v2PlayerPosition = new Vector2(190,160); playerRobots[0].v2PlayerPositionPrev = playerRobots[0].v2PlayerPosition; }
                if ( btPlayerNumber == 1 ) { playerRobots[1].v2PlayerPosition = new Vector2(1090,160); playerRobots[1].v2PlayerPositionPrev = playerRobots[1].v2PlayerPosition; }
                if ( btPlayerNumber == 2 ) { playerRobots[2].v2PlayerPosition = new Vector2(190,560);  playerRobots[2].v2PlayerPositionPrev = playerRobots[0].v2PlayerPosition; }
                if ( btPlayerNumber == 3 ) { playerRobots[3].v2PlayerPosition = new Vector2(1090,560);  playerRobots[3].v2PlayerPositionPrev = playerRobots[1].v2PlayerPosition; }
            }
        }

        /// <summary>
        /// Moves one robot by its own gamepad's left stick, advances its leg animation and turns
        /// its legs toward the stick direction. The state of all four pads is read on every call,
        /// but only the entry at btPlayerNumber is used, so player n is always driven by pad n.
        /// </summary>
        public void fnMoveRobot(byte btPlayerNumber)
        {
            GamePadState[] gamePadStates = new GamePadState[4];
            gamePadStates[0] = GamePad.GetState(GamePads.GamePadsIndexes.One);
            gamePadStates[1] = GamePad.GetState(GamePads.GamePadsIndexes.Two);
            gamePadStates[2] = GamePad.GetState(GamePads.GamePadsIndexes.Three);
            gamePadStates[3] = GamePad.GetState(GamePads.GamePadsIndexes.Four);

            // The position before the move is stored so that other code can restore or compare it
            // after this call.
            playerRobots[btPlayerNumber].v2PlayerPositionPrev = playerRobots[btPlayerNumber].v2PlayerPosition;
            Vector2 v2ThumbSticksTMP = new Vector2(0,0);
            v2ThumbSticksTMP.X = gamePadStates[btPlayerNumber].ThumbSticks.Left.X;
            v2ThumbSticksTMP.Y = gamePadStates[btPlayerNumber].ThumbSticks.Left.Y;
            // Each call moves up to 4.8 units on each axis at full stick deflection. Y is
            // subtracted because the stick reports up as positive while screen Y grows downward;
            // for example, a full push up gives Y -= 4.8.
            playerRobots[btPlayerNumber].v2PlayerPosition.X += v2ThumbSticksTMP.X * 4.8f;
            playerRobots[btPlayerNumber].v2PlayerPosition.Y -= v2ThumbSticksTMP.Y * 4.8f;
            // The counter steps by 8 and wraps to 0 once it passes 79, so it holds 8, 16, ... 72,
            // then 0. Divided by 10, these map to leg frames 0..7, which stays inside the
            // eight-frame texture row.
            playerRobots[btPlayerNumber].btLegsSpriteNumber += 8;

            if ( playerRobots[btPlayerNumber].btLegsSpriteNumber > 79 )
                {
                    playerRobots[btPlayerNumber].btLegsSpriteNumber = 0;
                }

            // вращание ног
            if ( v2ThumbSticksTMP.X == 0 )
            {
                // With X exactly 0, a tiny positive X is used, so the angle is 0 for an idle stick
                // and ±π/2 for a stick pushed straight up or down. The added π/2 is the same
                // offset the body rotation uses. For example, a stick pushed straight up gives
                // atan2(-1, 0.0001) ≈ -π/2, plus π/2, which is 0.
                playerRobots[btPlayerNumber].fltRotationLegs = (float)Math.Atan2(-v2ThumbSticksTMP.Y, 0.0001f ) + (float)Math.PI/2;
            }
            else
            {
                playerRobots[btPlayerNumber].fltRotationLegs = (float)Math.Atan2(-v2ThumbSticksTMP.Y, v2ThumbSticksTMP.X ) + (float)Math.PI/2;
            }
        }

        public void fnRotateRobotsBody(byte btPlayerNumber, int x, int y)
        {
            // вращание тела за указателем
            float v2BodyDirX = x - playerRobots[btPlayerNumber].v2PlayerPosition.X;
            float v2BodyDirY = y - playerRobots[btPlayerNumber].v2PlayerPosition.Y;
            // Points the body at screen coordinates (x, y) using the same π/2 offset as the legs.
            // For example, a pointer straight to the right of the robot gives atan2(0, dx) = 0, so
            // the rotation is π/2.
            playerRobots[btPlayerNumber].fltRotationBody = (float)Math.Atan2(v2BodyDirY, v2BodyDirX) + (float)Math.PI/2;
        }


        /// <summary>
        /// Returns true as soon as any of the four robot slots exists; the caller can treat false
        /// as every player being gone.
        /// </summary>
        public bool blfnCheckPlayersExisting()
        {
            for ( byte i = 0; i < 4; i++ )
            {
                if ( ( playerRobots[i].blIsExist) == true ) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the only robot still existing. It returns -1 when two or more exist
        /// and also when none exist, so callers can't tell those two cases apart from the result.
        /// </summary>
        public short shLastPlayerNumber()
        {
            // вернёт -1 если несколько игроков и номер уцелевшего если только один
            short num = -1;
            byte cnt = 0;
            for ( byte i = 0; i < 4; i++ )
            {
                if ( ( playerRobots[i].blIsExist) == true ) { num = i; cnt++;}
            }
            if ( cnt == 1 ) { return num; } // остался один - вернуть его номер
            else { return -1; } // если два и больше - ничего не возвращать
        }

        /// <summary>
        /// Returns the highest level among existing robots. Robot 0's level is the starting value
        /// whether or not robot 0 exists; robots 1..3 count only when they exist. For example, with
        /// robot 0 at level 1 and only robot 2 existing at level 5, the result is 5.
        /// </summary>
        public byte btfnGetMaxLevelOfAllPlayers()
        {
            byte btMaxLevel = 1;
            btMaxLevel = playerRobots[0].btLevel;

            for ( byte i = 1; i < 4; i++ )
            {
                if(( playerRobots[i].blIsExist) == true && (playerRobots[i].btLevel > btMaxLevel))
                {
                    btMaxLevel = playerRobots[i].btLevel;
                }
            }
            return btMaxLevel;
        }

        /// <summary>
        /// Copies the gun robot type of the four entries in this player's row of gunList into the
        /// player's gun slots; gunList must have at least four columns.
        /// </summary>
        public void fnGenetateStartGunsStore(byte btPlayerNumber, GunsList[,] gunList)
        {
            for ( byte i = 0; i < 4; i++ ) // здесь просто берём оружие из списка "gunList"
            {
                btRobotsGuns[btPlayerNumber, i] = gunList[btPlayerNumber, i].btGunRobotType;
            }
        }

        /// <summary>
        /// Clears the six equipped item slots to 0, but only for a robot that currently exists.
        /// </summary>
        public void fnGenetateEmptyRobotsItemsStore(byte btPlayerNumber)
        {
            if(playerRobots[btPlayerNumber].blIsExist)
            {
                for ( byte i = 0; i < 6; i++ )
                {
                    btRobotsItems[btPlayerNumber, i] = 0;           
                }
            }
        }

        /// <summary>
        /// Clears all 32 inventory slots to 0, only for a robot that currently exists.
        /// </summary>
        public void fnGenetateEmptyInventroy(byte btPlayerNumber)
        {
            if(playerRobots[btPlayerNumber].blIsExist)
            {
                for ( byte i = 0; i < 32; i++ )
                {
                    btInventoryItems[btPlayerNumber, i] = 0;           
                }
            }
        }

        /// <summary>
        /// Applies a picked-up loot item to one player and marks that loot entry as gone. Only
        /// types 1 (health) and 3 (upgrade points) are handled; any other type leaves both the loot
        /// and the robot unchanged.
        /// </summary>
        public void fnAddLoot(byte btPlayerNumber, LootList[] lootList, byte btLootNumber, byte btLootType)
        {
            if(btLootType == 1)  //додать здоровья
            {
                lootList[btLootNumber].blIsExist = false;
                // Heals an eighth of the base maximum, not the upgraded maximum, then clamps to
                // the upgraded maximum. For example, intHpMax 1000 heals 125, and HP 1150 with an
                // upgraded maximum of 1200 is clamped to 1200.
                playerRobots[btPlayerNumber].intHp += (ushort)(playerRobots[btPlayerNumber].intHpMax/8);
                if ( playerRobots[btPlayerNumber].intHp > playerRobots[btPlayerNumber].intHpUpggradedMax )
                {
                    playerRobots[btPlayerNumber].intHp = playerRobots[btPlayerNumber].intHpUpggradedMax; // восстановить до максимума за раз
                }
            }
            else if(btLootType == 3) // додать пригоршню очков улучшения
            {
                lootList[btLootNumber].blIsExist = false;
                Random rnd = new Random();
                // Random.Next(6) gives 0..5, so each pickup adds 12 to 17 upgrade points.
                ushort ushrndUpgrattePoints = (ushort)(12 + rnd.Next(6));
                playerRobots[btPlayerNumber].uintUpgratePoints += ushrndUpgrattePoints;
            }
        }

        /// <summary>
        /// Drains the four static upgrade mailboxes into the matching robots. Each mailbox is
        /// processed only when its flag is set, and it is cleared as soon as its values are taken.
        /// Experience is not added at level 99 or above, while upgrade points and kill counts still
        /// are. Each call levels a robot up at most once, and leftover experience stays for the
        /// next time that player's flag is set.
        /// </summary>
        public void fnUpdateStatus()
        {
            if ( firstPlayerUpgradeStatus.blIsUpgradeNeeds )
            {
                // получить опыт, очки улучшений и убийства
                if(playerRobots[0].btLevel < 99)
                {
                    // Player 0's experience is added only while below level 99, so a robot at the
                    // level cap stops gaining experience.
                    playerRobots[0].uintExperience += firstPlayerUpgradeStatus.uintExperienceAdd;    
                }
                playerRobots[0].uintUpgratePoints += firstPlayerUpgradeStatus.uintUpgradePointsAdd;
                playerRobots[0].ulngEnemiesKilled += firstPlayerUpgradeStatus.btEnemiesKilledAdd;

                // обнулить статус - данные получены
                firstPlayerUpgradeStatus.blIsUpgradeNeeds = false;
                firstPlayerUpgradeStatus.uintExperienceAdd = 0;
                firstPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
                firstPlayerUpgradeStatus.btEnemiesKilledAdd = 0;

                // The threshold check runs after the mailbox is cleared and only inside the
                // flagged branch, so a robot with enough experience levels up only on a frame when
                // a reward arrives.
                if (playerRobots[0].uintExperience >= playerRobots[0].uintExpForNextLevel)
                {
                    if( playerRobots[0].btLevel < 99) { fnLevelUp(0); }
                }
            }

            if(secondPlayerUpgradeStatus.blIsUpgradeNeeds)
            {
                // получить опыт, очки улучшений и убийства
                if(playerRobots[1].btLevel < 99)
                {
                    playerRobots[1].uintExperience += secondPlayerUpgradeStatus.uintExperienceAdd;
                }
                playerRobots[1].uintUpgratePoints += secondPlayerUpgradeStatus.uintUpgradePointsAdd;
                playerRobots[1].ulngEnemiesKilled += secondPlayerUpgradeStatus.btEnemiesKilledAdd;

                // обнулить статус - данные получены
                secondPlayerUpgradeStatus.blIsUpgradeNeeds = false;
                secondPlayerUpgradeStatus.uintExperienceAdd = 0;
                secondPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
                secondPlayerUpgradeStatus.btEnemiesKilledAdd = 0;

                if (playerRobots[1].uintExperience >= playerRobots[1].uintExpForNextLevel)
                {
                    if( playerRobots[1].btLevel < 99) { fnLevelUp(1); }
                }
            }

            if(thirdPlayerUpgradeStatus.blIsUpgradeNeeds)
            {
                // получить опыт, очки улучшений и убийства
                if(playerRobots[2].btLevel < 99)
                {
                    playerRobots[2].uintExperience += thirdPlayerUpgradeStatus.uintExperienceAdd;
                }
                playerRobots[2].uintUpgratePoints += thirdPlayerUpgradeStatus.uintUpgradePointsAdd;
                playerRobots[2].ulngEnemiesKilled += thirdPlayerUpgradeStatus.btEnemiesKilledAdd;

                // обнулить статус - данные получены
                thirdPlayerUpgradeStatus.blIsUpgradeNeeds = false;
                thirdPlayerUpgradeStatus.uintExperienceAdd = 0;
                thirdPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
                thirdPlayerUpgradeStatus.btEnemiesKilledAdd = 0;

                if (playerRobots[2].uintExperience >= playerRobots[2].uintExpForNextLevel)
                {
                    if( playerRobots[2].btLevel < 99) { fnLevelUp(2); }
                }
            }

            if(fourthPlayerUpgradeStatus.blIsUpgradeNeeds)
            {
                // получить опыт, очки улучшений и убийства
                if(playerRobots[3].btLevel < 99)
                {
                    playerRobots[3].uintExperience += fourthPlayerUpgradeStatus.uintExperienceAdd;
                }
                playerRobots[3].uintUpgratePoints += fourthPlayerUpgradeStatus.uintUpgradePointsAdd;
                playerRobots[3].ulngEnemiesKilled += fourthPlayerUpgradeStatus.btEnemiesKilledAdd;

                // обнулить статус - данные получены
                fourthPlayerUpgradeStatus.blIsUpgradeNeeds = false;
                fourthPlayerUpgradeStatus.uintExperienceAdd = 0;
                fourthPlayerUpgradeStatus.uintUpgradePointsAdd = 0;
                fourthPlayerUpgradeStatus.btEnemiesKilledAdd = 0;

                if (playerRobots[3].uintExperience >= playerRobots[3].uintExpForNextLevel)
                {
                    if( playerRobots[3].btLevel < 99) { fnLevelUp(3); }
                }
            }
        }

        /// <summary>
        /// Recomputes one player's upgraded HP maximum from the base maximum plus the value of
        /// every equipped item whose shop type is 1, then shifts current HP by the change. The
        /// player number is passed by ref and works as a dirty marker: 255 means nothing to do, and
        /// the method sets it back to 255 when done, so a caller sets it only when that player's
        /// item slots change.
        /// </summary>
        public void fnUpdateHPStatus(ShopItemsInfo[] shopitemsinfo, byte[] btNotGunsToItemsConvert, ref byte btPlayerNumber)
        {
            // сфера и подобные ей предметы - повышают "максимум" здоровья на некоторое количество...
            // сохранить текущее значение
            int intMaxHpTmp = 0;

            if (btPlayerNumber == 255)
            {
                return; // не обсчитывать, если не надо
            }

                intMaxHpTmp = playerRobots[btPlayerNumber].intHpUpggradedMax; // сохранить приподнятый бустом максимум здоровья на данный момент
                // The upgraded maximum is rebuilt from the base instead of adjusted, so removing
                // an item drops its bonus without this method tracking which item was removed.
                playerRobots[btPlayerNumber].intHpUpggradedMax = playerRobots[btPlayerNumber].intHpMax; // присвоить базовый максимум

                for ( byte i = 0; i < 6; i++)
                {
                    // An item code is first mapped to a shop index through
                    // btNotGunsToItemsConvert, and only shop entries of type 1 add their ushStuff
                    // value to the maximum.
                    if (( btRobotsItems[btPlayerNumber, i] != 0 ) && (shopitemsinfo[btNotGunsToItemsConvert[btRobotsItems[btPlayerNumber, i]]].btTypeName == 1))
                    {
                        playerRobots[btPlayerNumber].intHpUpggradedMax += shopitemsinfo[btNotGunsToItemsConvert[btRobotsItems[btPlayerNumber, i]]].ushStuff;
                    }
                }

                if ( playerRobots[btPlayerNumber].intHpUpggradedMax > intMaxHpTmp )
                {
                    // When the maximum rises, current HP rises by the same amount. For example,
                    // with base 1000, old maximum 1000 and an item worth 200, HP 700 becomes 900.
                    playerRobots[btPlayerNumber].intHp += playerRobots[btPlayerNumber].intHpUpggradedMax - intMaxHpTmp;
                }

                if ( playerRobots[btPlayerNumber].intHpUpggradedMax < intMaxHpTmp )
                {
                    // When the maximum falls, current HP drops by the same amount but never below
                    // 1. For example, removing that 200 item at HP 150 gives -50, which is raised
                    // to 1.
                    playerRobots[btPlayerNumber].intHp += playerRobots[btPlayerNumber].intHpUpggradedMax - intMaxHpTmp;

                    // чтоб не дать роботу помереть в результате снятия/замены устройства
                    if ( playerRobots[btPlayerNumber].intHp <= 0 ) { playerRobots[btPlayerNumber].intHp = 1; }
                }

            btPlayerNumber = 255; // больше не обсчитывать, если не изменились слоты
        }

        /// <summary>
        /// Heals every robot by the value of each equipped item of shop type 3, clamped to the
        /// upgraded maximum, then sets the status to 2. A status of 0 or 2 returns at once, so
        /// healing happens once for each time the caller sets the status to another value. The loop
        /// checks item slots 0..3 of each player row, including rows whose robot does not exist.
        /// </summary>
        public void fnUpdateHealingStatus(ShopItemsInfo[] shopitemsinfo, byte[] btNotGunsToItemsConvert, ref byte btEnemyExistingStatus)
        {
            // проверяем что враги были на уровне
            if( ( btEnemyExistingStatus == 0 ) || ( btEnemyExistingStatus == 2 ) )
            {
                return; // чтоб не восстанавливать здоровье до конца уровня
            }

            for ( byte i = 0; i < 4; i++ )
            {
                for ( byte j = 0; j < 4; j++ )
                {
                    if(( btRobotsItems[i, j] != 0 ) && (shopitemsinfo[btNotGunsToItemsConvert[btRobotsItems[i, j]]].btTypeName == 3 ))
                    {
                        // HP rises by the item's ushStuff amount and is clamped right after, so
                        // two healing items can't push HP past the upgraded maximum. For example,
                        // 950 + 100 with a maximum of 1000 gives 1000.
                        playerRobots[i].intHp += shopitemsinfo[btNotGunsToItemsConvert[btRobotsItems[i, j]]].ushStuff;
                        if ( playerRobots[i].intHp > playerRobots[i].intHpUpggradedMax )
                        {
                            playerRobots[i].intHp = playerRobots[i].intHpUpggradedMax;
                        }
                    }
                }
            }
            btEnemyExistingStatus = 2; // не восстановить заново после победы в уровне
        }

        /// <summary>
        /// Raises one robot's level, spends the experience threshold, grows the next threshold by a
        /// level-dependent rate plus a random amount, adds 40..55 to both HP maximums, and refills
        /// HP to the base maximum. Because the level is raised first, the new level is always at
        /// least 2, and above level 30 the threshold stops growing.
        /// </summary>
        private void fnLevelUp(byte btPlayerNumber)
        {
            // подсчёт роста здоровья за уровень - там есть и миницифра
            int inRise = 0;
            Random rnd = new Random();
            playerRobots[btPlayerNumber].btLevel++;

            // Only the threshold is subtracted, so extra experience carries over. For example, 300
            // experience against a threshold of 255 leaves 45.
            playerRobots[btPlayerNumber].uintExperience -= playerRobots[btPlayerNumber].uintExpForNextLevel;
            if ( ( playerRobots[btPlayerNumber].btLevel < 10 ) && ( playerRobots[btPlayerNumber].btLevel > 1 ) )
            {
                // For new levels 2..9 the threshold grows about 10% plus 0..15; for example, 255
                // becomes 255 + 25 + r, which is 280..295.
                playerRobots[btPlayerNumber].uintExpForNextLevel += ((uint)((float)playerRobots[btPlayerNumber].uintExpForNextLevel * 0.1f)) + (uint)(rnd.Next(16));
            }
            else
            {
                if ( ( playerRobots[btPlayerNumber].btLevel < 15 ) && ( playerRobots[btPlayerNumber].btLevel >= 10 ) )
                {
                    // For new levels 10..14 the growth is about 4% plus 0..9. For levels 15..30 it
                    // is about 1% plus 0..4, and the float product is cut to a whole number before
                    // it is added.
                    playerRobots[btPlayerNumber].uintExpForNextLevel += ((uint)((float)playerRobots[btPlayerNumber].uintExpForNextLevel * 0.04f)) + (uint)(rnd.Next(10));
                }
                else
                {
                    if ( (playerRobots[btPlayerNumber].btLevel <= 30 ) && ( playerRobots[btPlayerNumber].btLevel >= 15 ) )
                    {
                        playerRobots[btPlayerNumber].uintExpForNextLevel += ((uint)((float)playerRobots[btPlayerNumber].uintExpForNextLevel * 0.01f)) + (uint)(rnd.Next(5));
                    }
                }
            }

            inRise = 40 + rnd.Next(16);
            playerRobots[btPlayerNumber].intHpMax += inRise;
            playerRobots[btPlayerNumber].intHpUpggradedMax += inRise;
            // HP is set to the base maximum, not the upgraded one, so with HP items equipped the
            // robot refills only up to the base value.
            playerRobots[btPlayerNumber].intHp = playerRobots[btPlayerNumber].intHpMax; // и полностью восстановить здоровье
            // Sends a sound command to the sound player; 10 and 1 are the arguments that play the
            // level-up sound.
            Sound.fnSendCommandToSoundsType1((byte)10, 1); // звук level up
        }

        /// <summary>
        /// Draws one robot's shadow and current leg frame under the camera translation. It ends the
        /// caller's sprite batch and reopens it in Immediate mode with additive blending, which the
        /// caller must end later. When the robot has just been hit, it draws white-flashed copies
        /// instead. After the flash path the batch is reopened with default settings and no
        /// translation.
        /// </summary>
        public void fnDrawShadowAndLegs(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, byte btPlayerNumber, Matrix translationMatrix)
        {
            spriteBatch.End();
            // Immediate sort mode sends each Draw to the GPU right away, which lets the flash path
            // dispose its temporary texture right after drawing it.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null,  translationMatrix);
            if ( playerRobots[btPlayerNumber].blIsExist ) 
            {
                if ( playerRobots[btPlayerNumber].blIsRobotStriked == false )
                {
                    // Shadow and legs are rotated about their own centers by the legs rotation and
                    // scaled by btScale / 100, so a robot at scale 100 draws at native size.
                    spriteBatch.Draw(ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType], new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y+0), null, Color.White, playerRobots[btPlayerNumber].fltRotationLegs, new Vector2(ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width/2, ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height/2),playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                    spriteBatch.Draw(LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)], new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y), null, Color.White, playerRobots[btPlayerNumber].fltRotationLegs, new Vector2(LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Width/2, LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Height/2),playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                }
                else
                {
                    #region // перекрасить вспышкой при попаданиии бульки
                    // Builds a copy of the shadow texture in which every pixel with non-zero alpha
                    // is set to white and alpha is kept, so the silhouette flashes white. A new
                    // texture is made and freed on each flashed frame.
                    int intWidthTmp = ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width*ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height;
                    Color[] colorTmp = new Color[intWidthTmp];
                    Texture2D Texture2DTmp = new Texture2D(graphics.GraphicsDevice, ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width,ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height);
                    ShadowTextures[playerRobots[btPlayerNumber].btPlayerRobotType].GetData<Color>(colorTmp);
                    for(int i = 0; i < intWidthTmp; i++)
                    {
                        if ( colorTmp[i].A != 0 ) { colorTmp[i].R = colorTmp[i].G = 255; colorTmp[i].B = 255; }
                    }
                    Texture2DTmp.SetData<Color>(colorTmp);
                    spriteBatch.Draw(Texture2DTmp, new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y+0), null, Color.White, playerRobots[btPlayerNumber].fltRotationLegs, new Vector2(Texture2DTmp.Width/2, Texture2DTmp.Height/2),playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                    Texture2DTmp.Dispose();
                    // The same white-copy process is repeated for the current leg frame, using the
                    // same btLegsSpriteNumber / 10 index as the normal path.
                    intWidthTmp = LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Width*LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Height;
                    colorTmp = new Color[intWidthTmp];
                    Texture2DTmp = new Texture2D(graphics.GraphicsDevice, LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Width,LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].Height);
                    LegsTextures[playerRobots[btPlayerNumber].btPlayerRobotType,(byte)(playerRobots[btPlayerNumber].btLegsSpriteNumber/10)].GetData<Color>(colorTmp);
                    for(int i = 0; i < intWidthTmp; i++)
                    {
                        if ( colorTmp[i].A != 0 ) { colorTmp[i].R = colorTmp[i].G = 255; colorTmp[i].B = 255; }
                    }
                    Texture2DTmp.SetData<Color>(colorTmp);
                    spriteBatch.Draw(Texture2DTmp, new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y), null, Color.White, playerRobots[btPlayerNumber].fltRotationLegs, new Vector2(Texture2DTmp.Width/2, Texture2DTmp.Height/2),playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                    #endregion
                    // The batch is ended before the temporary leg texture is disposed, then
                    // reopened with default settings.
                    spriteBatch.End();
                    Texture2DTmp.Dispose();
                    spriteBatch.Begin();
                }
            }
        }

        /// <summary>
        /// Draws one robot's body with its own rotation, in an Immediate batch with
        /// non-premultiplied blending under the camera translation; the caller must end this batch.
        /// In the hit state it draws a white copy and then clears blIsRobotStriked. For that
        /// reason, fnDrawShadowAndLegs must run before this method in a frame if the legs are to
        /// flash too.
        /// </summary>
        public void fnDrawBody(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, byte btPlayerNumber, Matrix translationMatrix)
        {
            spriteBatch.End();
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, DepthStencilState.None, RasterizerState.CullNone, null,  translationMatrix);

            if ( playerRobots[btPlayerNumber].blIsExist ) 
            {
                if ( playerRobots[btPlayerNumber].blIsRobotStriked == false )
                {
                    spriteBatch.Draw(BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType], new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y), null, Color.White, playerRobots[btPlayerNumber].fltRotationBody, new Vector2(BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width/2, BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height/2), playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                }
                else
                {
                    #region // перекрасить вспышкой при попаданиии бульки
                    // Makes the same white silhouette as the legs path: every pixel with non-zero
                    // alpha becomes white, and a temporary texture is built and freed on each
                    // flashed frame.
                    int intWidthTmp = BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width*BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height;
                    Color[] colorTmp = new Color[intWidthTmp];
                    Texture2D Texture2DTmp = new Texture2D(graphics.GraphicsDevice, BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Width,BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].Height);
                    BodyTextures[playerRobots[btPlayerNumber].btPlayerRobotType].GetData<Color>(colorTmp);
                    for(int i = 0; i < intWidthTmp; i++)
                    {
                        if ( colorTmp[i].A != 0 ) { colorTmp[i].R = colorTmp[i].G = 255; colorTmp[i].B = 255; }
                    }
                    Texture2DTmp.SetData<Color>(colorTmp);
                    spriteBatch.Draw(Texture2DTmp, new Vector2(playerRobots[btPlayerNumber].v2PlayerPosition.X, playerRobots[btPlayerNumber].v2PlayerPosition.Y), null, Color.White, playerRobots[btPlayerNumber].fltRotationBody, new Vector2(Texture2DTmp.Width/2, Texture2DTmp.Height/2), playerRobots[btPlayerNumber].btScale/100f, SpriteEffects.None, 0);
                    #endregion

                    spriteBatch.End();
                    Texture2DTmp.Dispose();
                    spriteBatch.Begin();

                    // The hit flag is cleared here after one flashed draw, so the flash lasts a
                    // single frame unless other code sets the flag again.
                    playerRobots[btPlayerNumber].blIsRobotStriked = false;
                }
            }
        }
    }
}
