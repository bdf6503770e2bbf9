/*
 * Holds the level state: textures, map and decor tables, object templates and the objects placed
 * on each level picture, all sized in the constructor. fnReadObjectsData reads object templates
 * from data.xml into objectsInfo. fnReadLevelsData then fills the current picture's objectsList by
 * copying those templates, so the templates must be loaded first. For level type 10 it also places
 * four mines and stores map sizes, tiles and decors from xna_survival.xml in levelInfo.
 * btCurrentLevelPictueNumber selects which of the two picture rows in btObjectsCount and
 * objectsList is filled, and must be 0 or 1.
 */
using System;
using System.Xml;
using System.IO;
using Microsoft.Xna.Framework.Graphics;
using System.Globalization;

namespace Legioner
{
    public partial class Level
    {
        /// <summary>
        /// The constructor creates these texture arrays with fixed lengths (ObjLoot 3, Object 48,
        /// Station 29, StationDecor 21, StationLightAndWalls 3, shopLight 5) but assigns no
        /// textures, so every element is null until set.
        /// </summary>
        Texture2D[] ObjLoot;
        Texture2D[] Object;
        Texture2D[] Station;
        Texture2D[] StationDecor;
        Texture2D[] StationLightAndWalls;
        /// <summary>
        /// Single textures, not created by the constructor, so they stay null until assigned.
        /// </summary>
        Texture2D PlayerLight;
        Texture2D RobotLight;
        Texture2D[] shopLight;
        Explosion explosion;
        /// <summary>
        /// Created in the constructor. fnReadLevelsData calls it directly to place the training
        /// arena's mines, so it must exist before that call.
        /// </summary>
        Mines mines;

        /// <summary>
        /// The constructor makes eight entries, and only the first two start as true.
        /// </summary>
        public bool[] blCampainOneLevelsAvailible; // Доступные уровни в кампании

        /// <summary>
        /// fnReadLevelsData takes the level type as its argument rather than reading this field.
        /// Only the value 10 loads any data there.
        /// </summary>
        public byte btLevelType;         // Номер типа уровня (Кампания 1, 2, 3, выживание, тренировочный)
        public byte btLevelNumber;       // Номер уровня в данной категории(кампании или еще как-то)

        /// <summary>
        /// Starts as {10, 10}, one count for each category slot.
        /// </summary>
        public byte[] btLevelTypeNumber; // Количество карт в данной категории

        /// <summary>
        /// Used as the first index into btObjectsCount, objectsList, levelFloor and levelDecors.
        /// Each has two rows, so only 0 and 1 are valid. The constructor sets 0.
        /// </summary>
        public byte btCurrentLevelPictueNumber;     // Номер изображения текущей карты
        /// <summary>
        /// Two entries, one per picture row.
        /// </summary>
        public byte[] btDecorsNumber;               // Количество областей декораций (вентиляции, тени)

        /// <summary>
        /// The constructor sets 1.
        /// </summary>
        public byte btWallNumber;        // Указать номер нужного материала для стен уровня(разный дизайн комнат)

        /// <summary>
        /// Indexed by picture number. fnReadLevelsData resets the current entry to 0 and uses it as
        /// the next free column of objectsList, so it must stay below that array's 180 columns.
        /// </summary>
        public byte[] btObjectsCount;                  // Количество объектов (объекты: двери, станки, ящики, фиолетовые лампы и т.д.)


        // LEVELS INFO
        public LevelInfo[,] levelInfo;   // Информация о размере пола каждого уровня
        /// <summary>
        /// Allocated as [2, 24, 14]: the picture row, then a 24 by 14 grid.
        /// </summary>
        public LevelFloor[,,] levelFloor;// Информация о каждом полу каждого уровня

        // Декорации
        public LevelDecor[,] levelDecors; // Информация о каждой декорации в каждом уровне (решетки, фонари)

        /// <summary>
        /// Holds 48 template slots, indexed by an object's type minus one. fnReadObjectsData fills
        /// indices 0 to 5, 10 and 11. fnReadLevelsData copies the kind, hit points, armor, pass,
        /// bul, collision values and onDead/onChar strings from here into each placed object.
        /// </summary>
        public ObjectsInfo[] objectsInfo;    // Экземпляр класса, содержащего информацию об объектах
        /// <summary>
        /// Allocated as [2, 180]: the picture row, then the object slot. Only slots below
        /// btObjectsCount for that row hold objects from the latest fnReadLevelsData call.
        /// </summary>
        public ObjectsList[,] objectsList;   // Список объектов каждого уровня

