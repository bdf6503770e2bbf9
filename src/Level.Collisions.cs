/*
 * Runs the level's collision checks: shots against the arena border, against players and against
 * enemies; machine-gun shots against rockets and mines; scrap against walls and level objects; and
 * a player against loot. It also applies damage to level objects. Most checks build flat
 * BoundingBox values centred on an entity's position, with Z fixed at 0, and call Intersects. A
 * hit clears the shot's existence flag and passes the hit to a damage helper or an explosion
 * effect. Shot arrays are indexed [owner, gun, slot] with 20 slots per gun. The methods share
 * state on the Level instance: explosion, objectsList and btObjectsCount for the current level
 * picture, lootList, and mines.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Legioner
{
    public partial class Level
    {
        /// <summary>
        /// For one owner's shots only, this removes every live shot that has left the playfield
        /// rectangle. The rectangle runs from 50 to 1240 in X and from 30 to 690 in Y. Machine-gun
        /// shots leave an impact mark. Rocket, BFG and mine shots detonate through fnMassDamage and
        /// spawn an explosion effect. Shots of any other type are left alone even when they are
        /// outside the rectangle.
        /// </summary>
        public void fnCollisionBulletsWithWalls(BulletsList[,,] bulletsList, byte btPlayerRobotNumber, int intGunsCount, PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btPlayersCount, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            // intGunsCount must not exceed the array's gun dimension, and every gun is assumed to
            // have 20 slots.
            for (byte j = 0; j < intGunsCount; j++)
            {
                for (byte i = 0; i < 20; i++)
                {
                    if (bulletsList[btPlayerRobotNumber, j, i].blIsBulletExist)
                    {
                        if (bulletsList[btPlayerRobotNumber, j, i].btBulletTypeName == (byte)GunsTypeName.MachineGun)
                        {
                            // The position is truncated before the test, so X = 49.9 becomes 49
                            // and counts as outside. X = 1240.7 becomes 1240, which is not above
                            // 1240, so the shot still counts as inside.
                            if ((int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X < 50 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X > 1240
                                || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y < 30 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y > 690)
                            {
                                // The impact uses the shot's own rotation. The slot is freed right
                                // after, so later checks in this frame skip it.
                                explosion.fnSetImpact((short)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X,
                                    (short)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y, bulletsList[btPlayerRobotNumber, j, i].fltRotationBullet);
                                bulletsList[btPlayerRobotNumber, j, i].blIsBulletExist = false;
                            }
                        }
                        else if(bulletsList[btPlayerRobotNumber, j, i].btBulletTypeName == (byte)GunsTypeName.RocketLauncher
                            || bulletsList[btPlayerRobotNumber, j, i].btBulletTypeName == (byte)GunsTypeName.BFG)
                        {
                            if ((int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X < 50 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X > 1240
                                || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y < 30 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y > 690)
                            {
                                // Area damage is applied at the shot's truncated position with its
                                // explosion radius and damage. blIsPlayerShooting and the owner
                                // index tell fnMassDamage who fired.
                                fnMassDamage((int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X,
                                    (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y, bulletsList[btPlayerRobotNumber, j, i].btExplRadius,
                                    bulletsList[btPlayerRobotNumber, j, i].shBulletDamage, playerRobots, enemiesList, btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting, false);
                                // The explosion effect is drawn 10 units left of the point where
                                // the damage is centred.
                                explosion.fnSetExplosion((short)(bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X - 10),
                                    (short)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y, 50, false, 1);
                                bulletsList[btPlayerRobotNumber, j, i].blIsBulletExist = false;
                            }
                        }
                        else if(bulletsList[btPlayerRobotNumber, j, i].btBulletTypeName == (byte)GunsTypeName.MineLauncher)
                        {
                            // Mines leaving the arena get the same detonation as rockets and BFG
                            // shots: area damage, an explosion, then the slot is freed.
                            if ((int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X < 50 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X > 1240
                                || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y < 30 || (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y > 690)
                            {
                                fnMassDamage((int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X,
                                    (int)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y, bulletsList[btPlayerRobotNumber, j, i].btExplRadius,
                                    bulletsList[btPlayerRobotNumber, j, i].shBulletDamage, playerRobots, enemiesList, btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting, false);
                                explosion.fnSetExplosion((short)(bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.X - 10),
                                    (short)bulletsList[btPlayerRobotNumber, j, i].v2BulletPosition.Y, 50, false, 1);
                                bulletsList[btPlayerRobotNumber, j, i].blIsBulletExist = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tests every owner's live machine-gun, rocket and mine shots against each existing player
        /// below btPlayerCount. BFG shots are not checked here. All shot types share one box size,
        /// v2BulletSize. When IsPlayerShooting is true, the owner index i is also a player index,
        /// so a player's own shots skip that player. For enemy-owned shots the flag is false and no
        /// player is skipped. Each shot hits at most one player, the first hit in index order.
        /// </summary>
        public void fnCollisionBulletsWithPlayers(BulletsList[, ,] bulletsList, byte btGunsCount, Vector2 v2BulletSize, PlayerRobot[] playerRobots, byte btRobotsCount, byte btPlayerCount, bool IsPlayerShooting)
        {
            // These locals are reused for every shot and target. Each one is fully reassigned
            // before it is read.
            int bulletMinX = 0, bulletMaxX = 0, bulletMinY = 0, bulletMaxY = 0;
            int playerMinX = 0, playerMaxX = 0,
                playerMinY = 0, playerMaxY = 0;
            // BoundingBox is a struct, so Min and Max must both be assigned before Intersects is
            // called. Both boxes have Z = 0, so the test reduces to a 2D overlap, and edges that
            // only touch count as a hit.
            BoundingBox player, bullet;
            for (byte i = 0; i < btRobotsCount; i++)
            {
                for (byte j = 0; j < btGunsCount; j++)
                {
                    for (byte k = 0; k < 20; k++)
                    {
                        if (bulletsList[i, j, k].blIsBulletExist)
                        {
                            if (bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.MachineGun)
                            {
                                // Integer halving pulls odd sizes to the left. For position X
                                // 100.7 and width 7, (int)100.7 is 100 and 7/2 is 3, so the box
                                // runs from 97 to 104.
                                bulletMinX = (int)bulletsList[i, j, k].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                                bulletMaxX = bulletMinX + (int)v2BulletSize.X;
                                bulletMinY = (int)bulletsList[i, j, k].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                                bulletMaxY = bulletMinY + (int)v2BulletSize.Y;
                                bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                                bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                                for (byte m = 0; m < btPlayerCount; m++)
                                {
                                    if (IsPlayerShooting && i == m)
                                        continue;
                                    if (!playerRobots[m].blIsExist)
                                        continue;
                                    // The player box is centred on v2PlayerPosition with
                                    // v2PlayerSize, using the same truncation and halving as the
                                    // shot box.
                                    playerMinX = (int)playerRobots[m].v2PlayerPosition.X - (int)playerRobots[m].v2PlayerSize.X / 2;
                                    playerMaxX = playerMinX + (int)playerRobots[m].v2PlayerSize.X;
                                    playerMinY = (int)playerRobots[m].v2PlayerPosition.Y - (int)playerRobots[m].v2PlayerSize.Y / 2;
                                    playerMaxY = playerMinY + (int)playerRobots[m].v2PlayerSize.Y;
                                    player.Min = new Vector3(playerMinX, playerMinY, 0);
                                    player.Max = new Vector3(playerMaxX, playerMaxY, 0);
                                    if (bullet.Intersects(player))
                                    {
                                        // The shot is marked dead before the damage call, and
                                        // the player loop ends with it.
                                        bulletsList[i, j, k].blIsBulletExist = false;
                                        fnDamagePlayer(playerRobots, bulletsList[i, j, k].shBulletDamage, m, (int)bulletsList[i, j, k].v2BulletPosition.X, (int)bulletsList[i, j, k].v2BulletPosition.Y, 1, bulletsList[i, j, k].fltRotationBullet);
                                        break;
                                    }
                                }
                            }
                            else if (bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.RocketLauncher
                                || bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.MineLauncher)
                            {
                                if (bulletsList[i, j, k].blIsBulletExist)
                                {
                                    bulletMinX = (int)bulletsList[i, j, k].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                                    bulletMaxX = bulletMinX + (int)v2BulletSize.X;
                                    bulletMinY = (int)bulletsList[i, j, k].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                                    bulletMaxY = bulletMinY + (int)v2BulletSize.Y;
                                    bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                                    bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                                    for (byte m = 0; m < btPlayerCount; m++)
                                    {
                                        if (IsPlayerShooting && i == m)
                                            continue;
                                        if (!playerRobots[m].blIsExist)
                                            continue;
                                        playerMinX = (int)playerRobots[m].v2PlayerPosition.X - (int)playerRobots[m].v2PlayerSize.X / 2;
                                        playerMaxX = playerMinX + (int)playerRobots[m].v2PlayerSize.X;
                                        playerMinY = (int)playerRobots[m].v2PlayerPosition.Y - (int)playerRobots[m].v2PlayerSize.Y / 2;
                                        playerMaxY = playerMinY + (int)playerRobots[m].v2PlayerSize.Y;
                                        player.Min = new Vector3(playerMinX, playerMinY, 0);
                                        player.Max = new Vector3(playerMaxX, playerMaxY, 0);
                                        if (bullet.Intersects(player))
                                        {
                                            bulletsList[i, j, k].blIsBulletExist = false;
                                            // The rocket path passes the corner of the shot box,
                                            // not the shot's centre as the machine-gun path does.
                                            // It also hands the hit to fnRocketDamagePlayer.
                                            fnRocketDamagePlayer(playerRobots, bulletsList[i, j, k].shBulletDamage, m, bulletMinX, bulletMinY, 1, bulletsList[i, j, k].fltRotationBullet);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tests every owner's live machine-gun, rocket and mine shots against each existing enemy
        /// below btEnemiesCount. The first enemy whose box overlaps takes the hit. The owner index
        /// i is passed to the damage helpers, so the kill can be credited. Unlike the player check,
        /// no owner is skipped here.
        /// </summary>
        public void fnCollisionBulletsWithEnemies(BulletsList[, ,] bulletsList, byte btGunsCount, Vector2 v2BulletSize, EnemiesList[] enemiesList, byte btRobotsCount, byte btEnemiesCount)
        {
            int bulletMinX = 0, bulletMaxX = 0, bulletMinY = 0, bulletMaxY = 0;
            int enemyMinX = 0, enemyMaxX = 0,
                enemyMinY = 0, enemyMaxY = 0;
            BoundingBox enemy, bullet;
            for (byte i = 0; i < btRobotsCount; i++)
            {
                for (byte j = 0; j < btGunsCount; j++)
                {
                    for (byte k = 0; k < 20; k++)
                    {
                        // The type is checked before existence. Either order gives the same
                        // result, because both must hold before any work is done.
                        if (bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.MachineGun)
                        {
                            if (bulletsList[i, j, k].blIsBulletExist)
                            {
                                bulletMinX = (int)bulletsList[i, j, k].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                                bulletMaxX = bulletMinX + (int)v2BulletSize.X;
                                bulletMinY = (int)bulletsList[i, j, k].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                                bulletMaxY = bulletMinY + (int)v2BulletSize.Y;
                                bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                                bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                                for (byte l = 0; l < btEnemiesCount; l++)
                                {
                                    if (!enemiesList[l].blIsExist)
                                        continue;
                                    // The enemy box is centred on v2RobotPosition with
                                    // v2RobotSize. As with players, odd sizes are shifted left by
                                    // the integer halving.
                                    enemyMinX = (int)enemiesList[l].v2RobotPosition.X - (int)enemiesList[l].v2RobotSize.X / 2;
                                    enemyMaxX = enemyMinX + (int)enemiesList[l].v2RobotSize.X;
                                    enemyMinY = (int)enemiesList[l].v2RobotPosition.Y - (int)enemiesList[l].v2RobotSize.Y / 2;
                                    enemyMaxY = enemyMinY + (int)enemiesList[l].v2RobotSize.Y;
                                    enemy.Min = new Vector3(enemyMinX, enemyMinY, 0);
                                    enemy.Max = new Vector3(enemyMaxX, enemyMaxY, 0);
                                    if (bullet.Intersects(enemy))
                                    {
                                        bulletsList[i, j, k].blIsBulletExist = false;
                                        // fnDamageEnemy receives the enemy's centre, the shot
                                        // box's corner, the shot's rotation and its owner.
                                        fnDamageEnemy(enemiesList, bulletsList[i, j, k].shBulletDamage, l, (int)enemiesList[l].v2RobotPosition.X, (int)enemiesList[l].v2RobotPosition.Y,
                                            bulletMinX, bulletMinY, 1, bulletsList[i, j, k].fltRotationBullet, i);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.RocketLauncher
                            || bulletsList[i, j, k].btBulletTypeName == (byte)GunsTypeName.MineLauncher)
                        {
                            if (bulletsList[i, j, k].blIsBulletExist)
                            {
                                bulletMinX = (int)bulletsList[i, j, k].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                                bulletMaxX = bulletMinX + (int)v2BulletSize.X;
                                bulletMinY = (int)bulletsList[i, j, k].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                                bulletMaxY = bulletMinY + (int)v2BulletSize.Y;
                                bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                                bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                                for (byte l = 0; l < btEnemiesCount; l++)
                                {
                                    if (!enemiesList[l].blIsExist)
                                        continue;
                                    enemyMinX = (int)enemiesList[l].v2RobotPosition.X - (int)enemiesList[l].v2RobotSize.X / 2;
                                    enemyMaxX = enemyMinX + (int)enemiesList[l].v2RobotSize.X;
                                    enemyMinY = (int)enemiesList[l].v2RobotPosition.Y - (int)enemiesList[l].v2RobotSize.Y / 2;
                                    enemyMaxY = enemyMinY + (int)enemiesList[l].v2RobotSize.Y;
                                    enemy.Min = new Vector3(enemyMinX, enemyMinY, 0);
                                    enemy.Max = new Vector3(enemyMaxX, enemyMaxY, 0);
                                    if (bullet.Intersects(enemy))
                                    {
                                        bulletsList[i, j, k].blIsBulletExist = false;
                                        // Rockets and mines also pass their explosion radius and
                                        // the enemy count, so fnRocketDamageEnemy can reach
                                        // enemies beyond the one that was hit.
                                        fnRocketDamageEnemy(enemiesList, bulletsList[i, j, k].shBulletDamage, bulletsList[i, j, k].btExplRadius, l, (int)enemiesList[l].v2RobotPosition.X, (int)enemiesList[l].v2RobotPosition.Y, bulletMinX, bulletMinY, 1, bulletsList[i, j, k].fltRotationBullet, btEnemiesCount, i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets player machine-gun shots destroy enemy rockets and mines. The loop bounds are
        /// fixed: 4 players, 4 guns, 20 slots, 30 enemies and 2 enemy guns. Both arrays must be at
        /// least that large whatever the level's actual counts are. The player's shot stays alive
        /// after a hit, so one shot can destroy several rockets in the same pass.
        /// </summary>
        public void fnCollisionPlayersBulletsWithEnemiesRockets(PlayerRobot[] playerRobots, EnemiesList[] enemiesList, BulletsList[, ,] playerBullets, BulletsList[, ,] enemiesBullets)
        {
            int bulletMinX = 0, bulletMaxX = 0, bulletMinY = 0, bulletMaxY = 0;
            int rocketMinX = 0, rocketMaxX = 0,
                rocketMinY = 0, rocketMaxY = 0;
            BoundingBox bullet, rocket;
            // Players that do not exist are skipped as a whole, along with all of their shots.
            for (byte i = 0; i < 4; i++)
            {
                if (!playerRobots[i].blIsExist)
                    continue;
                for (byte j = 0; j < 4; j++)
                {
                    for (byte k = 0; k < 20; k++)
                    {
                        if (!playerBullets[i, j, k].blIsBulletExist)
                            continue;
                        if (playerBullets[i, j, k].btBulletTypeName != (byte)GunsTypeName.MachineGun)
                            continue;
                        // Machine-gun shots use a fixed 12 by 12 box here, not v2BulletSize. A
                        // shot at (200, 300) spans 194 to 206 in X.
                        bulletMinX = (int)playerBullets[i, j, k].v2BulletPosition.X - 6;
                        bulletMaxX = bulletMinX + 12;
                        bulletMinY = (int)playerBullets[i, j, k].v2BulletPosition.Y - 6;
                        bulletMaxY = bulletMinY + 12;
                        bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                        bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                        for (byte l = 0; l < 30; l++)
                        {
                            if (!enemiesList[l].blIsExist)
                                continue;
                            for (byte m = 0; m < 2; m++)
                            {
                                for (byte n = 0; n < 20; n++)
                                {
                                    // Only rockets and mines can be shot down, and any other enemy
                                    // shot type is skipped. Enemies that do not exist are skipped
                                    // one level up.
                                    if (enemiesBullets[l, m, n].btBulletTypeName != (byte)GunsTypeName.RocketLauncher
                                        && enemiesBullets[l, m, n].btBulletTypeName != (byte)GunsTypeName.MineLauncher)
                                        continue;
                                    // Rockets use a fixed 10 by 10 box. A rocket at (210, 300)
                                    // spans 205 to 215 in X, which overlaps the 194 to 206 shot
                                    // box, so it is destroyed.
                                    rocketMinX = (int)enemiesBullets[l, m, n].v2BulletPosition.X - 5;
                                    rocketMaxX = rocketMinX + 10;
                                    rocketMinY = (int)enemiesBullets[l, m, n].v2BulletPosition.Y - 5;
                                    rocketMaxY = rocketMinY + 10;
                                    rocket.Min = new Vector3(rocketMinX, rocketMinY, 0);
                                    rocket.Max = new Vector3(rocketMaxX, rocketMaxY, 0);
                                    if (bullet.Intersects(rocket))
                                    {
                                        enemiesBullets[l, m, n].blIsBulletExist = false;
                                        // Only the rocket is removed, followed by a size-70
                                        // explosion effect at its position. No damage is dealt
                                        // here.
                                        explosion.fnSetExplosion((short)enemiesBullets[l, m, n].v2BulletPosition.X, (short)enemiesBullets[l, m, n].v2BulletPosition.Y, 70, false, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like the enemy-rocket check, but lets a player's machine-gun shots destroy other
        /// players' rockets and mines. The same fixed counts and box sizes apply, and all 4 entries
        /// of playerBullets are scanned for both shooter and target.
        /// </summary>
        public void fnCollisionPlayersBulletsWithPlayersRockets(PlayerRobot[] playerRobots, BulletsList[, ,] playerBullets)
        {
            int bulletMinX = 0, bulletMaxX = 0, bulletMinY = 0, bulletMaxY = 0;
            int rocketMinX = 0, rocketMaxX = 0,
                rocketMinY = 0, rocketMaxY = 0;
            BoundingBox bullet, rocket;
            for (byte i = 0; i < 4; i++)
            {
                if (!playerRobots[i].blIsExist)
                    continue;
                for (byte j = 0; j < 4; j++)
                {
                    for (byte k = 0; k < 20; k++)
                    {
                        if (!playerBullets[i, j, k].blIsBulletExist)
                            continue;
                        if (playerBullets[i, j, k].btBulletTypeName != (byte)GunsTypeName.MachineGun)
                            continue;
                        bulletMinX = (int)playerBullets[i, j, k].v2BulletPosition.X - 6;
                        bulletMaxX = bulletMinX + 12;
                        bulletMinY = (int)playerBullets[i, j, k].v2BulletPosition.Y - 6;
                        bulletMaxY = bulletMinY + 12;
                        bullet.Min = new Vector3(bulletMinX, bulletMinY, 0);
                        bullet.Max = new Vector3(bulletMaxX, bulletMaxY, 0);
                        for (byte l = 0; l < 4; l++)
                        {
                            // The i == l skip means a player cannot shoot down their own rockets
                            // or mines.
                            if (!playerRobots[l].blIsExist || i == l)
                                continue;
                            for (byte m = 0; m < 4; m++)
                            {
                                for (byte n = 0; n < 20; n++)
                                {
                                    if (playerBullets[l, m, n].btBulletTypeName != (byte)GunsTypeName.RocketLauncher
                                        && playerBullets[l, m, n].btBulletTypeName != (byte)GunsTypeName.MineLauncher)
                                        continue;
                                    rocketMinX = (int)playerBullets[l, m, n].v2BulletPosition.X - 5;
                                    rocketMaxX = rocketMinX + 10;
                                    rocketMinY = (int)playerBullets[l, m, n].v2BulletPosition.Y - 5;
                                    rocketMaxY = rocketMinY + 10;
                                    rocket.Min = new Vector3(rocketMinX, rocketMinY, 0);
                                    rocket.Max = new Vector3(rocketMaxX, rocketMaxY, 0);
                                    if (bullet.Intersects(rocket))
                                    {
                                        playerBullets[l, m, n].blIsBulletExist = false;
                                        explosion.fnSetExplosion((short)playerBullets[l, m, n].v2BulletPosition.X, (short)playerBullets[l, m, n].v2BulletPosition.Y, 70, false, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Bounces scrap pieces off the solid objects on the current level picture. There are 300
        /// by 3 scrap slots, each with a 10 by 10 box. Shop and lift objects never stop scrap. An
        /// object with btColT == 1 uses a rectangle. Otherwise an object with a non-zero shColR
        /// uses a circle. Any other object is ignored.
        /// </summary>
        public void fnCollisionScrapWithObjects()
        {
            int scrapMinX = 0, scrapMaxX = 0, scrapMinY = 0, scrapMaxY = 0;
            int objectMinX = 0, objectMaxX = 0,
                objectMinY = 0, objectMaxY = 0;
            int radius = 0;
            BoundingBox scrap, wallRect;
            BoundingSphere wallSphere;
            for (short i = 0; i < 300; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (!explosion.scrapList[i, j].IsExist)
                        continue;
                    scrapMinX = (int)explosion.scrapList[i, j].x - 5;
                    scrapMaxX = scrapMinX + 10;
                    scrapMinY = (int)explosion.scrapList[i, j].y - 5;
                    scrapMaxY = scrapMinY + 10;
                    scrap.Min = new Vector3(scrapMinX, scrapMinY, 0);
                    scrap.Max = new Vector3(scrapMaxX, scrapMaxY, 0);
                    // btObjectsCount for the current picture bounds the scan, so objectsList must
                    // hold at least that many entries for that picture.
                    for (int k = 0; k < btObjectsCount[btCurrentLevelPictueNumber]; k++)
                    {
                        if (!objectsList[btCurrentLevelPictueNumber, k].blIsExist)
                            continue;
                        if (objectsList[btCurrentLevelPictueNumber, k].btObjectType == (byte)ObjectType.shop
                            || objectsList[btCurrentLevelPictueNumber, k].btObjectType == (byte)ObjectType.lift)
                            continue;
                        if (objectsList[btCurrentLevelPictueNumber, k].btColT == 1)
                        {
                            objectMinX = 0;
                            objectMaxX = 0;
                            objectMinY = 0;
                            objectMaxY = 0;
                            // The rectangle is centred on the Object entry's Width and Height,
                            // then moved 9 units up and left. For x = 100, Width 60 and shColR 0,
                            // the minimum is 100 + 30 - 9 = 121.
                            objectMinX = objectsList[btCurrentLevelPictueNumber, k].x + (Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width
                                    - objectsList[btCurrentLevelPictueNumber, k].shColR * 2) / 2 - 9;
                            objectMinY = objectsList[btCurrentLevelPictueNumber, k].y + (Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height
                                - objectsList[btCurrentLevelPictueNumber, k].shColR * 2) / 2 - 9;
                            wallRect.Min = new Vector3(objectMinX, objectMinY, 0);
                            // With shColR 0, the box is as wide as the full Width: 121 to 181 in
                            // the example above. With shColR 20, the minimum is 100 + 10 - 9 = 101
                            // and the maximum is 101 + 40 + 4 = 145. A negative shColR sets
                            // neither branch, so Max stays at the zero set just above.
                            if (objectsList[btCurrentLevelPictueNumber, k].shColR == 0)
                            {
                                objectMaxX = objectMinX + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width;
                                objectMaxY = objectMinY + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height;
                            }
                            if (objectsList[btCurrentLevelPictueNumber, k].shColR > 0)
                            {
                                objectMaxX = objectMinX + objectsList[btCurrentLevelPictueNumber, k].shColR * 2
                                    + 4;
                                objectMaxY = objectMinY + objectsList[btCurrentLevelPictueNumber, k].shColR * 2 + 4;
                            }
                            wallRect.Max = new Vector3(objectMaxX, objectMaxY, 0);
                            // The bounce tests the scrap's top-left corner, not its centre. A
                            // corner that lies strictly inside the object's X span flips the
                            // vertical speed. One inside the Y span flips the horizontal speed.
                            // Both can flip in the same frame.
                            if (scrap.Intersects(wallRect))
                            {
                                if (scrapMinX > objectMinX && scrapMinX < objectMaxX)
                                {
                                    explosion.scrapList[i, j].dy = -explosion.scrapList[i, j].dy;
                                }
                                if (scrapMinY > objectMinY && scrapMinY < objectMaxY)
                                {
                                    explosion.scrapList[i, j].dx = -explosion.scrapList[i, j].dx;
                                }
                            }
                        }
                        else if (objectsList[btCurrentLevelPictueNumber, k].shColR != 0)
                        {
                            objectMinX = 0;
                            objectMinY = 0;
                            radius = 0;
                            // The circle centre is the middle of the Object entry minus 5 on each
                            // axis. For x = 100 and Width 60, that gives X = 125.
                            objectMinX = objectsList[btCurrentLevelPictueNumber, k].x + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width / 2 - 5;
                            objectMinY = objectsList[btCurrentLevelPictueNumber, k].y + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height / 2 - 5;
                            radius = objectsList[btCurrentLevelPictueNumber, k].shColR;
                            // The sphere's radius is shColR - 3, so shColR 20 gives 17. The bounce
                            // spans below use the full shColR, so X runs from 105 to 145.
                            wallSphere = new BoundingSphere(new Vector3(objectMinX, objectMinY, 0),objectsList[btCurrentLevelPictueNumber, k].shColR - 3);
                            if (scrap.Intersects(wallSphere))
                            {
                                if (scrapMinX > objectMinX - radius && scrapMinX < objectMinX + radius)
                                {
                                    explosion.scrapList[i, j].dy = -explosion.scrapList[i, j].dy;
                                }
                                if (scrapMinY > objectMinY - radius && scrapMinY < objectMinY + radius)
                                {
                                    explosion.scrapList[i, j].dx = -explosion.scrapList[i, j].dx;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reflects every live scrap piece off the arena edges. Horizontal speed flips when X is
        /// below 50 or above 1230. Vertical speed flips when Y is below 40 or above 690. The
        /// position itself is not changed.
        /// </summary>
        public void fnCollisionScrapWalls()
        {
            for (short i = 0; i < 300; i++)
            {
                for (byte j = 0; j < 3; j++)
                {
                    if (!explosion.scrapList[i, j].IsExist)
                        continue;
                    if (explosion.scrapList[i, j].x < 50 || explosion.scrapList[i, j].x > 1230)
                    {
                        explosion.scrapList[i, j].dx = -explosion.scrapList[i, j].dx;
                    }
                    if (explosion.scrapList[i, j].y < 40 || explosion.scrapList[i, j].y > 690)
                    {
                        explosion.scrapList[i, j].dy = -explosion.scrapList[i, j].dy;
                    }
                }
            }
        }
        /// <summary>
        /// Checks one player against the 100 loot slots. It returns true for the first overlapping
        /// live item in index order, and writes that item's index and type into the ref parameters.
        /// On a hit it plays the pickup sound. It does not clear the item's flag, so removing the
        /// item is left to the caller. With no hit, it returns false and the ref values stay as
        /// they were.
        /// </summary>
        public bool blfnCollisionLootWithPlayer(PlayerRobot[] playerRobots, byte btPlayerNumber, ref byte btLootNumber, ref byte btLootType)
        {
            int playerMinX = 0, playerMaxX = 0, playerMinY = 0, playerMaxY = 0;
            int lootMinX = 0, lootMaxX = 0, lootMinY = 0, lootMaxY = 0;
            BoundingBox player, loot;
            playerMinX = (int)playerRobots[btPlayerNumber].v2PlayerPosition.X - (int)playerRobots[btPlayerNumber].v2PlayerSize.X / 2;
            playerMaxX = playerMinX + (int)playerRobots[btPlayerNumber].v2PlayerSize.X;
            playerMinY = (int)playerRobots[btPlayerNumber].v2PlayerPosition.Y - (int)playerRobots[btPlayerNumber].v2PlayerSize.Y / 2;
            playerMaxY = playerMinY + (int)playerRobots[btPlayerNumber].v2PlayerSize.Y;
            player.Min = new Vector3(playerMinX, playerMinY, 0);
            player.Max = new Vector3(playerMaxX, playerMaxY, 0);
            for (byte i = 0; i < 100; i++)
            {
                if (!lootList[i].blIsExist)
                    continue;
                // hp loot uses a 24 by 24 box and up loot uses a 12 by 12 box, both centred on the
                // item's x and y.
                if (lootList[i].btType == (byte)LootType.hp)
                {
                    lootMinX = lootList[i].x - 12;
                    lootMaxX = lootMinX + 24;
                    lootMinY = lootList[i].y - 12;
                    lootMaxY = lootMinY + 24;
                }
                if (lootList[i].btType == (byte)LootType.up)
                {
                    lootMinX = lootList[i].x - 6;
                    lootMaxX = lootMinX + 12;
                    lootMinY = lootList[i].y - 6;
                    lootMaxY = lootMinY + 12;
                }
                loot.Min = new Vector3(lootMinX, lootMinY, 0);
                loot.Max = new Vector3(lootMaxX, lootMaxY, 0);
                if (player.Intersects(loot))
                {
                    btLootNumber = i;
                    btLootType = lootList[i].btType;
                    Sound.fnSendCommandToSoundsType1((byte)Sounds1Types.ItemTake, 1);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Mines are not checked at all on duel levels, where the robots start on the survival map's mines.
        /// </summary>
        public void fnCollisionPlayersWithMines(PlayerRobot[] playerRobots, byte btPlayerRobotNumber)
        {
            if (btLevelType == (byte)LevelType.Duel)
                return;
            // For every other level type, the check is handed to the mines object with the same
            // player array and index.
            mines.fnCollisionPlayerWithMines(playerRobots, btPlayerRobotNumber);
        }
        /// <summary>
        /// Applies one shot's damage to a level object, but only when its armor value is 0. An
        /// armoured object just shows an impact at the shot point. A damaged object loses HP and
        /// starts a 50-long strike state. When HP reaches 0 or below, the object is removed and
        /// scrap and an explosion appear 25 units right and down from x, y. A player shooter is
        /// then credited through fnUpdatePlayerStatus, and a 1-in-5 roll may drop loot.
        /// </summary>
        void fnDamageObject(short shBulletsDamage, int intObjectNumber, int x, int y, int bx, int by, float fltRotation, PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btPlayersCount, byte btPlayerNumber, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].btArmor == 0)
            {
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP -= shBulletsDamage;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsObjectStriked = true;
                objectsList[btCurrentLevelPictueNumber, intObjectNumber].intObjectStrikeLength = 50;
                explosion.fnSetImpact((short)bx, (short)by, fltRotation);
                if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].shHP <= 0)
                {
                    objectsList[btCurrentLevelPictueNumber, intObjectNumber].blIsExist = false;
                    explosion.fnSetScrap(x + 25, y + 25);
                    if (blIsPlayerShooting)
                        fnUpdatePlayerStatus(null, 0, btPlayerNumber, false);
                    // When strOnDead is not empty, the object uses the explosion variant whose
                    // last argument is 0 and plays the ExplosionS sound. Otherwise it uses variant
                    // 1 with the ExplosionB sound.
                    if (objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead != "")
                    {
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 0);
                        // The command format is "mass_dmg,<damage>,<radius>". For example,
                        // "mass_dmg,40,80" deals 40 damage within radius 80. A missing field
                        // throws IndexOutOfRangeException, and a non-numeric value throws
                        // FormatException. A damage value outside the short range, or a radius
                        // above 255, throws OverflowException.
                        if(objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.StartsWith("mass_dmg,", StringComparison.Ordinal))
                        {
                            string[] strCommand = new string[3];
                            byte btRadius = 0;
                            short shDamage = 0;
                            // Split returns a new array, so the three-element array allocated
                            // above is discarded.
                            strCommand = objectsList[btCurrentLevelPictueNumber, intObjectNumber].strOnDead.Split(',');
                            shDamage = short.Parse(strCommand[1]);
                            btRadius = byte.Parse(strCommand[2]);
                            // The final true tells fnMassDamage that this blast comes from an
                            // object rather than a shot.
                            fnMassDamage(x + 25, y + 25, btRadius, shDamage, playerRobots, enemiesList, btPlayersCount, btPlayerNumber, btEnemiesCount, blIsPlayerShooting, true);
                        }
                        Sound.fnSendCommandToSoundsType1((byte)Sounds1Types.ExplosionS, 1);
                    }
                    else
                    {
                        explosion.fnSetExplosion((short)(x + 25), (short)(y + 25), 100, true, 1);
                        Sound.fnSendCommandToSoundsType1((byte)Sounds1Types.ExplosionB, 1);
                    }
                    // Next(5) returns a value from 0 to 4, so a drop happens one time in five. The
                    // loot type is Next(2), which is 0 or 1. The object number is cast to byte, so
                    // numbers above 255 wrap around.
                    Random rand = new Random();
                    if (rand.Next(5) == 4)
                        fnAddLoot((byte)intObjectNumber, (byte)rand.Next(2), (short)x, (short)y);
                }
            }
            else
            {
                // Armoured objects keep their HP and flags. Only the impact effect is shown.
                explosion.fnSetImpact((short)bx, (short)by, fltRotation);
            }
        }
    }
}
