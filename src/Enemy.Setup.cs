/*
 * Sets up the game's enemies. The constructor sizes the texture arrays and record tables and fills
 * the 13-entry skin table, and fnLoadContent then loads every texture into those arrays, so it
 * must run after construction. fnBuildEnemyList copies consecutive unused wave entries into
 * enemiesList, reading per-type stats from enemiesInfo, which must already hold data for every
 * type a wave uses. btEnemyCount is shared by all methods as both the number of used slots and the
 * next slot to write; fnClearEnemiesList resets it, and fnRotateRobotsBodies walks only that many
 * slots.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Legioner
{
    public partial class Enemy
    {
        #region Variables

        /// <summary>
        /// Four shadows in load order from the enemy_1, enemy_3, enemy_7 and enemy_10 folders; the
        /// same four folders fill the rows of LegsTextures.
        /// </summary>
        Texture2D[] ShadowsTextures;
        /// <summary>
        /// Indexed [row, frame]: four rows of eight leg animation frames each, with frame 0 loaded
        /// from the file ending _01 and frame 7 from the one ending _08.
        /// </summary>
        Texture2D[,] LegsTextures;
        Texture2D[] BodyTextures;
        Texture2D[] FlyerTextures;
        Texture2D[] DronTextures;
        Texture2D[] MentorTextures;
        Texture2D TurretsShadowTexture;
        Texture2D TurretsLegTexture;
        Texture2D[] TurretsBodyTextures;
        Texture2D EnemyRamBodyTexture;

        /// <summary>
        /// Counts the used slots in enemiesList and is also the index where fnBuildEnemyList writes
        /// the next record; it starts at 0 and is reset to 0 by fnClearEnemiesNumber.
        /// </summary>
        public byte btEnemyCount;
        /// <summary>
        /// Starts at 2 and is set to 0 by fnBuildEnemyList as soon as it writes any record.
        /// </summary>
        public byte btEnemyExistingStatus;
        /// <summary>
        /// Thirteen entries, written only by fnBuildSkins during construction.
        /// </summary>
        EnemiesScins[] enemiesScins;

        /// <summary>
        /// Per-type table of 36 entries, indexed by the wave type minus one; each new enemy copies
        /// its AI, HP, experience, money and collision radius from here.
        /// </summary>
        public EnemiesInfo[] enemiesInfo;
        /// <summary>
        /// Thirty live enemy slots; fnBuildEnemyList stops once all 30 are used, so btEnemyCount
        /// never indexes past the end.
        /// </summary>
        public EnemiesList[] enemiesList;

        #endregion

        #region Initialization

        /// <summary>
        /// fnBuildSkins must come after enemiesScins is allocated because it writes straight into
        /// that array's elements.
        /// </summary>
        public Enemy()
        {
            ShadowsTextures = new Texture2D[4];
            LegsTextures = new Texture2D[4, 8];
            BodyTextures = new Texture2D[3];
            FlyerTextures = new Texture2D[2];
            DronTextures = new Texture2D[2];
            MentorTextures = new Texture2D[2];
            TurretsBodyTextures = new Texture2D[3];

            btEnemyCount = 0;
            btEnemyExistingStatus = 2;

            enemiesScins = new EnemiesScins[13];
            fnBuildSkins();

            enemiesInfo = new EnemiesInfo[36];
            enemiesList = new EnemiesList[30];
        }

        /// <summary>
        /// Loads textures only into the arrays created by the constructor; calling it before
        /// construction would index null arrays.
        /// </summary>
        public void fnLoadContent(ContentManager content)
        {
            ShadowsTextures[0] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_shadow");
            ShadowsTextures[1] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_shadow");
            ShadowsTextures[2] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_shadow");
            ShadowsTextures[3] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_shadow");

            LegsTextures[0, 0] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_01");
            LegsTextures[0, 1] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_02");
            LegsTextures[0, 2] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_03");
            LegsTextures[0, 3] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_04");
            LegsTextures[0, 4] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_05");
            LegsTextures[0, 5] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_06");
            LegsTextures[0, 6] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_07");
            LegsTextures[0, 7] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_legs_08");

            LegsTextures[1, 0] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_01");
            LegsTextures[1, 1] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_02");
            LegsTextures[1, 2] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_03");
            LegsTextures[1, 3] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_04");
            LegsTextures[1, 4] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_05");
            LegsTextures[1, 5] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_06");
            LegsTextures[1, 6] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_07");
            LegsTextures[1, 7] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_legs_08");

            LegsTextures[2, 0] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_01");
            LegsTextures[2, 1] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_02");
            LegsTextures[2, 2] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_03");
            LegsTextures[2, 3] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_04");
            LegsTextures[2, 4] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_05");
            LegsTextures[2, 5] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_06");
            LegsTextures[2, 6] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_07");
            LegsTextures[2, 7] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_legs_08");

            LegsTextures[3, 0] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_01");
            LegsTextures[3, 1] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_02");
            LegsTextures[3, 2] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_03");
            LegsTextures[3, 3] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_04");
            LegsTextures[3, 4] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_05");
            LegsTextures[3, 5] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_06");
            LegsTextures[3, 6] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_07");
            LegsTextures[3, 7] = content.Load<Texture2D>("Enemies/10.Gladiator/enemy_10_legs_08");

            // Only three body textures are loaded, and skin body numbers stay within 0-2 to match.
            BodyTextures[0] = content.Load<Texture2D>("Enemies/1.Legioner/enemy_1_body");
            BodyTextures[1] = content.Load<Texture2D>("Enemies/3.Centurion/enemy_3_body");
            BodyTextures[2] = content.Load<Texture2D>("Enemies/7.Spartan/enemy_7_body");

            FlyerTextures[0] = content.Load<Texture2D>("Enemies/2.Flyer/enemy_4_01");
            FlyerTextures[1] = content.Load<Texture2D>("Enemies/2.Flyer/enemy_4_02");

            DronTextures[0] = content.Load<Texture2D>("Enemies/8.Dragonfly/Dragonfly_f1");
            DronTextures[1] = content.Load<Texture2D>("Enemies/8.Dragonfly/Dragonfly_f2");

            MentorTextures[0] = content.Load<Texture2D>("Enemies/9.Mentor/mentor_f1");
            MentorTextures[1] = content.Load<Texture2D>("Enemies/9.Mentor/mentor_f2");

            // The three turret bodies share this one shadow and one leg texture.
            TurretsShadowTexture = content.Load<Texture2D>("Enemies/Turrets/turrets_shadow");
            TurretsLegTexture = content.Load<Texture2D>("Enemies/Turrets/turrets_legs");

            TurretsBodyTextures[0] = content.Load<Texture2D>("Enemies/Turrets/enemy_4");
            TurretsBodyTextures[1] = content.Load<Texture2D>("Enemies/Turrets/enemy_5");
            TurretsBodyTextures[2] = content.Load<Texture2D>("Enemies/Turrets/enemy_6");

            EnemyRamBodyTexture = content.Load<Texture2D>("Enemies/enemy_ram_body");
        }

        #endregion

        #region Build - Clear

        /// <summary>
        /// Metod, kas sagatavo vienu konkrētu pretinieka tipu, un pēc tam definētajām koordinātēm
        /// sanāk tikai konkrētu tipu pretinieki - pēc definētās vajadzības.
        /// </summary>
        public void fnBuildEnemyList(WaveEnemmiesList[] waveEnemiesList, ObjectsList[,] objectsList, byte btCurrentLevelPictueNumber, byte btEnemiesAdd)
        {
            // i carries over from the search loop into the build loop: it starts at the first wave
            // entry not yet added, and each built record then uses the next consecutive entry.
            byte i;

            // Atrodam sarakstā pirmo netaisīto pretinieku.
            for (i = 0; i < 20; i++)
            {
                if (waveEnemiesList[i].blIsAdded == false)
                    break;
            }

            // Būvējam daudz ierakstus cik nepieciešams.
            for (byte j = 0; j < btEnemiesAdd; j++)
            {
                // Ierakstam pretinieka informāciju.
                enemiesList[btEnemyCount].blIsExist = true;
                // Wave types count from 1 while enemiesInfo counts from 0, so wave type 3 reads
                // enemiesInfo[2].
                enemiesList[btEnemyCount].btType = (byte)(waveEnemiesList[i].btType - 1);
                enemiesList[btEnemyCount].btAI = enemiesInfo[enemiesList[btEnemyCount].btType].btAI;
                enemiesList[btEnemyCount].btAIOld = 0;
                enemiesList[btEnemyCount].shHP = enemiesInfo[enemiesList[btEnemyCount].btType].shHP;
                // The current HP and its maximum start equal, taken from the type's base HP.
                enemiesList[btEnemyCount].shHPMax = enemiesList[btEnemyCount].shHP;
                enemiesList[btEnemyCount].shExp = (short)enemiesInfo[enemiesList[btEnemyCount].btType].shExp;
                enemiesList[btEnemyCount].btMoney = (byte)enemiesInfo[enemiesList[btEnemyCount].btType].btMoney;
                // Every enemy starts with two guns, whatever its type.
                enemiesList[btEnemyCount].btGunsCount = 2;
                enemiesList[btEnemyCount].fltLegsRotation = 0;
                enemiesList[btEnemyCount].fltBodyRotation = 0;
                enemiesList[btEnemyCount].btSpriteNumber = 0;
                enemiesList[btEnemyCount].blIsRobotStriked = false;
                enemiesList[btEnemyCount].blIsLightOn = false;
                enemiesList[btEnemyCount].btObjectStrikeLength = 0;
                // Converts wave grid cells to world coordinates at 50 units per cell, offset by 40
                // on X and 10 on Y, so cell (2, 2) spawns at (140, 110).
                enemiesList[btEnemyCount].v2RobotPosition.X = waveEnemiesList[i].X * 50f + 40;
                enemiesList[btEnemyCount].v2RobotPosition.Y = waveEnemiesList[i].Y * 50f + 10;
                // The previous position starts at the spawn point, so the first comparison with
                // the current position sees no movement.
                enemiesList[btEnemyCount].v2RobotPositionPrev = enemiesList[btEnemyCount].v2RobotPosition;
                // The size is the collision diameter, twice the type's radius, so btColR 20 gives
                // a 40 by 40 box.
                enemiesList[btEnemyCount].v2RobotSize.X = enemiesInfo[enemiesList[btEnemyCount].btType].btColR * 2;
                enemiesList[btEnemyCount].v2RobotSize.Y = enemiesInfo[enemiesList[btEnemyCount].btType].btColR * 2;
                enemiesList[btEnemyCount].path = null;

                // Marks the wave entry as used, so the next call's search skips past it.
                waveEnemiesList[i].blIsAdded = true;
                btEnemyExistingStatus = 0;

                // Fiksējam ja kāds objekts trāpījušies ciet.
                for (byte x = 0; x < 180; x++)
                {
                    // Scans all 180 objects of the current level picture. If an existing object of
                    // type 1 lies at the spawn point shifted by -25 on both axes, the record is
                    // flagged as non-existing. For cell (2, 2) this matches an object at (115,
                    // 85); the float result is truncated to int before the comparison.
                    if (objectsList[btCurrentLevelPictueNumber, x].btObjectType == 1 &&
                        objectsList[btCurrentLevelPictueNumber, x].blIsExist == true &&
                        (int)(waveEnemiesList[i].X * 50f + 40f - 25f) == objectsList[btCurrentLevelPictueNumber, x].x &&
                        (int)(waveEnemiesList[i].Y * 50f + 10f - 25f) == objectsList[btCurrentLevelPictueNumber, x].y)
                    {
                        enemiesList[btEnemyCount].blIsExist = false;
                    }
                }

                // The slot is counted even when the record was flagged non-existing above, so it
                // stays occupied until the list is cleared.
                btEnemyCount++;
                i++;

                // Ja ierakstu skaits sanāk par maksimumu,
                // atstājam metodi ilgu nepievienojot
                if (btEnemyCount > 29)
                    break;
            }
        }
        /// <summary>
        /// Metod, kas iztīra ecebot pretinieku skaitu.
        /// </summary>
        private void fnClearEnemiesNumber()
        {
            btEnemyCount = 0;
        }
        /// <summary>
        /// Metod, kas iztīra pretinieku sarakstu no ierakstiem.
        /// </summary>
        public void fnClearEnemiesList()
        {
            // Records are only flagged as absent, not wiped; fnBuildEnemyList overwrites the
            // fields it sets when it reuses slots from index 0.
            for (byte i = 0; i < 29; i++)
            {
                enemiesList[i].blIsExist = false;
            }
            // Resetting the count makes the next build start writing at slot 0.
            fnClearEnemiesNumber();   
        }

        /// <summary>
        /// Metod, kas sagatavo informāciju par pretiniekiem.
        /// </summary>
        private void fnBuildSkins()
        {
            // Each entry sets a shadow number, a legs number, a body number and a sprites count.
            // The values stay within the sizes of ShadowsTextures (0-3), the LegsTextures rows
            // (0-3) and BodyTextures (0-2). Entries 3 to 5 have a sprites count of 0, while the
            // others have 1 or 7.
            enemiesScins[0].btShadowNumber = 0;
            enemiesScins[0].btLegsNumbers = 0;
            enemiesScins[0].btBodyNumber = 0;
            enemiesScins[0].btSpritesCount = 7;

            enemiesScins[1].btShadowNumber = 0;
            enemiesScins[1].btLegsNumbers = 0;
            enemiesScins[1].btBodyNumber = 0;
            enemiesScins[1].btSpritesCount = 1;

            enemiesScins[2].btShadowNumber = 1;
            enemiesScins[2].btLegsNumbers = 1;
            enemiesScins[2].btBodyNumber = 1;
            enemiesScins[2].btSpritesCount = 7;

            enemiesScins[3].btShadowNumber = 0;
            enemiesScins[3].btLegsNumbers = 0;
            enemiesScins[3].btBodyNumber = 0;
            enemiesScins[3].btSpritesCount = 0;

            enemiesScins[4].btShadowNumber = 0;
            enemiesScins[4].btLegsNumbers = 0;
            enemiesScins[4].btBodyNumber = 1;
            enemiesScins[4].btSpritesCount = 0;

            enemiesScins[5].btShadowNumber = 0;
            enemiesScins[5].btLegsNumbers = 0;
            enemiesScins[5].btBodyNumber = 2;
            enemiesScins[5].btSpritesCount = 0;

            enemiesScins[6].btShadowNumber = 2;
            enemiesScins[6].btLegsNumbers = 2;
            enemiesScins[6].btBodyNumber = 2;
            enemiesScins[6].btSpritesCount = 7;

            enemiesScins[7].btShadowNumber = 0;
            enemiesScins[7].btLegsNumbers = 0;
            enemiesScins[7].btBodyNumber = 0;
            enemiesScins[7].btSpritesCount = 1;

            enemiesScins[8].btShadowNumber = 0;
            enemiesScins[8].btLegsNumbers = 0;
            enemiesScins[8].btBodyNumber = 0;
            enemiesScins[8].btSpritesCount = 1;

            enemiesScins[9].btShadowNumber = 3;
            enemiesScins[9].btLegsNumbers = 3;
            enemiesScins[9].btBodyNumber = 0;
            enemiesScins[9].btSpritesCount = 7;

            enemiesScins[10].btShadowNumber = 2;
            enemiesScins[10].btLegsNumbers = 2;
            enemiesScins[10].btBodyNumber = 2;
            enemiesScins[10].btSpritesCount = 7;

            enemiesScins[11].btShadowNumber = 0;
            enemiesScins[11].btLegsNumbers = 0;
            enemiesScins[11].btBodyNumber = 0;
            enemiesScins[11].btSpritesCount = 7;

            enemiesScins[12].btShadowNumber = 1;
            enemiesScins[12].btLegsNumbers = 1;
            enemiesScins[12].btBodyNumber = 0;
            enemiesScins[12].btSpritesCount = 7;
        }

        /// <summary>
        /// Metod, kas pagriež visus pretinieku ķermeņus vērsti
        /// pret tuvāko spēlētāja robotu.
        /// </summary>
        public void fnRotateRobotsBodies(PlayerRobot[] playerRobots)
        {
            // x and y are filled by reference from Gun.fnGetNearestPlayerRobot, along with
            // btRobot, which this method does not read afterwards.
            float x = 0f,
                y = 0f;
            byte btRobot = 0;

            // Only counted slots are visited, and slots flagged non-existing keep their old
            // rotation.
            for (byte i = 0; i < btEnemyCount; i++)
            {
                if (enemiesList[i].blIsExist)
                {
                    Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[i].v2RobotPosition, ref x, ref y, ref btRobot);

                    // Atan2(y, x) gives the angle of the (x, y) vector, and adding PiOver2 turns
                    // it a quarter turn, so x = 1, y = 0 gives π/2 and x = 0, y = 1 gives π.
                    enemiesList[i].fltBodyRotation = (float)Math.Atan2(y, x) + MathHelper.PiOver2;
                }
            }
        }

        #endregion
    }
}