        // Все предметы. Луты с монстров, ящики с лутом и т.д.
        public LootList[] lootList;

        // Анимации объектов
        public ObjectAnim[] objectAnim;

        // Волны врагов
        public WaveEnemmiesList[] enemiesWave;
        /// <summary>
        /// The constructor does not create this, so it is null until assigned.
        /// </summary>
        public Wave wawes;


        /// <summary>
        /// Reads data.xml once, start to end, and fills the objectsInfo templates. Each obj, shop
        /// or lift element is matched by the value of its first attribute. Elements whose value has
        /// no case are skipped. Numbers are parsed with the current culture, and a malformed or
        /// out-of-range value throws. A second call rewrites the same slots.
        /// </summary>
        public void fnReadObjectsData()
        {
            string type;

            // Default settings report whitespace and comments as nodes too. The element checks
            // below ignore them.
            XmlReaderSettings settings = new XmlReaderSettings();

            // A relative path, resolved against the process's current directory. A missing file
            // throws here.
            XmlReader reader = XmlReader.Create("data.xml", settings);

            int i;

            // Read visits every node in document order and returns false at the end, which ends
            // the loop.
            while (reader.Read())
            {
                // Объекты
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "obj"))
                {
                    // Moves onto the first attribute, so reader.Name now gives attribute names. It
                    // also changes NodeType to Attribute, so the shop and lift checks later in
                    // this same pass cannot match this node.
                    reader.MoveToFirstAttribute();
                    // The first attribute's value selects the slot: value n of an obj element goes
                    // to objectsInfo[n - 1]. An element with no attributes makes GetAttribute(0)
                    // throw.
                    switch ((type = reader.GetAttribute(0)))
                    {
                        case "1":
                            // Walks the attributes in step. GetAttribute(i) and the current
                            // position both refer to the i-th attribute because
                            // MoveToNextAttribute advances once per pass, so each value is taken
                            // only under its own name. Unlisted names are ignored, and an absent
                            // attribute leaves the slot's earlier value.
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    // Only this case subtracts one from type: type 3 is stored as
                                    // 2.
                                    objectsInfo[0].btType = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                                }
                                if (reader.Name == "hp")
                                {
                                    // hp must fit a short, -32768 to 32767. Byte fields below
                                    // accept 0 to 255 only.
                                    objectsInfo[0].shHP = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[0].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[0].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[0].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[0].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[0].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "onDead")
                                {
                                    // Stored as written. fnReadLevelsData copies it into each
                                    // placed object whose type maps to this slot.
                                    objectsInfo[0].strOnDead = reader.GetAttribute(i);
                                }
                                reader.MoveToNextAttribute();
                            }
                            // Every obj slot gets kind 1, whatever its attributes say.
                            // fnReadLevelsData copies this kind into placed objects.
                            objectsInfo[0].btObjectType = 1;
                            // obj elements never read onChar, so it is set empty here.
                            objectsInfo[0].strOnChar = "";
                            break;
                        // Same attribute loop as case 1, with two differences: type is stored
                        // without the minus one, and onDead is not read.
                        case "2":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[1].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "hp")
                                {
                                    objectsInfo[1].shHP = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[1].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[1].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[1].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[1].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[1].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                reader.MoveToNextAttribute();
                            }
                            objectsInfo[1].btObjectType = 1;
                            // onDead is not read for this slot, so it is set empty rather than
                            // left over.
                            objectsInfo[1].strOnDead = "";
                            objectsInfo[1].strOnChar = "";
                            break;
                        // Same as case 1 except that type is stored unshifted.
                        case "3":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[2].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "hp")
                                {
                                    objectsInfo[2].shHP = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[2].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[2].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[2].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[2].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[2].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "onDead")
                                {
                                    objectsInfo[2].strOnDead = reader.GetAttribute(i);
                                }
                                reader.MoveToNextAttribute();
                            }
                            objectsInfo[2].btObjectType = 1;
                            objectsInfo[2].strOnChar = "";
                            break;
                        // Same as case 3, writing slot 3.
                        case "4":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[3].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "hp")
                                {
                                    objectsInfo[3].shHP = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[3].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[3].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[3].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[3].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[3].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "onDead")
                                {
                                    objectsInfo[3].strOnDead = reader.GetAttribute(i);
                                }
                                reader.MoveToNextAttribute();
                            }
                            objectsInfo[3].btObjectType = 1;
                            objectsInfo[3].strOnChar = "";
                            break;
                        // Unlike the other obj cases, hp is not read, so this method never sets
                        // shHP for slot 4. Objects placed from this template copy whatever shHP it
                        // holds.
                        case "5":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[4].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[4].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[4].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[4].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[4].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[4].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                reader.MoveToNextAttribute();
                            }
                            objectsInfo[4].btObjectType = 1;
                            objectsInfo[4].strOnDead = "";
                            objectsInfo[4].strOnChar = "";
                            break;
                        // Same fields as case 2 (no onDead, type unshifted), writing slot 5.
                        case "6":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[5].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "hp")
                                {
                                    objectsInfo[5].shHP = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[5].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[5].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[5].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[5].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[5].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                reader.MoveToNextAttribute();
                            }
                            objectsInfo[5].btObjectType = 1;
                            objectsInfo[5].strOnDead = "";
                            objectsInfo[5].strOnChar = "";
                            break;
                    }
                }
                // Объекты
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "shop"))
                {
                    // Keyed like obj elements. Only value 11 is handled, stored at
                    // objectsInfo[10], which matches the type-minus-one lookup used when placing
                    // objects.
                    reader.MoveToFirstAttribute();
                    switch ((type = reader.GetAttribute(0)))
                    {
                        // Reads onChar instead of onDead, and there is no hp attribute.
                        case "11":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[10].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[10].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[10].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[10].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[10].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[10].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "onChar")
                                {
                                    objectsInfo[10].strOnChar = reader.GetAttribute(i);
                                }
                                reader.MoveToNextAttribute();
                            }
                            // Kind 4 is what fnReadLevelsData checks to register a placed object
                            // in objectAnim.
                            objectsInfo[10].btObjectType = 4;
                            // Shops never read onDead, so it is set empty.
                            objectsInfo[10].strOnDead = "";
                            break;
                    }
                }
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "lift"))
                {
                    // lift elements: only value 12 is handled. It is stored at objectsInfo[11]
                    // with the same attributes as a shop.
                    reader.MoveToFirstAttribute();
                    switch ((type = reader.GetAttribute(0)))
                    {
                        case "12":
                            for (i = 0; i < reader.AttributeCount; i++)
                            {
                                if (reader.Name == "type")
                                {
                                    objectsInfo[11].btType = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "armor")
                                {
                                    objectsInfo[11].btArmor = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "bul")
                                {
                                    objectsInfo[11].btBul = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "pass")
                                {
                                    objectsInfo[11].btPass = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_r")
                                {
                                    objectsInfo[11].shColR = short.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "col_t")
                                {
                                    objectsInfo[11].btColT = byte.Parse(reader.GetAttribute(i));
                                }
                                if (reader.Name == "onChar")
                                {
                                    objectsInfo[11].strOnChar = reader.GetAttribute(i);
                                }
                                reader.MoveToNextAttribute();
                            }
                            // Kind 5, with onDead set empty because it is never read.
                            objectsInfo[11].btObjectType = 5;
                            objectsInfo[11].strOnDead = "";
                            break;
                    }
                }
            }


            // Closes the file after the last node.
            reader.Close();

        }

        /// <summary>
        /// First resets the current picture's object count. Then, only when intCurrLevelType is 10,
        /// it places four mines and reads map and obj data from xna_survival.xml. For any other
        /// type the picture ends with count 0. Placed objects copy their stats from objectsInfo, so
        /// fnReadObjectsData must already have run.
        /// </summary>
        public void fnReadLevelsData(int intCurrLevelType, int intCurrLevel)
        {
            // Declared outside the loops, so a map element missing an attribute reuses the value
            // from the previous map element.
            string s = "";
            string[] strNums = new string[2] { "", "" };
            string strSizeX = "";
            string[] strSXSY = new string[2] { "", "" };

            byte btSizeX, btSizeY;
            string strTiles = "", strDecors = "";
            // Counts shop objects registered in objectAnim during this call. It is the index into
            // objectAnim, which has four entries.
            byte j = 0;

            // Restarts the current picture's list at slot 0, so a reload overwrites earlier
            // objects instead of appending. Slots past the new count keep their old contents.
            btObjectsCount[btCurrentLevelPictueNumber] = 0;

            // Тренировочная арена
            if (intCurrLevelType == 10)
            {
                // Placed before the xml is read. The four calls use argument pairs built from 3 or
                // 21 with 3 or 11, and zeros for the remaining arguments.
                mines.fnAddMine(3, 3, 0, 0);
                mines.fnAddMine(21, 3, 0, 0);
                mines.fnAddMine(3, 11, 0, 0);
                mines.fnAddMine(21, 11, 0, 0);

                XmlReaderSettings settings = new XmlReaderSettings();
                // A relative path. A missing file throws here.
                XmlReader reader = XmlReader.Create("xna_survival.xml", settings);

                int i, i1, j1;
                // All nested loops share one reader, and each inner loop calls Read until the end
                // of the document. So once the levels, level and maps elements are found, every
                // later map and obj element in the file is processed. The outer loops then end
                // because Read returns false.
                while (reader.Read())
                {
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "levels"))
                    {
                        // Matched by the first attribute's value, not its name. An element with no
                        // attributes makes GetAttribute(0) throw.
                        if (reader.GetAttribute(0) == "survival")
                        {
                            while (reader.Read())
                            {
                                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "level"))
                                {
                                    // Same first-value check, for the level element.
                                    if (reader.GetAttribute(0) == "survival_arena_1")
                                    {
                                        while (reader.Read())
                                        {
                                            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "maps"))
                                            {
                                                while (reader.Read())
                                                {
                                                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "map"))
                                                    {
                                                        // The same in-step attribute loop as in
                                                        // fnReadObjectsData, collecting type, size, tiles
                                                        // and decors as strings.
                                                        reader.MoveToFirstAttribute();
                                                        for (i = 0; i < reader.AttributeCount; i++)
                                                        {
                                                            if (reader.Name == "type")
                                                            {
                                                                s = reader.GetAttribute(i);
                                                            }
                                                            if (reader.Name == "size")
                                                            {
                                                                strSizeX = reader.GetAttribute(i);
                                                            }
                                                            if (reader.Name == "tiles")
                                                            {
                                                                strTiles = reader.GetAttribute(i);
                                                            }
                                                            if (reader.Name == "decors")
                                                            {
                                                                strDecors = reader.GetAttribute(i);
                                                            }
                                                            reader.MoveToNextAttribute();
                                                        }
                                                        // type is split on '-' into two numbers. Minus 40
                                                        // they index levelInfo, which is 21 by 21, so each
                                                        // must be 40 to 60. For example, "41-43" writes
                                                        // levelInfo[1, 3].
                                                        strNums = s.Split('-');
                                                        i1 = int.Parse(strNums[0]);
                                                        j1 = int.Parse(strNums[1]);
                                                        // size is split on 'x', so "24x14" gives Size1 = 24
                                                        // and Size2 = 14. Each part must fit a byte, 0 to
                                                        // 255.
                                                        strSXSY = strSizeX.Split('x');
                                                        btSizeX = byte.Parse(strSXSY[0]);
                                                        btSizeY = byte.Parse(strSXSY[1]);

                                                        levelInfo[i1 - 40, j1 - 40].Size1 = btSizeX;
                                                        levelInfo[i1 - 40, j1 - 40].Size2 = btSizeY;
                                                        // Tiles and decors are stored as unparsed strings.
                                                        levelInfo[i1 - 40, j1 - 40].Tiles = strTiles;
                                                        levelInfo[i1 - 40, j1 - 40].Decors = strDecors;
                                                    }
                                                    // Each obj element fills objectsList[picture,
                                                    // count], the next free slot. The count rises only
                                                    // after all of its fields are set.
                                                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "obj"))
                                                    {
                                                        reader.MoveToFirstAttribute();
                                                        // Same in-step attribute loop, writing rot, x, y and
                                                        // type straight into the slot.
                                                        for (i = 0; i < reader.AttributeCount; i++)
                                                        {
                                                            if (reader.Name == "rot")
                                                            {
                                                                // rot must be whole degrees, converted to radians:
                                                                // 90 gives 90 / 180 * π ≈ 1.571.
                                                                objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].fltRot = int.Parse(reader.GetAttribute(i)) / 180f * (float)Math.PI;
                                                            }
                                                            if (reader.Name == "y")
                                                            {
                                                                // Invariant culture, so a dot is the decimal
                                                                // separator. The value is scaled by 50 and offset by
                                                                // 10: "2.5" gives 135. The cast to short drops any
                                                                // fraction.
                                                                objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].y = (short)(float.Parse(reader.GetAttribute(i), CultureInfo.InvariantCulture.NumberFormat) * 50 + 10);
                                                            }
                                                            if (reader.Name == "x")
                                                            {
                                                                // Same scale with offset 40: "2.5" gives 2.5 * 50 +
                                                                // 40 = 165.
                                                                objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].x = (short)(float.Parse(reader.GetAttribute(i), CultureInfo.InvariantCulture.NumberFormat) * 50 + 40);
                                                            }
                                                            if (reader.Name == "type")
                                                            {
                                                                // Stored minus one so it indexes objectsInfo
                                                                // directly: type 11 becomes 10, the shop template,
                                                                // and type 12 becomes 11, the lift template.
                                                                objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType = (byte)(byte.Parse(reader.GetAttribute(i)) - 1);
                                                            }
                                                            reader.MoveToNextAttribute();
                                                        }
                                                        // Copies the template's kind and stats. If the
                                                        // element had no type attribute, the slot's earlier
                                                        // btType picks the template.
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btObjectType = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].btObjectType;
                                                        // Both maximum and current hit points start at the
                                                        // template's value.
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].shHPMax = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].shHP;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].shHP = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].shHP;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btArmor = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].btArmor;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btPass = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].btPass;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btBul = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].btBul;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].shColR = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].shColR;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btColT = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].btColT;
                                                        // A fresh object: it exists and has no strike in
                                                        // progress.
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].blIsExist = true;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].blIsObjectStriked = false;
                                                        objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].intObjectStrikeLength = 0;
                                                        // Copies the template's onDead string when it is not
                                                        // empty, and otherwise stores an empty string.
                                                        if (objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].strOnDead != "")
                                                        {
                                                            objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].strOnDead = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].strOnDead;
                                                        }
                                                        else
                                                        {
                                                            objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].strOnDead = "";
                                                        }
                                                        // Same rule for onChar, which only the shop and lift
                                                        // templates read.
                                                        if (objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].strOnChar != "")
                                                        {
                                                            objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].strOnChar = objectsInfo[(int)objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btType].strOnChar;
                                                        }
                                                        else
                                                        {
                                                            objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].strOnChar = "";
                                                        }
                                                        // Kind 4 comes only from the shop template. Each
                                                        // such object gets an objectAnim entry pointing back
                                                        // at its slot.
                                                        if (objectsList[btCurrentLevelPictueNumber, btObjectsCount[btCurrentLevelPictueNumber]].btObjectType == (byte)4)
                                                        {
                                                            objectAnim[j].btObjectType = 4;
                                                            // Records the slot index before the count is
                                                            // increased below, so it names this object.
                                                            objectAnim[j].btObjectNum = btObjectsCount[btCurrentLevelPictueNumber];
                                                            objectAnim[j].btAnimNumMax = 1;
                                                            objectAnim[j].btAnimNumMax = 49;
                                                            j++;
                                                        }
                                                        // Advancing the count here makes the next obj
                                                        // element take the next slot.
                                                        btObjectsCount[btCurrentLevelPictueNumber]++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Closes the file after the reader has reached the end.
                reader.Close();
            }
        }

        // Создание класса и заполнение его данными
        public Level()
        {
            // Every table size is fixed here. The reading methods index these arrays with values
            // from the xml, so that data must stay within these bounds.
            ObjLoot = new Texture2D[3];
            Object = new Texture2D[48];
            Station = new Texture2D[29];
            shopLight = new Texture2D[5];
            StationDecor = new Texture2D[21];
            StationLightAndWalls = new Texture2D[3];
            // Only the first two campaign levels start available. The trailing comment lists
            // indices from 0 upward.
            blCampainOneLevelsAvailible = new bool[8] { true, true, false, false, false, false, false, false }; //{ level 0,level 1,....... }
            btLevelNumber = 0;
            // Both categories start with 10 maps.
            btLevelTypeNumber = new byte[2] { 10, 10 };
            btCurrentLevelPictueNumber = 0;
            // Two entries each, one per picture row, matching btCurrentLevelPictueNumber's range
            // of 0 and 1.
            btDecorsNumber = new byte[2];
            btWallNumber = 1;
            btObjectsCount = new byte[2];
            // 21 by 21 covers map type numbers 40 to 60 after fnReadLevelsData subtracts 40.
            levelInfo = new LevelInfo[21, 21];
            // Two picture rows, each a 24 by 14 floor grid.
            levelFloor = new LevelFloor[2, 24, 14];
            // Up to 54 decors per picture row.
            levelDecors = new LevelDecor[2, 54];
            // 48 template slots, of which fnReadObjectsData fills eight.
            objectsInfo = new ObjectsInfo[48];
            // Up to 180 placed objects for each of the two picture rows.
            objectsList = new ObjectsList[2, 180];
            lootList = new LootList[200];
            // Four animation entries, which limits how many shop objects one fnReadLevelsData call
            // can register.
            objectAnim = new ObjectAnim[4];
            // Room for 20 enemy wave entries. The lootList above holds 200 items.
            enemiesWave = new WaveEnemmiesList[20];
            explosion = new Explosion();
            // Created here because fnReadLevelsData calls mines directly in its training branch.
            mines = new Mines();
        }
    }
}
