/*
 * Detects overlaps between the actors in the current level and applies what follows from them.
 * Every test builds axis-aligned BoundingBox values from centre positions and sizes, with Z fixed
 * at 0, so only X and Y decide contact. The enemy-versus-player and enemy-versus-enemy checks
 * handle one enemy per call and report through the return value and ref outputs. The bullet check
 * walks one shooter's bullets against the shared objectsList of the current level picture and
 * passes hits to fnDamageObject, fnRocketDamageObject or fnMassDamage. A bullet hit removes that
 * bullet and ends the scan at once, so a caller learns about at most one hit per call.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Legioner
{
    public partial class Level
    {
        /// <summary>
        /// Tests the enemy at btEnemiesNumber against each existing player among the first
        /// btPlayersCount entries. For a type with btScin 7 or 9, the first overlapping player
        /// makes the enemy stop existing and may set off area damage and an explosion, yet the
        /// method still returns false. For any other type the first overlap returns true and
        /// changes nothing. An enemy whose blIsExist is false yields false without any test.
        /// </summary>
        public bool blfnCollisionEnemyWithPlayers(PlayerRobot[] playerRobots, EnemiesList[] enemiesList, EnemiesInfo[] enemiesInfo,
            byte btPlayersCount, byte btEnemiesNumber, byte btEnemiesCount)
        {
            // Both branches depend on this flag, so an enemy removed earlier in the same frame is
            // ignored.
            if (enemiesList[btEnemiesNumber].blIsExist)
            {
                int intTempPosition = 0;
                int intTempPosition1 = 0;
                int intTempPositionEnd = 0;
                int intTempPositionEnd1 = 0;
                // tempBox holds the enemy's box and tempBox1 is rebuilt for each player in turn.
                BoundingBox tempBox, tempBox1;

                // The enemy's type is looked up through btType in enemiesInfo, and btScin 7 or 9
                // selects the self-removing branch.
                if (enemiesInfo[(int)enemiesList[btEnemiesNumber].btType].btScin == 7 || enemiesInfo[(int)enemiesList[btEnemiesNumber].btType].btScin == 9)
                {
                    // The enemy box is built from its centre. For a centre X of 100 and width 30,
                    // the left edge is (int)(100 - 15) = 85 and the right edge is 85 + 30 = 115,
                    // and Y is built the same way. Halving happens in float before truncation.
                    intTempPosition = (int)(enemiesList[btEnemiesNumber].v2RobotPosition.X - enemiesList[btEnemiesNumber].v2RobotSize.X / 2.0f);
                    intTempPositionEnd = intTempPosition + (int)enemiesList[btEnemiesNumber].v2RobotSize.X;
                    intTempPosition1 = (int)(enemiesList[btEnemiesNumber].v2RobotPosition.Y - enemiesList[btEnemiesNumber].v2RobotSize.Y / 2.0f);
                    intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[btEnemiesNumber].v2RobotSize.Y;
                    tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                    tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                    // Players are scanned in index order, so when several overlap, only the first
                    // one triggers the effect.
                    for (byte j = 0; j < btPlayersCount; j++)
                    {
                        if (playerRobots[j].blIsExist)
                        {
                            // The four shared temporaries are overwritten for each player, which
                            // leaves the enemy box already stored in tempBox untouched.
                            intTempPosition = (int)(playerRobots[j].v2PlayerPosition.X - playerRobots[j].v2PlayerSize.X / 2.0f);
                            intTempPositionEnd = intTempPosition + (int)playerRobots[j].v2PlayerSize.X;
                            intTempPosition1 = (int)(playerRobots[j].v2PlayerPosition.Y - playerRobots[j].v2PlayerSize.Y / 2.0f);
                            intTempPositionEnd1 = intTempPosition1 + (int)playerRobots[j].v2PlayerSize.Y;
                            tempBox1.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox1.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            if (tempBox.Intersects(tempBox1))
                            {
                                // blIsExist is cleared first, so later calls for this enemy return
                                // false straight away.
                                enemiesList[btEnemiesNumber].blIsExist = false;
                                // Area damage and the explosion only follow when the type's
                                // btOnDeadDamage is positive. Otherwise the enemy simply
                                // disappears.
                                if (enemiesInfo[(int)enemiesList[btEnemiesNumber].btType].btOnDeadDamage > 0)
                                {
                                    // The damage is centred on the enemy's truncated position,
                                    // uses the type's btOnDeadRadius and btOnDeadDamage, and is
                                    // passed the player array and the first btEnemiesCount
                                    // enemies.
                                    fnMassDamage((int)enemiesList[btEnemiesNumber].v2RobotPosition.X, (int)enemiesList[btEnemiesNumber].v2RobotPosition.Y,
                                        enemiesInfo[(int)enemiesList[btEnemiesNumber].btType].btOnDeadRadius,
                                        enemiesInfo[(int)enemiesList[btEnemiesNumber].btType].btOnDeadDamage,
                                        playerRobots, enemiesList, btPlayersCount, 0, btEnemiesCount, false, false);
                                    // Requests an explosion effect at the enemy's position, cast
                                    // to short.
                                    explosion.fnSetExplosion((short)enemiesList[btEnemiesNumber].v2RobotPosition.X, (short)enemiesList[btEnemiesNumber].v2RobotPosition.Y, 100, false, 1);
                                }
                                // Stops after the first contact, so the method falls through to
                                // return false.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The box is built the same way as in the branch above, but here a contact is
                    // only reported and nothing is acted on.
                    intTempPosition = (int)(enemiesList[btEnemiesNumber].v2RobotPosition.X - enemiesList[btEnemiesNumber].v2RobotSize.X / 2.0f);
                    intTempPositionEnd = intTempPosition + (int)enemiesList[btEnemiesNumber].v2RobotSize.X;
                    intTempPosition1 = (int)(enemiesList[btEnemiesNumber].v2RobotPosition.Y - enemiesList[btEnemiesNumber].v2RobotSize.Y / 2.0f);
                    intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[btEnemiesNumber].v2RobotSize.Y;
                    tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                    tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                    for (byte j = 0; j < btPlayersCount; j++)
                    {
                        if (playerRobots[j].blIsExist)
                        {
                            intTempPosition = (int)(playerRobots[j].v2PlayerPosition.X - playerRobots[j].v2PlayerSize.X / 2.0f);
                            intTempPositionEnd = intTempPosition + (int)playerRobots[j].v2PlayerSize.X;
                            intTempPosition1 = (int)(playerRobots[j].v2PlayerPosition.Y - playerRobots[j].v2PlayerSize.Y / 2.0f);
                            intTempPositionEnd1 = intTempPosition1 + (int)playerRobots[j].v2PlayerSize.Y;
                            tempBox1.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox1.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            if (tempBox.Intersects(tempBox1))
                            {
                                // Returns on the first overlapping player, so callers cannot tell
                                // which player was touched.
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when the enemy does not exist, when no player overlaps, or after the btScin
            // 7 or 9 branch has handled a contact.
            return false;
        }
        /// <summary>
        /// Checks whether the enemy at btEnemyNumber overlaps any other existing enemy among the
        /// first btEnemiesCount, and classifies the first such contact using both enemies' previous
        /// positions. If their boxes at v2RobotPositionPrev also overlap, blIsDeadCollision is set
        /// and btSecondEnemyNumber receives the larger of the two indices. Otherwise the flag is
        /// cleared and the index is set to 255. The ref outputs are written only when the method
        /// returns true.
        /// </summary>
        public bool blfnCollisionEnemyWithOtherEnemies(EnemiesList[] enemiesList, byte btEnemyNumber, byte btEnemiesCount, ref bool blIsDeadCollision, ref byte btSecondEnemyNumber)
        {
            // Current box of the enemy under test, built from its centre and size as in the player
            // check.
            int intTempPosition = (int)(enemiesList[btEnemyNumber].v2RobotPosition.X - enemiesList[btEnemyNumber].v2RobotSize.X / 2.0f);
            int intTempPositionEnd = intTempPosition + (int)enemiesList[btEnemyNumber].v2RobotSize.X;
            int intTempPosition1 = (int)(enemiesList[btEnemyNumber].v2RobotPosition.Y - enemiesList[btEnemyNumber].v2RobotSize.Y / 2.0f);
            int intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[btEnemyNumber].v2RobotSize.Y;
            BoundingBox tempBox, tempBox1;

            tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
            tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
            // j runs over the same array as the tested enemy.
            for (byte j = 0; j < btEnemiesCount; j++)
            {
                // Skipping the tested enemy's own index keeps it from colliding with itself.
                if (j != btEnemyNumber)
                {
                    if (enemiesList[j].blIsExist)
                    {
                        intTempPosition = (int)(enemiesList[j].v2RobotPosition.X - enemiesList[j].v2RobotSize.X / 2.0f);
                        intTempPositionEnd = intTempPosition + (int)enemiesList[j].v2RobotSize.X;
                        intTempPosition1 = (int)(enemiesList[j].v2RobotPosition.Y - enemiesList[j].v2RobotSize.Y / 2.0f);
                        intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[j].v2RobotSize.Y;
                        tempBox1.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                        tempBox1.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                        // Only the first overlapping enemy in index order is classified, because
                        // the method returns from inside this block.
                        if (tempBox1.Intersects(tempBox))
                        {
                            // Both boxes are rebuilt from the previous positions but keep the
                            // current sizes. This overwrites tempBox and tempBox1, which is fine
                            // because the loop never continues after this point.
                            intTempPosition = (int)(enemiesList[btEnemyNumber].v2RobotPositionPrev.X - enemiesList[btEnemyNumber].v2RobotSize.X / 2.0f);
                            intTempPositionEnd = intTempPosition + (int)enemiesList[btEnemyNumber].v2RobotSize.X;
                            intTempPosition1 = (int)(enemiesList[btEnemyNumber].v2RobotPositionPrev.Y - enemiesList[btEnemyNumber].v2RobotSize.Y / 2.0f);
                            intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[btEnemyNumber].v2RobotSize.Y;
                            tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            intTempPosition = (int)(enemiesList[j].v2RobotPositionPrev.X - enemiesList[j].v2RobotSize.X / 2.0f);
                            intTempPositionEnd = intTempPosition + (int)enemiesList[j].v2RobotSize.X;
                            intTempPosition1 = (int)(enemiesList[j].v2RobotPositionPrev.Y - enemiesList[j].v2RobotSize.Y / 2.0f);
                            intTempPositionEnd1 = intTempPosition1 + (int)enemiesList[j].v2RobotSize.Y;
                            tempBox1.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox1.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            // True here means the two enemies already overlapped at their previous
                            // positions, not just after the latest movement.
                            if (tempBox1.Intersects(tempBox))
                            {
                                blIsDeadCollision = true;
                                // Example: testing enemy 3 against enemy 7 stores 7, and testing
                                // enemy 7 against enemy 3 also stores 7, so both sides of a pair
                                // report the same index.
                                if (btEnemyNumber < j)
                                {
                                    btSecondEnemyNumber = j;
                                }
                                else
                                {
                                    btSecondEnemyNumber = btEnemyNumber;
                                }
                            }
                            else
                            {
                                blIsDeadCollision = false;
                                // 255 is the index written whenever the contact is not a dead
                                // collision.
                                btSecondEnemyNumber = 255;
                            }
                            // True means a current overlap exists, whichever way the
                            // previous-position test went.
                            return true;
                        }
                    }
                }
            }
            // No other existing enemy overlaps, so the ref arguments keep whatever the caller
            // passed in.
            return false;
        }
        /// <summary>
        /// Scans each bullet of shooter btPlayerRobotNumber, in gun slots 0 to intGunsCount - 1
        /// with 20 bullet slots each, against the objects of the current level picture. All bullets
        /// share the single v2BulletSize passed in. MachineGun bullets damage the first object they
        /// touch through fnDamageObject. BFG, MineLauncher and RocketLauncher bullets may first
        /// detonate near their end point, and otherwise use fnRocketDamageObject on contact. On the
        /// first contact the bullet is removed, objectType receives the object's btObjectType and
        /// the method returns true.
        /// </summary>
        public bool blfnCollisionBulletsWithObjects(BulletsList[,,] bulletsList,
            Vector2 v2BulletSize, byte btPlayerRobotNumber, int intGunsCount, PlayerRobot[] playerRobots, EnemiesList[] enemiesList,
            byte btPlayersCount, byte btEnemiesCount, bool blIsPlayerShooting, ref int objectType)
        {
            int intTempPosition = 0;
            int intTempPositionEnd = 0;
            int intTempPosition1 = 0;
            int intTempPositionEnd1 = 0;
            int intTempPosition2 = 0;
            int intTempPositionEnd2 = 0;
            int intTempPosition3 = 0;
            int intTempPositionEnd3 = 0;
            BoundingBox tempBox, tempBox1;
            // Used only for round hitboxes, where it is tested against the bullet box.
            BoundingSphere tempSphere1;

            // The first index of bulletsList is the shooter, so only the bullets owned by
            // btPlayerRobotNumber are examined.
            for (int i = 0; i < intGunsCount; i++)
            {
                // The 20 bullet slots per gun are fixed here, so the third dimension of
                // bulletsList must hold at least 20 entries.
                for (int j = 0; j < 20; j++)
                {
                    if (bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist)
                    {
                        #region regular bullets
                        // Bullet types other than MachineGun, BFG, MineLauncher and RocketLauncher
                        // skip both collision blocks and only get the bounds checks at the end.
                        if (bulletsList[btPlayerRobotNumber, i, j].btBulletTypeName == (byte)GunsTypeName.MachineGun)
                        {
                            // The bullet box is built from its centre with integer halving. A
                            // bullet at X 100.7 with width 6 spans 100 - 3 = 97 to 103.
                            intTempPosition = (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                            intTempPositionEnd = intTempPosition + (int)v2BulletSize.X;
                            intTempPosition1 = (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                            intTempPositionEnd1 = intTempPosition1 + (int)v2BulletSize.Y;
                            tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            // Visits object slots 0 to 79 of the current picture, and empty slots
                            // are skipped through blIsExist.
                            for (int k = 0; k < 80; k++)
                            {
                                if (objectsList[btCurrentLevelPictueNumber, k].blIsExist)
                                {
                                    // Shops, lifts, keys, loot and traps never stop or absorb
                                    // these bullets.
                                    if (objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.shop &&
                                        objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.lift &&
                                        objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.key &&
                                        objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.loot &&
                                        objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.trap)
                                    {
                                        // btColT picks the hitbox shape, and shColR sets both the
                                        // rectangle size and the circle radius.
                                        if (objectsList[btCurrentLevelPictueNumber, k].btColT == 1) //rectangle hitbox
                                        {
                                            intTempPosition2 = 0;
                                            intTempPositionEnd2 = 0;
                                            intTempPosition3 = 0;
                                            intTempPositionEnd3 = 0;
                                            // The rectangle origin is shifted inward by (50 -
                                            // shColR) / 2 - 8 using integer division. With shColR
                                            // 20 that is 15 - 8 = 7, and with shColR 0 it is 25 -
                                            // 8 = 17.
                                            intTempPosition2 = objectsList[btCurrentLevelPictueNumber, k].x + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                            intTempPosition3 = objectsList[btCurrentLevelPictueNumber, k].y + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                            tempBox1.Min = new Vector3(intTempPosition2, intTempPosition3, 0f);
                                            // With no collision radius, the rectangle takes the
                                            // Width and Height of the Object entry selected by the
                                            // object's btType.
                                            if (objectsList[btCurrentLevelPictueNumber, k].shColR == 0)
                                            {
                                                intTempPositionEnd2 = intTempPosition2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width;
                                                intTempPositionEnd3 = intTempPosition3 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height;
                                            }
                                            if (objectsList[btCurrentLevelPictueNumber, k].shColR > 0)
                                            {
                                                // With a radius, the rectangle is a square with side
                                                // 2 * shColR + 4. For shColR 20 and an object at x
                                                // 100, it covers 107 to 151.
                                                intTempPositionEnd2 = intTempPosition2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2 + 4;
                                                intTempPositionEnd3 = intTempPosition3 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2 + 4;
                                            }
                                            tempBox1.Max = new Vector3(intTempPositionEnd2, intTempPositionEnd3, 0f);
                                            if (tempBox.Intersects(tempBox1))
                                            {
                                                // objectType is written only on a hit, which lets
                                                // the caller react to what was struck.
                                                objectType = objectsList[btCurrentLevelPictueNumber, k].btObjectType;
                                                // The bullet is removed before damage is applied,
                                                // and the return below stops the scan, so the
                                                // remaining bullets wait for a later call.
                                                bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                                                // Passes the object's slot k, the hitbox origin, the
                                                // bullet box corner, the bullet's rotation, and the
                                                // actor arrays and counts.
                                                fnDamageObject(bulletsList[btPlayerRobotNumber, i, j].shBulletDamage, k,
                                                    intTempPosition2, intTempPosition3, intTempPosition, intTempPosition1,
                                                    bulletsList[btPlayerRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList,
                                                    btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                return true;
                                            }
                                        }
                                        else if (objectsList[btCurrentLevelPictueNumber, k].shColR != 0) //round hitbox
                                        {
                                            intTempPosition2 = 0;
                                            intTempPosition3 = 0;
                                            // Round hitboxes are centred at x + 25, y + 25 with
                                            // radius shColR - 3. For an object at (100, 60) with
                                            // shColR 20, the circle has centre (125, 85) and
                                            // radius 17.
                                            intTempPosition2 = objectsList[btCurrentLevelPictueNumber, k].x + 25;
                                            intTempPosition3 = objectsList[btCurrentLevelPictueNumber, k].y + 25;
                                            tempSphere1 = new BoundingSphere(new Vector3(intTempPosition2, intTempPosition3, 0f),
                                                objectsList[btCurrentLevelPictueNumber, k].shColR - 3);
                                            // This is a box-versus-sphere test, so any part of the
                                            // bullet box inside the circle counts.
                                            if (tempBox.Intersects(tempSphere1))
                                            {
                                                objectType = objectsList[btCurrentLevelPictueNumber, k].btObjectType;
                                                bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                                                // Subtracting 25 again passes the object's own x and
                                                // y as the hit origin.
                                                fnDamageObject(bulletsList[btPlayerRobotNumber, i, j].shBulletDamage, k,
                                                    intTempPosition2 - 25, intTempPosition3 - 25, intTempPosition, intTempPosition1,
                                                    bulletsList[btPlayerRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList,
                                                    btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region exploding bullets
                        else if (bulletsList[btPlayerRobotNumber, i, j].btBulletTypeName == (byte)GunsTypeName.BFG ||//rocket logic, armor piercing damage
                            bulletsList[btPlayerRobotNumber, i, j].btBulletTypeName == (byte)GunsTypeName.MineLauncher ||
                            bulletsList[btPlayerRobotNumber, i, j].btBulletTypeName == (byte)GunsTypeName.RocketLauncher)
                        {
                            #region detonating bullets
                            // A nonzero end X marks a bullet with a stored detonation point.
                            // Zeroing both end coordinates on detonation clears that mark.
                            if ((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.X != 0) //rocket logic, detonating
                            {
                                // The detonation window is strictly under 5 units on each axis
                                // after truncation. For an end point of (300, 200), X must be 296
                                // to 304 and Y must be 196 to 204.
                                if (((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X < (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.X + 5) &&
                                    ((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X > (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.X - 5) &&
                                   ((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y < (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.Y + 5) &&
                               ((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y > (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.Y - 5))
                                {
                                    // The bullet is removed and its end point cleared before the
                                    // area damage is applied.
                                    bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                                    bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.X = 0f;
                                    bulletsList[btPlayerRobotNumber, i, j].v2BulletPositionEnd.Y = 0f;
                                    // Area damage uses the bullet's own btExplRadius and
                                    // shBulletDamage at its truncated position, and passes the
                                    // shooter index and blIsPlayerShooting through.
                                    fnMassDamage((int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y,
                                    bulletsList[btPlayerRobotNumber, i, j].btExplRadius, bulletsList[btPlayerRobotNumber, i, j].shBulletDamage,
                                    playerRobots, enemiesList, btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting, false);
                                    // Requests an explosion effect at the detonation point.
                                    explosion.fnSetExplosion((short)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X,
                                        (short)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y, 50, true, 1);
                                }
                            }
                            #endregion
                            // The bullet box is built exactly as for machine-gun rounds.
                            intTempPosition = (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X - (int)v2BulletSize.X / 2;
                            intTempPositionEnd = intTempPosition + (int)v2BulletSize.X;
                            intTempPosition1 = (int)bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y - (int)v2BulletSize.Y / 2;
                            intTempPositionEnd1 = intTempPosition1 + (int)v2BulletSize.Y;
                            tempBox.Min = new Vector3(intTempPosition, intTempPosition1, 0f);
                            tempBox.Max = new Vector3(intTempPositionEnd, intTempPositionEnd1, 0f);
                            // This loop stops at btObjectsCount for the current picture.
                            for (int k = 0; k < btObjectsCount[btCurrentLevelPictueNumber]; k++)
                            {
                                if (objectsList[btCurrentLevelPictueNumber, k].blIsExist)
                                {
                                    if (objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.shop &&
                                    objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.lift &&
                                    objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.key &&
                                    objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.loot &&
                                    objectsList[btCurrentLevelPictueNumber, k].btObjectType != (byte)ObjectType.trap)
                                    {
                                        // Mortar (MineLauncher) rounds only collide with objects whose
                                        // btArmor is 1. Other rocket types collide with every
                                        // object that is not excluded above.
                                        if (objectsList[btCurrentLevelPictueNumber, k].btArmor == 1 || bulletsList[btPlayerRobotNumber, i, j].btBulletTypeName != (byte)GunsTypeName.MineLauncher)
                                        {
                                            // Rectangle and round hitboxes are sized exactly as in
                                            // the machine-gun block above.
                                            if (objectsList[btCurrentLevelPictueNumber, k].btColT == 1) //rectangle hitbox
                                            {
                                                intTempPosition2 = 0;
                                                intTempPositionEnd2 = 0;
                                                intTempPosition3 = 0;
                                                intTempPositionEnd3 = 0;
                                                intTempPosition2 = objectsList[btCurrentLevelPictueNumber, k].x + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                                intTempPosition3 = objectsList[btCurrentLevelPictueNumber, k].y + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                                tempBox1.Min = new Vector3(intTempPosition2, intTempPosition3, 0f);
                                                if (objectsList[btCurrentLevelPictueNumber, k].shColR == 0)
                                                {
                                                    intTempPositionEnd2 = intTempPosition2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width;
                                                    intTempPositionEnd3 = intTempPosition3 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height;
                                                }
                                                if (objectsList[btCurrentLevelPictueNumber, k].shColR > 0)
                                                {
                                                    intTempPositionEnd2 = intTempPosition2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2 + 4;
                                                    intTempPositionEnd3 = intTempPosition3 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2 + 4;
                                                }
                                                tempBox1.Max = new Vector3(intTempPositionEnd2, intTempPositionEnd3, 0f);
                                                if (tempBox.Intersects(tempBox1))
                                                {
                                                    objectType = objectsList[btCurrentLevelPictueNumber, k].btObjectType;
                                                    bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                                                    // Unlike fnDamageObject, fnRocketDamageObject also
                                                    // receives btExplRadius, so the hit can spread
                                                    // beyond the struck object.
                                                    fnRocketDamageObject(bulletsList[btPlayerRobotNumber, i, j].shBulletDamage,
                                                        bulletsList[btPlayerRobotNumber, i, j].btExplRadius, k,
                                                        intTempPosition2, intTempPosition3, intTempPosition, intTempPosition1,
                                                        bulletsList[btPlayerRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList,
                                                        btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                    return true;
                                                }
                                            }
                                            else if (objectsList[btCurrentLevelPictueNumber, k].shColR != 0) //round hitbox
                                            {
                                                intTempPosition2 = 0;
                                                intTempPosition3 = 0;
                                                intTempPosition2 = objectsList[btCurrentLevelPictueNumber, k].x + 25;
                                                intTempPosition3 = objectsList[btCurrentLevelPictueNumber, k].y + 25;
                                                tempSphere1 = new BoundingSphere(new Vector3(intTempPosition2, intTempPosition3, 0f),
                                                    objectsList[btCurrentLevelPictueNumber, k].shColR - 3);
                                                // On contact the bullet is removed and the same
                                                // return-on-first-hit rule applies.
                                                if (tempBox.Intersects(tempSphere1))
                                                {
                                                    objectType = objectsList[btCurrentLevelPictueNumber, k].btObjectType;
                                                    bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                                                    fnRocketDamageObject(bulletsList[btPlayerRobotNumber, i, j].shBulletDamage,
                                                        bulletsList[btPlayerRobotNumber, i, j].btExplRadius, k,
                                                        intTempPosition2 - 25, intTempPosition3 - 25, intTempPosition, intTempPosition1,
                                                        bulletsList[btPlayerRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList,
                                                        btPlayersCount, btPlayerRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        // Any still-existing bullet that gets here without a hit is removed once
                        // its centre leaves 0 to 1280 on X or 0 to 720 on Y. Points exactly on
                        // those limits are kept.
                        if (bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X < 0)
                            bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                        if (bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.X > 1280)
                            bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                        if (bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y < 0)
                            bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                        if (bulletsList[btPlayerRobotNumber, i, j].v2BulletPosition.Y > 720)
                            bulletsList[btPlayerRobotNumber, i, j].blIsBulletExist = false;
                    }
                }
            }
            // False means no bullet of this shooter hit an object in this call, although bullets
            // may still have been removed by detonation or the bounds checks.
            return false;
        }
    }
}
