/*
 * Holds up to ten mines placed on a 50-pixel grid. A mine arms when a player robot's bounding box
 * touches it, plays a three-frame animation, and is then removed with a sound command. The
 * constructor allocates the arrays, fnLoadContent fills the [type, frame] texture table, and
 * fnReadMinesData fills per-type stats from data.xml. fnAddMine and fnDeleteMines manage the slots
 * counted by btMinesCount. The collision check sets the activation flag that fnUpdateMines needs
 * before it advances a mine's timer, and fnDrawMines reads the frame that the update advanced. All
 * three walk only slots 0 to btMinesCount-1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml;

namespace Legioner
{
    public class Mines
    {
        //----------Текстуры----------
        private Texture2D[,] MinesText;

        /// <summary>
        /// Number of slots in minesList in use. Every loop walks only 0 to btMinesCount-1, so slots
        /// past it are ignored even if they still hold data.
        /// </summary>
        public byte btMinesCount;
        public MineStruct[] minesList;
        /// <summary>
        /// Per-type data read from data.xml, one entry for each mine element whose first attribute
        /// is 1, 2 or 3, stored at index 0, 1 or 2.
        /// </summary>
        public MinesInfo[] minesInfo;



        /// <summary>
        /// Scans data.xml for mine elements and fills minesInfo by the value of each element's
        /// first attribute. Elements whose first attribute is not 1, 2 or 3 are passed over.
        /// </summary>
        public void fnReadMinesData()
        {
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            XmlReader xmlReader = XmlReader.Create("data.xml", xmlReaderSettings);
            string strOnDeadData = "";
            string strDamage = "";
            string strRadius = "";



            while (xmlReader.Read())
            {
                if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "mine"))
                {
                    xmlReader.MoveToFirstAttribute();
                    // The first attribute's value picks the minesInfo slot, so "1" goes to index
                    // 0, "2" to index 1 and "3" to index 2.
                    switch (xmlReader.GetAttribute(0))
                    {
                        case "1":
                            // The reader sits on an attribute and steps forward one per pass, so
                            // xmlReader.Name is the name of attribute i and GetAttribute(i) is its
                            // value. This pairing holds only because the walk started at the first
                            // attribute.
                            for (int i = 0; i < xmlReader.AttributeCount; i++)
                            {
                                // Type is stored one less than in the file, so a file value of 1
                                // becomes 0, the row used in MinesText.
                                if (xmlReader.Name == "type") minesInfo[0].btType = (byte)(byte.Parse(xmlReader.GetAttribute(i)) - 1);
                                if (xmlReader.Name == "col_r") minesInfo[0].btColR = byte.Parse(xmlReader.GetAttribute(i));
                                if (xmlReader.Name == "onDead") strOnDeadData = xmlReader.GetAttribute(i);
                                xmlReader.MoveToNextAttribute();
                            }
                            // onDead is read as fixed-width text: the two characters at offsets
                            // 9-10 give damage and those at 12-13 give radius, both parsed as
                            // bytes. strOnDeadData is not reset between elements, so a mine
                            // element without onDead reuses the previous element's text.
                            strDamage = strOnDeadData.Substring(9, 2);
                            strRadius = strOnDeadData.Substring(12, 2);
                            minesInfo[0].btOnDeadDamage = byte.Parse(strDamage);
                            minesInfo[0].btOnDeadRadius = byte.Parse(strRadius);
                            // continue resumes the outer read loop with the next node.
                            continue;
                        case "2":
                            for (int i = 0; i < xmlReader.AttributeCount; i++)
                            {
                                if (xmlReader.Name == "type") minesInfo[1].btType = (byte)(byte.Parse(xmlReader.GetAttribute(i)) - 1);
                                if (xmlReader.Name == "col_r") minesInfo[1].btColR = byte.Parse(xmlReader.GetAttribute(i));
                                if (xmlReader.Name == "onDead") strOnDeadData = xmlReader.GetAttribute(i);
                                xmlReader.MoveToNextAttribute();
                            }
                            strDamage = strOnDeadData.Substring(9, 2);
                            strRadius = strOnDeadData.Substring(12, 2);

                            minesInfo[1].btOnDeadDamage = byte.Parse(strDamage);
                            minesInfo[1].btOnDeadRadius = byte.Parse(strRadius);

                            continue;
                        case "3":
                            for (int i = 0; i < xmlReader.AttributeCount; i++)
                            {
                                if (xmlReader.Name == "type") minesInfo[2].btType = (byte)(byte.Parse(xmlReader.GetAttribute(i)) - 1);
                                if (xmlReader.Name == "col_r") minesInfo[2].btColR = byte.Parse(xmlReader.GetAttribute(i));
                                if (xmlReader.Name == "onDead") strOnDeadData = xmlReader.GetAttribute(i);
                                xmlReader.MoveToNextAttribute();
                            }
                            strDamage = strOnDeadData.Substring(9, 2);
                            strRadius = strOnDeadData.Substring(12, 2);
                            minesInfo[2].btOnDeadDamage = byte.Parse(strDamage);
                            minesInfo[2].btOnDeadRadius = byte.Parse(strRadius);
                            continue;

                    }

                }
            }
        }


        /// <summary>
        /// Sizes used throughout the class: three types by three frames, three type entries, ten
        /// mine slots.
        /// </summary>
        public Mines()
        {
            MinesText = new Texture2D[3, 3];
            minesInfo = new MinesInfo[3];
            minesList = new MineStruct[10];

        }

        public void fnLoadContent(ContentManager content)
        {
            MinesText[0, 0] = content.Load<Texture2D>("Mines/mine1_f0");
            MinesText[0, 1] = content.Load<Texture2D>("Mines/mine1_f1");
            MinesText[0, 2] = content.Load<Texture2D>("Mines/mine1_f2");

            MinesText[1, 0] = content.Load<Texture2D>("Mines/mine2_f0");
            MinesText[1, 1] = content.Load<Texture2D>("Mines/mine2_f1");
            MinesText[1, 2] = content.Load<Texture2D>("Mines/mine2_f2");

            MinesText[2, 0] = content.Load<Texture2D>("Mines/mine3_f0");
            MinesText[2, 1] = content.Load<Texture2D>("Mines/mine3_f1");
            MinesText[2, 2] = content.Load<Texture2D>("Mines/mine3_f2");
        }

        /// <summary>
        /// Fills the slot at btMinesCount and advances the count, so at most ten mines fit before
        /// fnDeleteMines resets it. x and y are grid cells, mapped to pixels as x*50+30 and y*50+10
        /// elsewhere. typeofmine is used directly as the zero-based texture row, so it must be 0 to
        /// 2. New mines start hidden and unarmed, with a fixed collision radius of 23 rather than a
        /// value from minesInfo.
        /// </summary>
        public void fnAddMine(byte x, byte y, float rotation, byte typeofmine)
        {
            minesList[btMinesCount].blIsExist = true;
            minesList[btMinesCount].blIsVisible = false;
            minesList[btMinesCount].blIsActivated = false;
            minesList[btMinesCount].blIsExploded = false;
            minesList[btMinesCount].x = x;
            minesList[btMinesCount].y = y;
            minesList[btMinesCount].btColR = 23;
            minesList[btMinesCount].flrRotation = rotation;
            minesList[btMinesCount].btTime = 0;
            minesList[btMinesCount].btType = typeofmine;
            minesList[btMinesCount].btNumAct = 0;


            btMinesCount++;
        }

        /// <summary>
        /// Only resets the count. Old slot contents stay until fnAddMine overwrites them, and no
        /// loop looks past the count.
        /// </summary>
        public void fnDeleteMines()
        {
            btMinesCount = 0;
        }

        /// <summary>
        /// Arms each unarmed mine whose circle touches the robot's box and makes it visible. A
        /// robot with blIsExist false triggers nothing.
        /// </summary>
        public void fnCollisionPlayerWithMines(PlayerRobot[] playerRobots, byte btPlayerRobotNumber)
        {
            int intPxFro = 0, intPyFro = 0, intPxTo = 0, intPyTo = 0;
           
                
            if (playerRobots[btPlayerRobotNumber].blIsExist == true)
            {
                // The robot's box is centered on its position: with position (200,150) and size
                // (40,60) it spans x 180-220 and y 120-180.
                intPxFro = (int)playerRobots[btPlayerRobotNumber].v2PlayerPosition.X - (int)playerRobots[btPlayerRobotNumber].v2PlayerSize.X / 2;
                intPxTo = intPxFro + (int)playerRobots[btPlayerRobotNumber].v2PlayerSize.X;
                intPyFro = (int)playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y - (int)playerRobots[btPlayerRobotNumber].v2PlayerSize.Y / 2;
                intPyTo = intPyFro + (int)playerRobots[btPlayerRobotNumber].v2PlayerSize.Y;

                BoundingSphere bmineCircle;
                BoundingBox bplayerCircle;
                bplayerCircle.Min = new Vector3(intPxFro, intPyFro, 0);
                bplayerCircle.Max = new Vector3(intPxTo, intPyTo, 0);
                for (short i = 0; i < btMinesCount; i++)
                {
                    bmineCircle.Radius = minesList[i].btColR;
                    // Cell to pixel center: a mine at cell (2,3) sits at (130,160), the same point
                    // fnDrawMines draws it at.
                    bmineCircle.Center = new Vector3(minesList[i].x * 50 + 30, minesList[i].y * 50 + 10, 0);
                    // Only unarmed mines are tested, so a mine arms once and staying on it does
                    // not restart its timer.
                    if ((!minesList[i].blIsActivated) && (bmineCircle.Intersects(bplayerCircle)))
                    {
                        minesList[i].blIsActivated = true;
                        minesList[i].blIsVisible = true;
                    }

                }
            }
        }

        /// <summary>
        /// Advances armed, unexploded mines by one tick per call. btTime counts to 16 before
        /// resetting and stepping btNumAct, so frames 0, 1 and 2 each last 16 calls. On the 48th
        /// call after arming btNumAct reaches 3, and the mine is hidden, removed and flagged
        /// exploded, and sound command 17 is sent.
        /// </summary>
        public void fnUpdateMines()
        {
            if (btMinesCount > 0)
            {
                for (short i = 0; i < btMinesCount; i++)
                {
                    if ((minesList[i].blIsExist) && (minesList[i].blIsActivated) && (minesList[i].blIsExploded == false))
                    {
                        minesList[i].btTime++;
                        if (minesList[i].btTime > 15)
                        {
                            minesList[i].btTime = 0;
                            minesList[i].btNumAct++;
                            // btNumAct stays at 3, one past the last frame index. The cleared
                            // blIsExist is what keeps fnDrawMines from indexing MinesText with it.
                            if (minesList[i].btNumAct > 2)
                            {
                                minesList[i].blIsVisible = false;
                                minesList[i].blIsExist = false;
                                minesList[i].blIsExploded = true;
                                Sound.fnSendCommandToSoundsType1(17, 1);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draws each existing, visible mine with the texture for its type and current frame. The
        /// origin is the texture's center, so the sprite rotates about the same pixel point used
        /// for collision.
        /// </summary>
        public void fnDrawMines(SpriteBatch spriteBatch)
        {
            for (short i = 0; i < btMinesCount; i++)
            {
                if ((minesList[i].blIsExist == true) && (minesList[i].blIsVisible == true))
                {
                    spriteBatch.Draw(MinesText[minesList[i].btType, minesList[i].btNumAct],
                        new Vector2(minesList[i].x * 50 + 30, minesList[i].y * 50 + 10),
                        null, Color.White, minesList[i].flrRotation,
                        new Vector2(MinesText[minesList[i].btType, minesList[i].btNumAct].Width / 2f, MinesText[minesList[i].btType, minesList[i].btNumAct].Height / 2f), 1.0f, SpriteEffects.None, 0f);
                }
            }
        }
    }


}
