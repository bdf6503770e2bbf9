/*
 * Runs survival waves described in xna_survival.xml. fnWaveIni reads the pause between waves and
 * four named corner points. fnReadWave picks a random wave that fits the player level and fills
 * CurrentWave with its objects and with enemies split into groups separated by delays.
 * fnWaveUpdate, called once per frame, counts time in steps of 20, releases objects and enemy
 * groups through btfnAddObject and btfnAddEnemies, and reports how many through its ref arguments.
 * Between waves it drives the countdown that fnDrawSeconds shows. fnWaveIni must run first, since
 * enemies placed by corner name take the stored points.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using System.IO;
using System.Xml;

namespace Legioner
{
    public class Wave
    {
        ////
        ////Font
        ////
        #region ContentData
        SpriteFont fontTerminator;
        #endregion

        ////
        ////Methods + Params
        ////

        //Xml.Variables
        #region Variables XML
        public short shWavesDelayMax;
        public short shWavesDelay;
        public byte btWavesLevel;

        /// <summary>
        /// Corner points lt, rt, lb and rb from the point elements, already shifted by 0.5.
        /// </summary>
        public Vector2 v2LT;
        public Vector2 v2RT;
        public Vector2 v2LB;
        public Vector2 v2RB;

        /// <summary>
        /// Time accumulator raised by 20 on each update. It restarts whenever a batch is released
        /// or a wave ends.
        /// </summary>
        short shDelay;
        /// <summary>
        /// Number of enemy groups already released from the current wave. Zero means the wave is
        /// loaded but nothing has gone out yet. The delay of group N-1 controls when the next group
        /// goes.
        /// </summary>
        byte btEnemiesQueNumber;
        /// <summary>
        /// Whole seconds left before the next wave, shown by fnDrawSeconds.
        /// </summary>
        short shSeconds;
        public WaveStruct CurrentWave;
        public WaveStruct PrevWave;
        #endregion


        /// <summary>
        ///  XML
        /// </summary>
        #region XML
         public void fnWaveIni()
        {
            // Attribute names are read from the reader's current position, while values are
            // fetched by index. Each pass therefore moves to the next attribute to keep the
            // position and the index in step.
            XmlReaderSettings xmlsettings = new XmlReaderSettings();
            XmlReader xmlobject = XmlReader.Create("xna_survival.xml", xmlsettings);

            while (xmlobject.Read())
            {
                if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "survival")
                {
                    xmlobject.MoveToFirstAttribute();
                    for (byte q = 0; q < xmlobject.AttributeCount; q++)
                    {
                        if (xmlobject.Name == "wait_after_wave")
                        {
                            shWavesDelayMax = Int16.Parse(xmlobject.GetAttribute(q));
                            
                        }
                        xmlobject.MoveToNextAttribute();
                    }
                }

                // The first attribute of a point element names its corner, and x and y follow from
                // index 1. Points with any other name are ignored. GetAttribute by index works
                // whatever the current attribute is, so the four name tests can run one after
                // another.
                if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "point")
                {
                    xmlobject.MoveToFirstAttribute();
                    if (xmlobject.GetAttribute(0) == "lt")
                    {
                        xmlobject.MoveToNextAttribute();
                        for (byte q = 1; q < xmlobject.AttributeCount; q++)
                        {
                            if (xmlobject.Name == "x")
                            {
                                // Invariant culture makes a dot the decimal separator whatever the
                                // system locale. Adding 0.5 matches the shift fnReadWave gives to
                                // numeric enemy coordinates.
                                v2LT.X = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            if (xmlobject.Name == "y")
                            {
                                v2LT.Y = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            xmlobject.MoveToNextAttribute();
                        }
                    }
                    if (xmlobject.GetAttribute(0) == "rt")
                    {
                        xmlobject.MoveToNextAttribute();
                        for (byte q = 1; q < xmlobject.AttributeCount; q++)
                        {
                            if (xmlobject.Name == "x")
                            {
                                v2RT.X = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            if (xmlobject.Name == "y")
                            {
                                v2RT.Y = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            xmlobject.MoveToNextAttribute();
                        }
                    }
                    if (xmlobject.GetAttribute(0) == "lb")
                    {
                        xmlobject.MoveToNextAttribute();
                        for (byte q = 1; q < xmlobject.AttributeCount; q++)
                        {
                            if (xmlobject.Name == "x")
                            {
                                v2LB.X = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            if (xmlobject.Name == "y")
                            {
                                v2LB.Y = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            xmlobject.MoveToNextAttribute();
                        }
                    }
                    if (xmlobject.GetAttribute(0) == "rb")
                    {
                        xmlobject.MoveToNextAttribute();
                        for (byte q = 1; q < xmlobject.AttributeCount; q++)
                        {
                            if (xmlobject.Name == "x")
                            {
                                v2RB.X = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            if (xmlobject.Name == "y")
                            {
                                v2RB.Y = float.Parse(xmlobject.GetAttribute(q), System.Globalization.CultureInfo.InvariantCulture.NumberFormat) + 0.5f;
                            }
                            xmlobject.MoveToNextAttribute();
                        }
                    }
                }
            }

            xmlobject.Close();
        }


        //Read Wave and update
        public void fnReadWave(byte btPlayerLevel)
        {
            // q counts the objects, w the enemies and i the delay groups of the chosen wave.
            byte btMinLevel = 0, btMaxLevel = 0, q = 0, w = 0, i = 0;
            bool blWaveRead = false;
            Random rndWave = new Random();

            // The earlier CurrentWave is kept in PrevWave before being overwritten.
            PrevWave = CurrentWave;

            XmlReaderSettings xmlsettings = new XmlReaderSettings();
            XmlReader xmlobject = XmlReader.Create("xna_survival.xml", xmlsettings);

            // Returns only once a wave has been chosen. At the end of the file the reader is
            // reopened and the scan starts over, so waves are drawn again on each pass.
            while (blWaveRead == false)
            {
                if (!xmlobject.Read())
                {
                    xmlobject.Close();
                    xmlobject = XmlReader.Create("xna_survival.xml", xmlsettings);
                }
                if (xmlobject.NodeType == XmlNodeType.Element)
                {
                    if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "wave")
                    {
                        xmlobject.MoveToFirstAttribute();
                        for (byte x = 0; x < xmlobject.AttributeCount; x++)
                        {
                            if (xmlobject.Name == "min_lvl")
                            {
                                // A limit missing from a wave element keeps the value read from
                                // the previous wave element.
                                btMinLevel = Byte.Parse(xmlobject.GetAttribute(x));
                            }
                            if (xmlobject.Name == "max_lvl")
                            {
                                btMaxLevel = Byte.Parse(xmlobject.GetAttribute(x));
                            }
                            if (xmlobject.Name == "every_lvl")
                            {
                                Byte.Parse(xmlobject.GetAttribute(x));
                            }
                            xmlobject.MoveToNextAttribute();
                        }

                        // min_lvl is inclusive and max_lvl exclusive, so min 3 and max 6 accept
                        // levels 3, 4 and 5. A fitting wave wins with a chance of 1 in 5 each time
                        // the scan reaches it, so waves later in the file can still be picked.
                        if (btPlayerLevel >= btMinLevel && btPlayerLevel < btMaxLevel)
                        {
                            byte btWaveChance = (byte)rndWave.Next(5);
                            if (btWaveChance == 4)
                            {
                                blWaveRead = true;
                                // Reads the children of the wave until the first end tag. That tag
                                // is the wave's own closing tag when obj, enemy and delay are
                                // written as empty elements. The first pass is still on the wave
                                // element or its attributes, so it matches nothing.
                                do
                                {
                                    if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "obj")
                                    {
                                        xmlobject.MoveToFirstAttribute();
                                        for (byte x = 0; x < xmlobject.AttributeCount; x++)
                                        {
                                            if (xmlobject.Name == "rot")
                                            {
                                                CurrentWave.ObjectsList[q].fltRotation = float.Parse(xmlobject.GetAttribute(x), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                            }
                                            if (xmlobject.Name == "y")
                                            {
                                                CurrentWave.ObjectsList[q].btY = Byte.Parse(xmlobject.GetAttribute(x));
                                            }
                                            if (xmlobject.Name == "x")
                                            {
                                                CurrentWave.ObjectsList[q].btX = Byte.Parse(xmlobject.GetAttribute(x));
                                            }
                                            if (xmlobject.Name == "type")
                                            {
                                                CurrentWave.ObjectsList[q].btType = Byte.Parse(xmlobject.GetAttribute(x));
                                            }
                                            xmlobject.MoveToNextAttribute();
                                        }

                                        CurrentWave.ObjectsList[q].blIsAdded = false;

                                        q++;
                                    }

                                    if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "enemy")
                                    {

                                        xmlobject.MoveToFirstAttribute();
                                        for (byte x = 0; x < xmlobject.AttributeCount; x++)
                                        {
                                            if (xmlobject.Name == "rot")
                                            {
                                                CurrentWave.EnemiesList[w].fltRotation = float.Parse(xmlobject.GetAttribute(x), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                            }
                                            if (xmlobject.Name == "y")
                                            {
                                                // Enemy x and y may name a corner, which takes that
                                                // stored point, or give a whole number shifted by
                                                // 0.5; for example, x="12" gives 12.5.
                                                if (xmlobject.GetAttribute(x) == "lt")
                                                {
                                                    CurrentWave.EnemiesList[w].Y = v2LT.Y;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "rt")
                                                {
                                                    CurrentWave.EnemiesList[w].Y = v2RT.Y;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "lb")
                                                {
                                                    CurrentWave.EnemiesList[w].Y = v2LB.Y;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "rb")
                                                {
                                                    CurrentWave.EnemiesList[w].Y = v2RB.Y;
                                                }
                                                else
                                                {
                                                    CurrentWave.EnemiesList[w].Y = (byte)Byte.Parse(xmlobject.GetAttribute(x)) + 0.5f;
                                                }
                                            }
                                            if (xmlobject.Name == "x")
                                            {
                                                if (xmlobject.GetAttribute(x) == "lt")
                                                {
                                                    CurrentWave.EnemiesList[w].X = v2LT.X;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "rt")
                                                {
                                                    CurrentWave.EnemiesList[w].X = v2RT.X;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "lb")
                                                {
                                                    CurrentWave.EnemiesList[w].X = v2LB.X;
                                                }
                                                else if (xmlobject.GetAttribute(x) == "rb")
                                                {
                                                    CurrentWave.EnemiesList[w].X = v2RB.X;
                                                }
                                                else
                                                {
                                                    CurrentWave.EnemiesList[w].X = (byte)Byte.Parse(xmlobject.GetAttribute(x)) + 0.5f;
                                                }

                                            }
                                            if (xmlobject.Name == "type")
                                            {
                                                CurrentWave.EnemiesList[w].btType = Byte.Parse(xmlobject.GetAttribute(x));
                                            }
                                            xmlobject.MoveToNextAttribute();
                                        }
                                        CurrentWave.EnemiesList[w].blIsAdded = false;
                                        w++;
                                        // Each enemy joins the open group i. The count adds to
                                        // what btEnemiesGroup already holds, and btfnAddEnemies
                                        // zeroes each group as it releases it.
                                        CurrentWave.btEnemiesGroup[i]++;
                                    }



                                    // A delay element sets the wait after group i and closes that
                                    // group. For enemies A and B, then delay 3000, then enemy C:
                                    // group 0 holds A and B, group 1 holds C, and group 1 goes out
                                    // about three seconds after group 0.
                                    if (xmlobject.NodeType == XmlNodeType.Element && xmlobject.Name == "delay")
                                    {

                                        xmlobject.MoveToFirstAttribute();
                                        for (byte x = 0; x < xmlobject.AttributeCount; x++)
                                        {
                                            if (xmlobject.Name == "val")
                                            {
                                                CurrentWave.shDelay[i] = Int16.Parse(xmlobject.GetAttribute(x));
                                            }
                                            xmlobject.MoveToNextAttribute();
                                        }
                                        i++;
                                    }
                                } while (xmlobject.Read() && xmlobject.NodeType != XmlNodeType.EndElement);
                            }
                        }
                    }
                }
            }

            CurrentWave.btObjectCount = q;
            // The enemy count is stored one above the number read. btfnAddEnemies subtracts only
            // released enemies, so the count falls to 1 once every group is out. fnWaveUpdate uses
            // that 1 to tell a finished wave from the 0 of the pause between waves. For example, 7
            // enemies in groups of 4 and 3 give 8, then 4, then 1.
            w++;
            CurrentWave.btEnemiesCount = w;
        }
        #endregion


        // -- CONSTRUCTORS
        public Wave()
        {
            // 4000 is the pause between waves until fnWaveIni reads wait_after_wave.
            shWavesDelayMax = 4000;
            shWavesDelay = 0;
            btWavesLevel = 1;
            shDelay = 0;
            btEnemiesQueNumber = 0;
            shSeconds = 0;
            CurrentWave = new WaveStruct(40, 28);
            PrevWave = new WaveStruct(40, 28);
        }


        public void fnLoadContent(ContentManager content)
        {
            fontTerminator = content.Load<SpriteFont>("Fonts/terminator_cyr_4_2");
        }


        /// <summary>
        /// Each call advances the wave by one step of 20. It writes btObjectsAdd and btEnemiesAdd
        /// only when a batch is released; otherwise they keep their values. When blIsNextWave is
        /// true, a new wave is loaded and started at once.
        /// </summary>
        public void fnWaveUpdate(SpriteBatch spriteBatch, bool blIsAllEnemiesDead, bool blIsNextWave, byte btPlayerLevel, ref byte btObjectsAdd, ref byte btEnemiesAdd)
        {
            // No more waves are run once the level reaches 2 in trial mode, or 30 otherwise.
            if (Guide.IsTrialMode == true)
            {
                if (btPlayerLevel >= 2)
                {
                    return;
                }
            }
            else
            {
                if (btPlayerLevel >= 30)
                {
                    return;
                }
            }

            if (blIsNextWave == false)
            {
                // All enemies dead with only the marker count of 1 left means the wave is over.
                // The count goes to 0 and the pause starts from zero.
                if (blIsAllEnemiesDead == true && CurrentWave.btEnemiesCount == 1)
                {
                    shDelay = 0;
                    CurrentWave.btEnemiesCount = 0;
                    return;
                }
                else if (blIsAllEnemiesDead == true && CurrentWave.btEnemiesCount == 0)
                {
                    shDelay += 20;
                    // Both sides use integer division. With the default 4000 the right side is 4,
                    // so the next wave loads when shDelay reaches 3920, after 196 calls. A pause
                    // under 1000 gives 0 and loads the wave on the first call.
                    if (shDelay / 980 >= shWavesDelayMax / 1000)
                    {
                        shDelay = 0;
                        fnReadWave(btPlayerLevel);
                        btEnemiesQueNumber = 0;
                    }
                    else
                    {
                        // This divides by 960, not 980. With 4000, the shown value is 4 while
                        // shDelay is under 960, then 3, 2 and 1, and 0 from 3840 until the wave
                        // loads at 3920.
                        shSeconds = (short)((shWavesDelayMax/1000) - (short)shDelay / 960);
                    }
                }
                else
                {
                    shDelay += 20;
                    // The first batch of a loaded wave goes out on this call, with no wait.
                    if (btEnemiesQueNumber == 0)
                    {
                        shDelay = 0;
                        btEnemiesQueNumber++;
                        btObjectsAdd = btfnAddObject();
                        btEnemiesAdd = btfnAddEnemies();
                    }
                    else if (CurrentWave.shDelay[btEnemiesQueNumber - 1] > 0)
                    {
                        // Waits on the delay of the last released group, counted in whole seconds.
                        // A delay of 3000 needs shDelay to reach 2880, which takes 144 calls. A
                        // delay of 0 or less releases nothing more through this branch.
                        if (shDelay / 960 >= CurrentWave.shDelay[btEnemiesQueNumber - 1] / 1000)
                        {
                            shDelay = 0;
                            btObjectsAdd = btfnAddObject();
                            btEnemiesAdd = btfnAddEnemies();
                            btEnemiesQueNumber++;
                        }
                    }
                }
            }
            else
            {
                // A forced next wave releases its first batch now, so the queue number starts at
                // 1, not 0.
                shDelay = 0;
                fnReadWave(btPlayerLevel);
                btEnemiesQueNumber = 1;
                btObjectsAdd = btfnAddObject();
                btEnemiesAdd = btfnAddEnemies();
            }
        }


        /// <summary>
        /// Releases 5 or 6 objects, chosen at random, or all that remain if fewer, and subtracts
        /// them from CurrentWave.btObjectCount. For example, 13 objects might go out as 6, then 5,
        /// then 2. Returns 0 once none are left.
        /// </summary>
        protected byte btfnAddObject()
        {
            byte btObjectCount = 0;
            Random rndObjectCountRangeRandomizer = new Random();

            if (rndObjectCountRangeRandomizer.Next(2) == 0)
            {
                if (CurrentWave.btObjectCount >= 5)
                {
                    CurrentWave.btObjectCount -= 5;
                    btObjectCount = 5;

                    return btObjectCount;
                }
                else
                {
                    btObjectCount = CurrentWave.btObjectCount;
                    CurrentWave.btObjectCount = 0;

                    return btObjectCount;
                }
            }
            else
            {
                if (CurrentWave.btObjectCount >= 6)
                {
                    CurrentWave.btObjectCount -= 6;
                    btObjectCount = 6;

                    return btObjectCount;
                }
                else
                {
                    btObjectCount = CurrentWave.btObjectCount;
                    CurrentWave.btObjectCount = 0;

                    return btObjectCount;
                }
            }
        }

        /// <summary>
        /// Returns the size of the first non-empty group among the first 10 and subtracts it from
        /// CurrentWave.btEnemiesCount, which leaves the extra 1 set by fnReadWave. Returns 0 when
        /// no group is left.
        /// </summary>
        protected byte btfnAddEnemies()
        {
            for (byte q = 0; q < 10; q++)
            {
                // Released groups are zeroed below, so the first non-empty one is the next to go.
                if (CurrentWave.btEnemiesGroup[q] > 0)
                {
                    byte btEnemiesCount = CurrentWave.btEnemiesGroup[q];
                    CurrentWave.btEnemiesCount -= CurrentWave.btEnemiesGroup[q];
                    CurrentWave.btEnemiesGroup[q] = 0;
                    return btEnemiesCount;
                }
            }

            return 0;
        }


        public void fnDrawSeconds(SpriteBatch spriteBatch, bool blIsAllEnemiesDead)
        {
            // Draws only during the pause between waves, under the same condition fnWaveUpdate
            // uses for its countdown.
            if (blIsAllEnemiesDead == true && CurrentWave.btEnemiesCount == 0)
            {
                // The x position shifts by a few pixels for the values 1, 2 and 4; all other
                // values are drawn at x 624.
                if (shSeconds == 1)
                {
                    spriteBatch.DrawString(fontTerminator, shSeconds.ToString(), new Vector2(629, 331), Color.White, 0, Vector2.Zero, 1.35f, SpriteEffects.None, 0);
                }
                else if (shSeconds == 2)
                {
                    spriteBatch.DrawString(fontTerminator, shSeconds.ToString(), new Vector2(625, 331), Color.White, 0, Vector2.Zero, 1.35f, SpriteEffects.None, 0);
                }
                else if (shSeconds == 4)
                {
                    spriteBatch.DrawString(fontTerminator, shSeconds.ToString(), new Vector2(622, 331), Color.White, 0, Vector2.Zero, 1.35f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.DrawString(fontTerminator, shSeconds.ToString(), new Vector2(624, 331), Color.White, 0, Vector2.Zero, 1.35f, SpriteEffects.None, 0);
                }
            }
        }
    }
}
