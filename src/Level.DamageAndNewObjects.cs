/*
 * Applies weapon hits and area damage to level objects, player robots and enemy robots, and places
 * new wave objects on the level grid. Each hit handler subtracts damage, marks the target as
 * struck or destroyed, and queues impact, explosion and scrap effects plus sounds. Laser handlers
 * run the splash before the direct hit, and rocket handlers run it after. fnMassDamage is the
 * shared splash routine: it tests a circle against eligible objects, players and enemies.
 * Destroyed objects whose death string holds a damage and a radius call it again, so chain
 * reactions recurse through fnExplosionDamageObject. All object state is read from and written to
 * objectsList for the current level picture, indexed by btCurrentLevelPictueNumber.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Legioner
{
    public partial class Level
    {
        /// <summary>
        /// Laser hit on a level object. A positive btRadiusDamage first runs splash around the
        /// impact point (bx, by). That splash can already destroy this same object, which is why
        /// existence is checked afterwards and the direct hit is then skipped. x and y are the
        /// object's top-left corner, so x + 25 is the centre of its 50-pixel cell. Armored objects
        /// (btArmor not 0) take no damage and only show the laser impact.
        /// </summary>
        private void fnLaserDamageObject(short shBulletsDamage, byte btRadiusDamage, int intObjectNumber, int x, int y, int bx, 
            int by, float fltRotation, PlayerRobot[] playerRobots, EnemiesList[] enemiesList,
            byte btPlayersCount, byte btPlayerNumber, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            if (btRadiusDamage > 0)
            {
                fnMassDamage(bx, by, btRadiusDamage, shBulletsDamage, playerRobots, enemiesList, btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, false);
            }

            if (!objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsExist)
            {
                return;
            }

            if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].btArmor == 0)
            {
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP -= shBulletsDamage;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsObjectStriked = true;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].intObjectStrikeLength = 50;

                // The impact sprite is drawn 3 pixels up and left of the hit point; the armored
                // branch below draws it at the hit point itself.
                explosion.fnSetImpactLaser((short)(bx - 3), (short)(by - 3), fltRotation);

                if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP <= 0)
                {
                    // Clearing blIsExist before any chained splash means the recursive
                    // fnMassDamage below skips this object, so it cannot be destroyed a second
                    // time by its own blast.
                    objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsExist = false;
                    explosion.fnSetScrap(x + 25, y + 25);
                    if (blIsPlayerShooting)
                    {
                        // fnUpdatePlayerStatus is called only for player shots, with a null list,
                        // index 0 and false; enemy kills elsewhere pass the enemy list, the enemy
                        // index and true.
                        fnUpdatePlayerStatus(null, 0, btPlayerNumber, false);
                    }

                    // Any non-empty strOnDead gives explosion type 0 and sound 16; only text that
                    // starts with "mass_dmg," also deals area damage.
                    if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead != "")
                    {
                        #region Массовый урон
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 0);

                        // strOnDead has the form mass_dmg,damage,radius. For mass_dmg,40,60 the
                        // split gives Split[1] = "40" and Split[2] = "60", so 40 damage is dealt
                        // within 60 pixels of the object's centre. The damage must parse as a
                        // short and the radius as a byte (0 to 255), or Parse throws.
                        if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Substring(0, 9) == "mass_dmg,")
                        {
                            string[] Split = new String[3];
                            byte btRadius = 0;
                            short shDamage = 0;

                            Split = objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Split(new Char[] { ',' });

                            shDamage = Int16.Parse(Split[1]);
                            btRadius = Byte.Parse(Split[2]);

                            // blIsAllDamage is true here, so the chained blast hits players and
                            // enemies alike, whoever fired the shot.
                            fnMassDamage(x + 25, y + 25, btRadius, shDamage, playerRobots, enemiesList, 
                                btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, true);
                        }

                        Sound.fnSendCommandToSoundsType1(16, 1);
                        #endregion
                    }
                    else
                    {
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 1);
                        Sound.fnSendCommandToSoundsType1(17, 1);
                    }
                    //варианты лута: иногда (1/5) выпадает лут
                    Random rndLoot = new Random();
                    // A new Random is made for each kill. Next(5) returns 0 to 4, so matching 4
                    // gives a 1-in-5 drop, and Next(2) passes 0 or 1 as fnAddLoot's second
                    // argument.
                    if (rndLoot.Next(5) == 4)
                    {
                        // The cast to byte keeps the index intact because object slots run from 0
                        // to 179.
                        fnAddLoot((byte)intObjectNumber, (byte)rndLoot.Next(2), (short)x, (short)y);
                        return;
                    }
                }
            }
            else
            {
                explosion.fnSetImpactLaser((short)(bx), (short)(by), fltRotation);
            }
        }

        /// <summary>
        /// Rocket hit on a level object. Direct damage comes first and the splash around (bx, by)
        /// follows. An object that survives the hit but lies within btRadiusDamage is therefore
        /// damaged twice, while one the hit destroyed is already non-existent and is skipped by the
        /// splash. Armored objects take no direct damage, but the splash still runs and can affect
        /// nearby unarmored objects and robots.
        /// </summary>
        private void fnRocketDamageObject(short shBulletsDamage, byte btRadiusDamage, int intObjectNumber, int x, int y, int bx,
            int by, float fltRotation, PlayerRobot[] playerRobots, EnemiesList[] enemiesList,
            byte btPlayersCount, byte btPlayerNumber, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].btArmor == 0)
            {
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP -= shBulletsDamage;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsObjectStriked = true;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].intObjectStrikeLength = 50;

                // Rockets show a size-50 explosion at the impact point instead of the laser's
                // impact sprite.
                explosion.fnSetExplosion((short)bx, (short)by, 50, false, 1);

                if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP <= 0)
                {
                    objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsExist = false;
                    explosion.fnSetScrap(x + 25, y + 25);
                    if (blIsPlayerShooting)
                    {
                        fnUpdatePlayerStatus(null, 0, btPlayerNumber, false);
                    }

                    if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead != "")
                    {
                        #region Массовый урон
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 0);

                        // Death handling matches the laser path: the object is cleared before a
                        // "mass_dmg," chain blast, so the blast cannot hit it again.
                        if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Substring(0, 9) == "mass_dmg,")
                        {
                            string[] Split = new String[3];
                            byte btRadius = 0;
                            short shDamage = 0;

                            Split = objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Split(new Char[] { ',' });

                            shDamage = Int16.Parse(Split[1]);
                            btRadius = Byte.Parse(Split[2]);

                            fnMassDamage(x + 25, y + 25, btRadius, shDamage, playerRobots, enemiesList,
                                btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, true);
                        }

                        Sound.fnSendCommandToSoundsType1(16, 1);
                        #endregion
                    }
                    else
                    {
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 1);
                        Sound.fnSendCommandToSoundsType1(17, 1);
                    }
                    //варианты лута: иногда (1/5) выпадает лут
                    Random rndLoot = new Random();
                    if (rndLoot.Next(5) == 4)
                    {
                        fnAddLoot((byte)intObjectNumber, (byte)rndLoot.Next(2), (short)x, (short)y);
                    }
                }

                // The splash runs with blIsAllDamage false, so its robot targets depend on who
                // fired: enemy shots hit players, player shots hit enemies, and objects are hit
                // either way.
                fnMassDamage(bx, by, btRadiusDamage, shBulletsDamage, playerRobots, enemiesList, btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, false);
            }
            else
            {
                // An armored target still produces the splash, the explosion and the sound.
                // fnExplosionDamageObject leaves armored objects, including this one, unchanged.
                fnMassDamage(bx, by, btRadiusDamage, shBulletsDamage, playerRobots, enemiesList, btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, false);
                explosion.fnSetExplosion((short)(bx), (short)(by), 50, false, 1);
                Sound.fnSendCommandToSoundsType1(16, 1);
            }
        }

        /// <summary>
        /// Splash damage to one object, called from fnMassDamage for each object the blast reaches.
        /// x and y are the corner used for effects, so the explosion and scrap appear at x + 25, y
        /// + 25. The method does not check blIsExist itself, because fnMassDamage filters on it
        /// before calling. Armored objects are ignored entirely.
        /// </summary>
        private void fnExplosionDamageObject(PlayerRobot[] playerRobots, EnemiesList[] enemiesList, int intObjectNumber,
            short shDamageExplosion, int x, int y, byte btPlayerNumber, byte btPlayersCount, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].btArmor == 0)
            {
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP -= shDamageExplosion;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsObjectStriked = true;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].intObjectStrikeLength = 50;

                if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP <= 0)
                {
                    byte btExplosionType = 1;
                    string[] Split = new String[3];
                    byte btRadius = 0;
                    short shDamage = 0;

                    // The object is marked non-existent before the chained fnMassDamage below,
                    // which filters on blIsExist. Two neighbouring exploding objects therefore set
                    // each other off once instead of looping.
                    objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsExist = false;

                    // Here any non-empty strOnDead is split into damage and radius without
                    // checking the "mass_dmg," prefix. It also switches the explosion to type 0
                    // and the sound to 16.
                    if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead != "")
                    {
                        btExplosionType = 0;

                        Split = objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Split(new Char[] { ',' });

                        shDamage = Int16.Parse(Split[1]);
                        btRadius = Byte.Parse(Split[2]);

                        // Recursion depth grows by one for each object destroyed along a chain of
                        // exploding objects.
                        fnMassDamage(x + 25, y + 25, btRadius, shDamage, playerRobots, enemiesList,
                                btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, true);
                    }

                    // This object's own explosion is queued after those of the objects its chained
                    // blast destroyed.
                    explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, btExplosionType);
                    explosion.fnSetScrap(x + 25, y + 25);
                    if (blIsPlayerShooting)
                    {
                        fnUpdatePlayerStatus(null, 0, btPlayerNumber, false);
                    }

                    //варианты лута: иногда (1/5) выпадает лут
                    Random rndLoot = new Random();
                    if (rndLoot.Next(5) == 4)
                    {
                        fnAddLoot((byte)intObjectNumber, (byte)rndLoot.Next(2), (short)x, (short)y);
                    }

                    // The sound follows btExplosionType as set above: 16 for a death-string
                    // object, 17 otherwise.
                    if (btExplosionType == 0)
                    {
                        Sound.fnSendCommandToSoundsType1(16, 1);
                    }
                    else
                    {
                        Sound.fnSendCommandToSoundsType1(17, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Bullet hit on a player robot. A surviving player gets the struck flag and an impact
        /// sprite at (bx, by). At zero HP or below, HP is clamped to 0, the robot is removed, and
        /// an explosion at its position, scrap offset 5 left and 2 up, and sound 14 follow.
        /// </summary>
        private void fnDamagePlayer(PlayerRobot[] playerRobot, short shBulletsDamage, byte btPlayerNumber, 
            int bx, int by, byte btExplosionType, float fltRotation)
        {
            playerRobot[btPlayerNumber].intHp -= shBulletsDamage;

            if (playerRobot[btPlayerNumber].intHp > 0)
            {
                playerRobot[btPlayerNumber].blIsRobotStriked = true;
                explosion.fnSetImpact((short)bx, (short)by, fltRotation);
            }
            else
            {
                playerRobot[btPlayerNumber].intHp = 0;
                playerRobot[btPlayerNumber].blIsExist = false;
                explosion.fnSetExplosion((short)playerRobot[btPlayerNumber].v2PlayerPosition.X, (short)playerRobot[btPlayerNumber].v2PlayerPosition.Y, 100, false, 1);
                explosion.fnSetScrap((short)(playerRobot[btPlayerNumber].v2PlayerPosition.X - 5), (short)(playerRobot[btPlayerNumber].v2PlayerPosition.Y - 2));
                Sound.fnSendCommandToSoundsType1(14, 1);
            }
        }

        /// <summary>
        /// Laser variant of fnDamagePlayer. The hit shows a laser impact, and the death explosion
        /// is size 70 and offset 5 left and 2 up like the scrap, instead of size 100 at the
        /// position.
        /// </summary>
        private void fnLazerDamagePlayer(PlayerRobot[] playerRobots, short shBulletsDamage, byte btPlayerNumber, int bx, int by, 
            byte btExplosionType, float fltRotation)
        {
            playerRobots[btPlayerNumber].intHp -= shBulletsDamage;

            if (playerRobots[btPlayerNumber].intHp > 0)
            {
                playerRobots[btPlayerNumber].blIsRobotStriked = true;
                explosion.fnSetImpactLaser((short)(bx), (short)(by), fltRotation);
            }
            else
            {
                playerRobots[btPlayerNumber].intHp = 0;
                playerRobots[btPlayerNumber].blIsExist = false;
                explosion.fnSetExplosion((short)(playerRobots[btPlayerNumber].v2PlayerPosition.X - 5), (short)(playerRobots[btPlayerNumber].v2PlayerPosition.Y - 2), 70, false, 1);
                explosion.fnSetScrap((short)(playerRobots[btPlayerNumber].v2PlayerPosition.X - 5), (short)(playerRobots[btPlayerNumber].v2PlayerPosition.Y - 2));
                Sound.fnSendCommandToSoundsType1(14, 1);
            }
        }

        /// <summary>
        /// Rocket variant of fnDamagePlayer. A surviving player gets a size-50 explosion of the
        /// caller's btExplosionType at the impact point, and the death explosion also uses that
        /// type. No splash is applied here, unlike rocket hits on objects and enemies.
        /// </summary>
        private void fnRocketDamagePlayer(PlayerRobot[] playerRobot, short shDamage, byte btPlayerNumber,
            int bx, int by, byte btExplosionType, float fltRotation)
        {
            playerRobot[btPlayerNumber].intHp -= shDamage;

            if (playerRobot[btPlayerNumber].intHp > 0)
            {
                playerRobot[btPlayerNumber].blIsRobotStriked = true;
                explosion.fnSetExplosion((short)(bx), (short)(by), 50, false, btExplosionType);
            }
            else
            {
                playerRobot[btPlayerNumber].intHp = 0;
                playerRobot[btPlayerNumber].blIsExist = false;
                explosion.fnSetExplosion((short)(playerRobot[btPlayerNumber].v2PlayerPosition.X - 5), (short)(playerRobot[btPlayerNumber].v2PlayerPosition.Y - 2), 70, false, btExplosionType);
                explosion.fnSetScrap((short)(playerRobot[btPlayerNumber].v2PlayerPosition.X - 5), (short)(playerRobot[btPlayerNumber].v2PlayerPosition.Y - 2));
                Sound.fnSendCommandToSoundsType1(14, 1);
            }
        }

        /// <summary>
        /// Bullet hit on an enemy robot. A survivor gets the struck flag, a strike length of 50 and
        /// an impact sprite. A kill clamps HP to 0, removes the enemy, and queues a size-70
        /// explosion and scrap offset 5 left and 2 up. It then rolls the same 1-in-5 loot drop at
        /// (x, y), calls fnUpdatePlayerStatus with the enemy index and true, and plays sound 15.
        /// </summary>
        private void fnDamageEnemy(EnemiesList[] enemiesList, short shBulletsDamage, byte btEnemyNumber, 
            int x, int y, int bx, int by, byte btExplosionType, float fltRotation,
            byte btPlayerNumber)
        {
            enemiesList[btEnemyNumber].shHP -= shBulletsDamage;

            if (enemiesList[btEnemyNumber].shHP > 0)
            {
                enemiesList[btEnemyNumber].blIsRobotStriked = true;
                enemiesList[btEnemyNumber].btObjectStrikeLength = 50;
                explosion.fnSetImpact((short)(bx), (short)(by), fltRotation);
            }
            else
            {
                enemiesList[btEnemyNumber].shHP = 0;
                enemiesList[btEnemyNumber].blIsExist = false;
                explosion.fnSetExplosion((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2), 70, true, btExplosionType);
                explosion.fnSetScrap((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2));

                Random rndLoot = new Random();
                if (rndLoot.Next(5) == 4)
                {
                    // 255 is passed where object kills pass the object index.
                    fnAddLoot(255, (byte)rndLoot.Next(2), (short)x, (short)y);
                }

                fnUpdatePlayerStatus(enemiesList, btEnemyNumber, btPlayerNumber, true);

                Sound.fnSendCommandToSoundsType1(15, 1);
            }
        }

        /// <summary>
        /// Laser hit on an enemy, always handled as a player shot. The splash runs first with a
        /// null player array and a player count of 0. Because blIsPlayerShooting is true and
        /// blIsAllDamage false, fnMassDamage skips its player loop. Even a chained all-damage blast
        /// loops over 0 players and never indexes the null array. The splash may already have
        /// killed this enemy, hence the existence check before the direct hit.
        /// </summary>
        private void fnLazerDamageEnemy(EnemiesList[] enemiesList, short shBulletsDamage, byte btRadiusDamage, 
            byte btEnemyNumber, int x, int y, int bx, int by, byte btExplosionType, float fltRotation,
            byte btEnemiesCount, byte btPlayerNumber)
        {
            #region Массовый урон
            if (btRadiusDamage > 0)
            {
                fnMassDamage(bx, by, btRadiusDamage, shBulletsDamage, null, enemiesList, 0, btPlayerNumber, btEnemiesCount, true, false);
            }
            #endregion

            if (!enemiesList[btEnemyNumber].blIsExist)
            {
                return;
            }

            enemiesList[btEnemyNumber].shHP -= shBulletsDamage;

            if (enemiesList[btEnemyNumber].shHP > 0)
            {
                enemiesList[btEnemyNumber].blIsRobotStriked = true;
                enemiesList[btEnemyNumber].btObjectStrikeLength = 50;
                explosion.fnSetImpactLaser((short)(bx), (short)(by), fltRotation);
            }
            else
            {
                enemiesList[btEnemyNumber].shHP = 0;
                enemiesList[btEnemyNumber].blIsExist = false;
                explosion.fnSetExplosion((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2), 70, true, btExplosionType);
                explosion.fnSetScrap((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2));

                Random rndLoot = new Random();
                if (rndLoot.Next(5) == 4)
                {
                    fnAddLoot(255, (byte)rndLoot.Next(2), (short)x, (short)y);
                }

                fnUpdatePlayerStatus(enemiesList, btEnemyNumber, btPlayerNumber, true);

                Sound.fnSendCommandToSoundsType1(15, 1);
            }
        }

        /// <summary>
        /// Rocket hit on an enemy. Direct damage comes first, then a splash at (bx, by) that always
        /// runs, so a surviving enemy inside the radius is damaged twice. An enemy the hit killed
        /// is skipped by the splash's blIsExist check. The splash uses the same null-player,
        /// zero-count arguments as the laser variant.
        /// </summary>
        private void fnRocketDamageEnemy(EnemiesList[] enemiesList, short shBulletsDamage, byte btRadiusDamage, 
            byte btEnemyNumber, int x, int y, int bx, int by, 
            byte btExplosionType, float fltRotation, byte btEnemiesCount, byte btPlayerNumber)
        {
            enemiesList[btEnemyNumber].shHP -= shBulletsDamage;

            if (enemiesList[btEnemyNumber].shHP > 0)
            {
                enemiesList[btEnemyNumber].blIsRobotStriked = true;
                enemiesList[btEnemyNumber].btObjectStrikeLength = 50;
                explosion.fnSetExplosion((short)(bx), (short)(by), 50, false, btExplosionType);
            }
            else
            {
                enemiesList[btEnemyNumber].shHP = 0;
                enemiesList[btEnemyNumber].blIsExist = false;
                explosion.fnSetExplosion((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2), 70, true, btExplosionType);
                explosion.fnSetScrap((short)(enemiesList[btEnemyNumber].v2RobotPosition.X - 5), (short)(enemiesList[btEnemyNumber].v2RobotPosition.Y - 2));

                Random rndLoot = new Random();
                if (rndLoot.Next(5) == 4)
                {
                    fnAddLoot(255, (byte)rndLoot.Next(2), (short)x, (short)y);
                }

                fnUpdatePlayerStatus(enemiesList, btEnemyNumber, btPlayerNumber, true);

                Sound.fnSendCommandToSoundsType1(15, 1);
            }

            #region Массовый урон
            fnMassDamage(bx, by, btRadiusDamage, shBulletsDamage, null, enemiesList, 0, btPlayerNumber, btEnemiesCount, true, false);
            #endregion
        }

        /// <summary>
        /// Area damage. A circle of radius btRadius around (x, y) is tested against each eligible
        /// object and then against players, enemies, or both. With blIsAllDamage false, enemy shots
        /// (blIsPlayerShooting false) hit only players and player shots hit only enemies; with it
        /// true, both are hit. Objects are hit in every case. Enemies killed here trigger
        /// fnUpdatePlayerStatus only for player shots, and robots killed here get effects but no
        /// sound.
        /// </summary>
        public void fnMassDamage(int x, int y, byte btRadius, short shDamage, PlayerRobot[] playerRobots, EnemiesList[] enemiesList,
            byte btPlayersCount, byte btPlayerNumber, byte btEnemiesCount, bool blIsPlayerShooting, bool blIsAllDamage)
        {
            int intMinX = 0, intMaxX = 0, intMinY = 0, intMaxY = 0;

            // Every shape lies in the z = 0 plane, so XNA's sphere and box tests work as flat
            // circle and rectangle tests.
            BoundingSphere b1 = new BoundingSphere(new Vector3(x, y, 0), btRadius);

            // Only slots below btObjectsCount for the current picture are scanned. blIsExist is
            // read on each pass, so objects destroyed earlier in this loop by a chained blast are
            // skipped.
            for (int i = 0; i < btObjectsCount[btCurrentLevelPictueNumber]; i++)
            {
                // Objects of types 2, 3, 4, 5 and 9 never take splash damage.
                if (objectsList[btCurrentLevelPictueNumber, i].blIsExist 
                    && objectsList[btCurrentLevelPictueNumber, i].btObjectType != 4
                    && objectsList[btCurrentLevelPictueNumber, i].btObjectType != 5
                    && objectsList[btCurrentLevelPictueNumber, i].btObjectType != 2
                    && objectsList[btCurrentLevelPictueNumber, i].btObjectType != 3
                    && objectsList[btCurrentLevelPictueNumber, i].btObjectType != 9)
                {
                    // btColT 1 selects a box test. Any other value uses a circle of radius shColR,
                    // and in that branch shColR 0 means the object is never hit by splash.
                    if (objectsList[btCurrentLevelPictueNumber, i].btColT == 1)
                    {
                        intMinX = 0;
                        intMaxX = 0;
                        intMinY = 0;
                        intMaxY = 0;

                        //блок
                        intMinX = objectsList[btCurrentLevelPictueNumber, i].x + (50-objectsList[btCurrentLevelPictueNumber, i].shColR)/2 - 8;
                        // The box corner is inset from the top-left by (50 - shColR) / 2 - 8 with
                        // integer division. For x = 190 and shColR = 20 this gives 190 + 15 - 8 =
                        // 197.
                        intMinY = objectsList[btCurrentLevelPictueNumber, i].y + (50 - objectsList[btCurrentLevelPictueNumber, i].shColR) / 2 - 8;

                        // Max is still (0, 0) here and is set from the collider size below.
                        // BoundingBox is a struct, so assigning b2.Max changes this local value.
                        BoundingBox b2 = new BoundingBox(new Vector3(intMinX, intMinY, 0), new Vector3(intMaxX, intMaxY, 0));

                        // shColR 0 takes the box size from the object's texture Object[btType]. A
                        // positive shColR gives a square of side shColR * 2 + 5, which is 45 for
                        // shColR 20, so the example box spans 197 to 242.
                        if (objectsList[btCurrentLevelPictueNumber, i].shColR == 0)
                        {
                            intMaxX = intMinX + Object[objectsList[btCurrentLevelPictueNumber, i].btType].Width;
                            intMaxY = intMinY + Object[objectsList[btCurrentLevelPictueNumber, i].btType].Height;
                        }
                        if (objectsList[btCurrentLevelPictueNumber, i].shColR > 0 )
                        {
                            intMaxX = intMinX + objectsList[btCurrentLevelPictueNumber, i].shColR*2 + 5;
                            intMaxY = intMinY + objectsList[btCurrentLevelPictueNumber, i].shColR*2 + 5;
                        }

                        b2.Max = new Vector3(intMaxX, intMaxY, 0);

                        if (b1.Intersects(b2))
                        {
                            // The inset corner, not the object's own x and y, is passed, so the
                            // effects centre on intMinX + 25.
                            fnExplosionDamageObject(playerRobots, enemiesList, i, shDamage, intMinX, intMinY, 
                                btPlayerNumber, btPlayersCount, btEnemiesCount, blIsPlayerShooting);
                        }
                    }
                    else
                    {
                        if (objectsList[btCurrentLevelPictueNumber, i].shColR != 0)
                        {
                            //круг
                            intMinX = 0;
                            intMinY = 0;

                            //верхний левый угол объекта + половина его ширины
                            intMinX = objectsList[btCurrentLevelPictueNumber, i].x + 25;
                            intMinY = objectsList[btCurrentLevelPictueNumber, i].y + 25;

                            // The circle sits at the cell centre with radius shColR + 5, so shColR
                            // 20 gives a radius of 25.
                            BoundingSphere b2 = new BoundingSphere(new Vector3(intMinX, intMinY, 0), objectsList[btCurrentLevelPictueNumber, i].shColR + 5);

                            if (b1.Intersects(b2))
                            {
                                // Subtracting 25 passes back the object's top-left, so
                                // fnExplosionDamageObject places the effects on its centre.
                                fnExplosionDamageObject(playerRobots, enemiesList, i, shDamage, intMinX - 25, intMinY - 25,
                                    btPlayerNumber, btPlayersCount, btEnemiesCount, blIsPlayerShooting);
                            }
                        }
                    }
                }
            }
            #region Массовый урон
            // Players are hit by enemy shots and by chained all-damage blasts.
            if ((!blIsPlayerShooting) || (blIsAllDamage))
            {
                for (byte i = 0; i < btPlayersCount; i++)
                {
                    if (playerRobots[i].blIsExist)
                    {
                        // The robot box is centred on v2PlayerPosition. A 40 by 40 robot at (100,
                        // 100) covers 80 to 120 on each axis.
                        intMinX = (int)(playerRobots[i].v2PlayerPosition.X - playerRobots[i].v2PlayerSize.X / 2);
                        intMaxX = (int)(intMinX + playerRobots[i].v2PlayerSize.X);
                        intMinY = (int)(playerRobots[i].v2PlayerPosition.Y - playerRobots[i].v2PlayerSize.Y / 2);
                        intMaxY = (int)(intMinY + playerRobots[i].v2PlayerSize.Y);

                        BoundingBox b2 = new BoundingBox(new Vector3(intMinX, intMinY, 0), new Vector3(intMaxX, intMaxY, 0));

                        if (b1.Intersects(b2))
                        {
                            // intHp is reduced directly, with no struck flag, impact sprite or
                            // sound, unlike fnDamagePlayer.
                            playerRobots[i].intHp -= shDamage;

                            if (playerRobots[i].intHp <= 0)
                            {
                                playerRobots[i].intHp = 0;
                                playerRobots[i].blIsExist = false;
                                explosion.fnSetExplosion((short)playerRobots[i].v2PlayerPosition.X, (short)playerRobots[i].v2PlayerPosition.Y, 100, true, 1);
                                explosion.fnSetScrap((short)(playerRobots[i].v2PlayerPosition.X), (short)(playerRobots[i].v2PlayerPosition.Y));
                            }
                        }
                    }
                }
            }

            // Enemies are hit by player shots and by chained all-damage blasts.
            if ((blIsPlayerShooting) || (blIsAllDamage))
            {
                for (byte i = 0; i < btEnemiesCount; i++)
                {
                    if (enemiesList[i].blIsExist)
                    {
                        intMinX = (int)(enemiesList[i].v2RobotPosition.X - enemiesList[i].v2RobotSize.X / 2);
                        intMaxX = (int)(intMinX + enemiesList[i].v2RobotSize.X);
                        intMinY = (int)(enemiesList[i].v2RobotPosition.Y - enemiesList[i].v2RobotSize.Y / 2);
                        intMaxY = (int)(intMinY + enemiesList[i].v2RobotSize.Y);

                        BoundingBox b2 = new BoundingBox(new Vector3(intMinX, intMinY, 0), new Vector3(intMaxX, intMaxY, 0));

                        if (b1.Intersects(b2))
                        {
                            enemiesList[i].shHP -= shDamage;

                            if (enemiesList[i].shHP <= 0)
                            {
                                enemiesList[i].shHP = 0;
                                enemiesList[i].blIsExist = false;
                                explosion.fnSetExplosion((short)(enemiesList[i].v2RobotPosition.X - 5), (short)(enemiesList[i].v2RobotPosition.Y - 2), 70, true, 1);
                                explosion.fnSetScrap((short)enemiesList[i].v2RobotPosition.X, (short)enemiesList[i].v2RobotPosition.Y);
                                if (blIsPlayerShooting)
                                {
                                    // i is the enemy's index in enemiesList.
                                    fnUpdatePlayerStatus(enemiesList, i, btPlayerNumber, true);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Places up to btObjectsAdd objects from the current wave into free object slots. j starts
        /// at the first of the wave's 20 entries not yet added, and later entries are taken in
        /// order from there. Each slot whose blIsExist is false receives the next entry, with its
        /// properties copied from objectsInfo. A placed object that overlaps another object, a
        /// player or an enemy is removed again at once.
        /// </summary>
        public void fnAddObjects(byte btObjectsAdd, PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btEnemiesCount)
        {
            byte j = 0;
            byte bCounter = 0;

            // If all 20 entries are already added, j ends at 20.
            for (j = 0; j < 20; j++)
            {
                if (!wawes.CurrentWave.ObjectsList[j].blIsAdded)
                {
                    break;
                }
            }

            for (byte i = 0; i < 180; i++)
            {
                if (!objectsList[btCurrentLevelPictueNumber, i].blIsExist)
                {
                    // The entry is marked added before the collision checks. An entry whose slot
                    // is cleared below for overlap is therefore still used up and counted toward
                    // btObjectsAdd.
                    wawes.CurrentWave.ObjectsList[j].blIsAdded = true;
                    objectsList[btCurrentLevelPictueNumber, i].blIsExist = true;
                    objectsList[btCurrentLevelPictueNumber, i].blIsObjectStriked = false;
                    // Wave types start at 1 while objectsInfo starts at 0, hence btType - 1. The
                    // btType stored in the slot is also 0-based.
                    objectsList[btCurrentLevelPictueNumber, i].btArmor = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType-1].btArmor;
                    objectsList[btCurrentLevelPictueNumber, i].btBul = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType - 1].btBul;
                    objectsList[btCurrentLevelPictueNumber, i].shColR = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType - 1].shColR;
                    objectsList[btCurrentLevelPictueNumber, i].btColT = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType - 1].btColT;
                    objectsList[btCurrentLevelPictueNumber, i].shHP = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType - 1].shHP;
                    objectsList[btCurrentLevelPictueNumber, i].shHPMax = objectsList[btCurrentLevelPictueNumber, i].shHP;
                    objectsList[btCurrentLevelPictueNumber, i].intObjectStrikeLength = 0;
                    // Every placed object gets btObjectType 1, which fnMassDamage does not
                    // exclude, so it can take splash damage.
                    objectsList[btCurrentLevelPictueNumber, i].btObjectType = 1;
                    objectsList[btCurrentLevelPictueNumber, i].btPass = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType - 1].btPass;
                    objectsList[btCurrentLevelPictueNumber, i].btType = (byte)(wawes.CurrentWave.ObjectsList[j].btType-1);
                    objectsList[btCurrentLevelPictueNumber, i].strOnChar = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType-1].strOnChar;
                    objectsList[btCurrentLevelPictueNumber, i].strOnDead = objectsInfo[wawes.CurrentWave.ObjectsList[j].btType-1].strOnDead;
                    // Grid cells are 50 pixels wide with offsets of 40 and 10, so btX 3 and btY 2
                    // give (190, 110).
                    objectsList[btCurrentLevelPictueNumber, i].x = (short)(wawes.CurrentWave.ObjectsList[j].btX * 50 + 40);
                    objectsList[btCurrentLevelPictueNumber, i].y = (short)(wawes.CurrentWave.ObjectsList[j].btY * 50 + 10);
                    objectsList[btCurrentLevelPictueNumber, i].fltRot = wawes.CurrentWave.ObjectsList[j].fltRotation;

                    // A new object whose top-left matches another slot's is removed again.
                    if (blfnCollisionNewObjectWithObjects(i))
                    {
                        objectsList[btCurrentLevelPictueNumber, i].blIsExist = false;
                    }

                    // A new object that collides with a player or enemy is also removed again.
                    if (blfnCollisionNewObjectWithPlayersAndEnemies(i, playerRobots, enemiesList, btEnemiesCount))
                    {
                        objectsList[btCurrentLevelPictueNumber, i].blIsExist = false;
                    }

                    j++;
                    bCounter++;

                    // The slot count grows by one for each placed entry, capped at 180.
                    if (btObjectsCount[btCurrentLevelPictueNumber] < 180)
                    {
                        btObjectsCount[btCurrentLevelPictueNumber]++;
                    }

                    if (bCounter == btObjectsAdd)
                    {
                        // Setting i to 180 ends the loop, since the increment then takes it to
                        // 181.
                        i = 180;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any other slot's top-left matches the new object's exactly. Wave objects
        /// sit on a 50-pixel grid, so this rejects a second object in the same cell.
        /// </summary>
        public bool blfnCollisionNewObjectWithObjects(byte btNewObjectNumber)
        {
            for (byte i = 0; i < 180; i++)
            {
                if (i != btNewObjectNumber)
                {
                    if ((objectsList[btCurrentLevelPictueNumber, i].x == objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].x)
                        && (objectsList[btCurrentLevelPictueNumber, i].y == objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].y))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
