/*
 * Traces instant laser beams for one robot's guns. Each beam is followed by moving a one-pixel
 * probe from its start point along its per-step offset, until the probe leaves the play area or a
 * robot or level object stops it, and the point where the beam ends is recorded. Both methods
 * share the same stepping, edge test and object handling; the first tests enemies or player robots
 * depending on blIsPlayerShooting, and the second tests only player robots. Hits become damage
 * through fnLazerDamageEnemy, fnLazerDamagePlayer, fnLaserDamageObject and fnMassDamage, and an
 * edge stop also places an impact through explosion. The beam's fields in the shared bulletsList
 * array are written in place, and obstacles are read from objectsList for
 * btCurrentLevelPictueNumber.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;



namespace Legioner
{
    public partial class Level
    {
        

        /// <summary>
        /// Returns true when a traced beam ends on the play-area edge or on an object that halts
        /// it. A beam stopped by a robot does not return, so the scan moves on to the next gun and
        /// the method can still finish with false. bulletsList is indexed [robot, gun, slot], and
        /// intGunsCount must not exceed its second dimension.
        /// </summary>
        public bool blfnCollisionLazerWithPlayersEnemiesObjects(BulletsList[, ,] bulletsList, Vector2 v2BulletSize, byte btRobotNumber, bool blIsPlayerLazer, int intGunsCount, PlayerRobot[] playerRobots, byte btPlayerRobotsCount, EnemiesList[] enemiesList, byte btEnemiesCount, bool blIsPlayerShooting)
        {
            // right and bottom are always one more than left and top, which gives the probe a
            // one-pixel footprint; the *2 values hold the current object's box and are rewritten
            // for each object.
            int left = 0, right = 0, top = 0, bottom = 0, left2 = 0, right2 = 0, top2 = 0, bottom2 = 0;
            BoundingBox r_bulRect1, r_bulRect2;
            BoundingSphere r_bulSphere3;
            BoundingSphere r_bulSphere4;
            BoundingSphere r_bulSphere5;

            // Slots per gun are fixed at 20 here, so the third dimension of bulletsList must hold
            // at least 20 entries.
            for (int i = 0; i < intGunsCount; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    if (bulletsList[btRobotNumber, i, j].blIsBulletExist == true)
                    {
                        // Only bullet types 1, 5 and 6 are traced as beams; other live bullets are
                        // left untouched by this method.
                        if (bulletsList[btRobotNumber, i, j].btBulletTypeName == 1 || bulletsList[btRobotNumber, i, j].btBulletTypeName == 5 || bulletsList[btRobotNumber, i, j].btBulletTypeName == 6)
                        {
                            bool collision = false;
                            // Each call restarts the trace at v2BulletPositionBegin, so the beam's
                            // end point is recomputed from scratch every time rather than carried
                            // on from the last call.
                            bulletsList[btRobotNumber, i, j].v2BulletPosition.X = bulletsList[btRobotNumber, i, j].v2BulletPositionBegin.X;
                            bulletsList[btRobotNumber, i, j].v2BulletPosition.Y = bulletsList[btRobotNumber, i, j].v2BulletPositionBegin.Y;

                            // The loop ends only when collision is set or a return is reached, so
                            // it depends on v2BulletdXdY carrying the probe toward the edge bounds
                            // tested below. Each pass tests one point and then moves one step.
                            while (collision == false)
                            {
                                // The cast truncates toward zero, so a position of (120.9, 64.2)
                                // probes the box from (120, 64) to (121, 65).
                                left = (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X;
                                top = (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y;
                                right = left + 1;
                                bottom = top + 1;


                                // The box lies flat at z = 0, as does every sphere built below, so
                                // the 3D intersection tests act as 2D ones.
                                r_bulRect1.Min = new Vector3(left, top, 0);
                                r_bulRect1.Max = new Vector3(right, bottom, 0);


                                // Play-area edges: a truncated X below 50 or above 1240, or a
                                // truncated Y below 30 or above 690, ends the beam. X = 1240.8
                                // truncates to 1240 and passes, while 1241.2 stops. This check
                                // runs before any robot or object test, so a point outside the
                                // area never damages a target.
                                if (  (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X < 50 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X > 1240 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y < 30 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y > 690)
                                {
                                    collision = true;
                                    //add impact image
                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;

                                    // v2BulletPositionEnd keeps the last probed point, which is
                                    // also the point passed to the impact.
                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                    explosion.fnSetImpactLaser((short)left, (short)top, bulletsList[btRobotNumber, i, j].fltRotationBullet);

                                    // Area damage at the edge is applied only for a positive
                                    // shBulletDamage; zero or negative damage gives the impact
                                    // alone. The caller's enemy count and shooter flag are passed
                                    // through, with a final false.
                                    if (bulletsList[btRobotNumber, i, j].shBulletDamage > 0)
                                    {
                                        fnMassDamage((int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, bulletsList[btRobotNumber, i, j].btExplRadius, bulletsList[btRobotNumber, i, j].shBulletDamage, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, btEnemiesCount, blIsPlayerShooting, false);
                                    }
                                    // Returning here skips every later gun, so beams on higher gun
                                    // indexes are not traced in this call. The same holds for each
                                    // return true below.
                                    return true;
                                }

                                
  

                                if (blIsPlayerShooting == true)//do not use rotation for player because bullet drawing have rotation applied
                                {
                                    for (byte ii = 0; ii < btEnemiesCount; ii++)
                                    {
                                        if (enemiesList[ii].blIsExist == true)
                                        {
                                            // Each live enemy is a circle centred on
                                            // v2RobotPosition with a radius of half its height, so
                                            // a robot 40 high is hit once the probe box comes
                                            // within 20 pixels of its position.
                                            r_bulSphere5 = new BoundingSphere(new Vector3(enemiesList[ii].v2RobotPosition.X, enemiesList[ii].v2RobotPosition.Y, 0), enemiesList[ii].v2RobotSize.Y / 2);
                                            if (r_bulRect1.Intersects(r_bulSphere5))
                                            {
                                                // A gauss value of 0 makes the beam stop at the
                                                // first enemy it touches. Setting collision does not
                                                // break the enemy loop, so another enemy overlapping
                                                // the same point is also damaged, and the object
                                                // test below still runs for this point.
                                                if (bulletsList[btRobotNumber, i, j].gauss == 0)
                                                {
                                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                    collision = true;
                                                    // The enemy's position and the probe point go in as
                                                    // separate coordinates, together with the explosion
                                                    // radius and the beam's rotation.
                                                    fnLazerDamageEnemy(enemiesList, bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, ii, (int)enemiesList[ii].v2RobotPosition.X, (int)enemiesList[ii].v2RobotPosition.Y, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 1, bulletsList[btRobotNumber, i, j].fltRotationBullet, btEnemiesCount, btRobotNumber);
                                                }
                                                else
                                                {
                                                    // Any other gauss value lets the beam pass through.
                                                    // Only enemies whose blIsRobotStriked is false are
                                                    // damaged, and the flag is read here but not set.
                                                    if (enemiesList[ii].blIsRobotStriked == false)
                                                        fnLazerDamageEnemy(enemiesList, bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, ii, (int)enemiesList[ii].v2RobotPosition.X, (int)enemiesList[ii].v2RobotPosition.Y, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 1, bulletsList[btRobotNumber, i, j].fltRotationBullet, btEnemiesCount, btRobotNumber);
                                                }
                                            }
                                        }
                                    }
                                }

                                // When an enemy fired, player robots are tested the same way
                                // instead.
                                if (blIsPlayerShooting == false)
                                {
                                    for (byte ii = 0; ii < btPlayerRobotsCount; ii++)
                                    {
                                        if (playerRobots[ii].blIsExist == true)
                                        {
                                            // The player robot's circle has a radius of half of
                                            // v2PlayerSize.Y.
                                            r_bulSphere4 = new BoundingSphere(new Vector3(playerRobots[ii].v2PlayerPosition.X, playerRobots[ii].v2PlayerPosition.Y, 0), playerRobots[ii].v2PlayerSize.Y / 2);
                                            if (r_bulRect1.Intersects(r_bulSphere4))
                                            {
                                                if (bulletsList[btRobotNumber, i, j].gauss == 0)
                                                {
                                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                    collision = true;
                                                    fnLazerDamagePlayer(playerRobots, bulletsList[btRobotNumber, i, j].shBulletDamage, ii, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 1, bulletsList[btRobotNumber, i, j].fltRotationBullet);
                                                }
                                                else
                                                {
                                                    // This pass-through call sends 0 as the seventh
                                                    // argument, where the stopping call above sends 1;
                                                    // the enemy branch sends 1 in both cases.
                                                    if (playerRobots[ii].blIsRobotStriked == false)
                                                        fnLazerDamagePlayer(playerRobots, bulletsList[btRobotNumber, i, j].shBulletDamage, ii, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 0, bulletsList[btRobotNumber, i, j].fltRotationBullet);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Objects come from the current level picture's row of
                                // objectsList, and btObjectsCount for that picture gives how many
                                // entries are scanned.
                                for (short k = 0; k < btObjectsCount[btCurrentLevelPictueNumber]; k++)
                                {
                                    // Objects of type 2, 3, 4, 5 and 9 are never tested against
                                    // beams; any other existing object is.
                                    if (objectsList[btCurrentLevelPictueNumber, k].blIsExist == true && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 4 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 5 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 2 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 3 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 9)
                                    {
                                        // btColT equal to 1 selects a box test, and every other
                                        // value takes the circle test below.
                                        if (objectsList[btCurrentLevelPictueNumber, k].btColT == 1)
                                        {
                                            left2 = 0;
                                            right2 = 0;
                                            top2 = 0;
                                            bottom2 = 0;

                                            // The box edge is offset by half of (50 - shColR),
                                            // minus 8. With x = 100 and shColR = 10, left2 is 100
                                            // + 40 / 2 - 8 = 112, and the branch below makes
                                            // right2 112 + 20 = 132. The division is integer, so
                                            // shColR = 15 gives 35 / 2 = 17.
                                            left2 = objectsList[btCurrentLevelPictueNumber, k].x + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                            top2 = objectsList[btCurrentLevelPictueNumber, k].y + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                            r_bulRect2.Min = new Vector3(left2, top2, 0);

                                            // With a zero shColR the box starts at x + 17 and
                                            // takes the size of the texture in Object indexed by
                                            // btType.
                                            if (objectsList[btCurrentLevelPictueNumber, k].shColR == 0)
                                            {
                                                right2 = left2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width;
                                                bottom2 = top2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height;
                                            }
                                            // A positive shColR makes a square of side 2 * shColR.
                                            // A negative shColR matches neither branch, so right2
                                            // and bottom2 keep the 0 set above.
                                            if (objectsList[btCurrentLevelPictueNumber, k].shColR > 0)//circles
                                            {
                                                right2 = left2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2;
                                                bottom2 = top2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2;
                                            }
                                            // Min was set before the size was known; Max completes
                                            // the box once right2 and bottom2 are settled.
                                            r_bulRect2.Max = new Vector3(right2, bottom2, 0);

                                            if (r_bulRect1.Intersects(r_bulRect2))
                                            {
                                                // For objects, gauss equal to 1 is the pass-through
                                                // case. Robots compare gauss with 0, so a value
                                                // other than 0 or 1 passes through robots but stops
                                                // at objects.
                                                if (bulletsList[btRobotNumber, i, j].gauss == 1)
                                                {
                                                    // blIsObjectStriked is read here but not set; only
                                                    // objects with it false are damaged by a passing
                                                    // beam.
                                                    if (objectsList[btCurrentLevelPictueNumber, k].blIsObjectStriked == false)
                                                    {
                                                        fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2, top2, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                        // An object with btArmor 1 still halts a
                                                        // pass-through beam after taking its damage, and the
                                                        // whole call then ends with true. Other armor values
                                                        // let the beam go on.
                                                        if (objectsList[btCurrentLevelPictueNumber, k].btArmor == 1)
                                                        {
                                                            collision = true;
                                                            bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                            bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                            return true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A beam that does not pass through stops at the
                                                    // first blocking object in list order. Unlike the
                                                    // pass-through branch, the bullet is marked gone
                                                    // before the damage call.
                                                    collision = true;
                                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                    fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2, top2, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                    return true;
                                                }
                                            }
                                        }
                                        else//circular collision
                                        {
                                            // Circle objects are centred 25 pixels right and down
                                            // from x and y. A zero shColR means the object is not
                                            // tested at all.
                                            left2 = 0;
                                            top2 = 0;
                                            left2 = objectsList[btCurrentLevelPictueNumber, k].x + 25;
                                            top2 = objectsList[btCurrentLevelPictueNumber, k].y + 25;
                                            if (objectsList[btCurrentLevelPictueNumber, k].shColR != 0)
                                            {
                                                // The radius is shrunk by 3, so shColR = 20 with x =
                                                // 200 gives a circle centred at X 225 with radius
                                                // 17.
                                                r_bulSphere3 = new BoundingSphere(new Vector3(left2, top2, 0), objectsList[btCurrentLevelPictueNumber, k].shColR - 3);

                                                if (r_bulRect1.Intersects(r_bulSphere3))
                                                {
                                                    if (bulletsList[btRobotNumber, i, j].gauss == 1)
                                                    {
                                                        if (objectsList[btCurrentLevelPictueNumber, k].blIsObjectStriked == false)
                                                        {
                                                            // Subtracting 25 gives fnLaserDamageObject the
                                                            // object's own x and y, whereas the box branch
                                                            // passes the offset corner left2, top2.
                                                            fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2 - 25, top2 - 25, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                            if (objectsList[btCurrentLevelPictueNumber, k].btArmor == 1)
                                                            {
                                                                collision = true;
                                                                bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                                bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                                return true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        collision = true;
                                                        bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                        bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                        fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2 - 25, top2 - 25, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, btEnemiesCount, blIsPlayerShooting);
                                                        return true;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }



                                // The step comes after all tests of this point. When a robot stops
                                // the beam, v2BulletPosition therefore ends one step past
                                // v2BulletPositionEnd before the while condition ends the loop.
                                bulletsList[btRobotNumber, i, j].v2BulletPosition.X += bulletsList[btRobotNumber, i, j].v2BulletdXdY.X;
                                bulletsList[btRobotNumber, i, j].v2BulletPosition.Y += bulletsList[btRobotNumber, i, j].v2BulletdXdY.Y;
 
  
                            }

                            // Setting j to 20 ends the slot scan for this gun, so each call
                            // traces at most one beam per gun: the first live beam of type 1, 5 or
                            // 6 found.
                            j = 20;//exit for loop if found it
                        }
                    }
                }
            }
            // Reached when no beam stopped at the edge or at a halting object. That includes beams
            // that only stopped on robots, and the case where no live beam of type 1, 5 or 6
            // existed.
            return false;
        }



        /// <summary>
        /// Uses the same beam trace as the method above, but tests only player robots, whoever
        /// fired. Every edge or object damage call passes an enemy count of 0 and a shooter flag of
        /// true instead of caller values. Returns true only for an edge stop or an object that
        /// halts the beam.
        /// </summary>
        public bool blfnCollisionLazerWithPlayers(BulletsList[, ,] bulletsList, Vector2 v2BulletSize, byte btRobotNumber, int intGunsCount, PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btPlayerRobotsCount)
        {
            int left = 0, right = 0, top = 0, bottom = 0, left2 = 0, right2 = 0, top2 = 0, bottom2 = 0;
            BoundingBox r_bulRect1, r_bulRect2;
            BoundingSphere r_bulSphere3;
            BoundingSphere r_bulSphere4;

            for (int i = 0; i < intGunsCount; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    if (bulletsList[btRobotNumber, i, j].blIsBulletExist == true)
                    {
                            if (bulletsList[btRobotNumber, i, j].btBulletTypeName == 1 || bulletsList[btRobotNumber, i, j].btBulletTypeName == 5 || bulletsList[btRobotNumber, i, j].btBulletTypeName == 6)
                            {
                                bool collision = false;
                                // As above, the trace restarts at the begin point on every call.
                                bulletsList[btRobotNumber, i, j].v2BulletPosition.X = bulletsList[btRobotNumber, i, j].v2BulletPositionBegin.X;
                                bulletsList[btRobotNumber, i, j].v2BulletPosition.Y = bulletsList[btRobotNumber, i, j].v2BulletPositionBegin.Y;

                                while (collision == false)
                                {
                                    left = (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X;
                                    top = (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y;
                                    right = left + 1;
                                    bottom = top + 1;


                                    r_bulRect1.Min = new Vector3(left, top, 0);
                                    r_bulRect1.Max = new Vector3(right, bottom, 0);


                                    // Uses the same edge bounds as the first method, checked
                                    // before any target.
                                    if ((int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X < 50 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X > 1240 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y < 30 || (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y > 690)
                                    {
                                        collision = true;
                                        //add impact image
                                        bulletsList[btRobotNumber, i, j].blIsBulletExist = false;

                                        bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                        explosion.fnSetImpactLaser((short)left, (short)top, bulletsList[btRobotNumber, i, j].fltRotationBullet);

                                        if (bulletsList[btRobotNumber, i, j].shBulletDamage > 0)
                                        {
                                            // fnMassDamage gets 0 for the enemy count and true for
                                            // the shooter flag here, whatever robot btRobotNumber
                                            // is.
                                            fnMassDamage((int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, bulletsList[btRobotNumber, i, j].btExplRadius, bulletsList[btRobotNumber, i, j].shBulletDamage, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, 0, true, false);
                                        }
                                        return true;
                                    }
                                    // Player robots are tested regardless of who fired; enemies
                                    // are never checked in this method.
                                    for (byte ii = 0; ii < btPlayerRobotsCount; ii++)
                                    {
                                        if (playerRobots[ii].blIsExist == true)
                                        {
                                            r_bulSphere4 = new BoundingSphere(new Vector3(playerRobots[ii].v2PlayerPosition.X, playerRobots[ii].v2PlayerPosition.Y, 0), playerRobots[ii].v2PlayerSize.Y / 2);
                                            if (r_bulRect1.Intersects(r_bulSphere4))
                                            {
                                                // gauss 0 stops the beam, but as in the first method
                                                // the player loop and the object scan still run for
                                                // this point.
                                                if (bulletsList[btRobotNumber, i, j].gauss == 0)
                                                {
                                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                    collision = true;
                                                    fnLazerDamagePlayer(playerRobots, bulletsList[btRobotNumber, i, j].shBulletDamage, ii, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 1, bulletsList[btRobotNumber, i, j].fltRotationBullet);
                                                }
                                                else
                                                {
                                                    if (playerRobots[ii].blIsRobotStriked == false)
                                                        fnLazerDamagePlayer(playerRobots, bulletsList[btRobotNumber, i, j].shBulletDamage, ii, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.X, (int)bulletsList[btRobotNumber, i, j].v2BulletPosition.Y, 0, bulletsList[btRobotNumber, i, j].fltRotationBullet);
                                                }
                                            }
                                        }
                                    }

                                    // Object handling matches the first method: the same skipped
                                    // types, box and circle shapes, and armor rule for
                                    // pass-through beams.
                                    for (short k = 0; k < btObjectsCount[btCurrentLevelPictueNumber]; k++)
                                    {
                                        if (objectsList[btCurrentLevelPictueNumber, k].blIsExist == true && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 4 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 5 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 2 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 3 && objectsList[btCurrentLevelPictueNumber, k].btObjectType != 9)
                                        {
                                            if (objectsList[btCurrentLevelPictueNumber, k].btColT == 1)
                                            {
                                                left2 = 0;
                                                right2 = 0;
                                                top2 = 0;
                                                bottom2 = 0;

                                                left2 = objectsList[btCurrentLevelPictueNumber, k].x + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                                top2 = objectsList[btCurrentLevelPictueNumber, k].y + (50 - objectsList[btCurrentLevelPictueNumber, k].shColR) / 2 - 8;
                                                r_bulRect2.Min = new Vector3(left2, top2, 0);

                                                if (objectsList[btCurrentLevelPictueNumber, k].shColR == 0)
                                                {
                                                    right2 = left2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Width;
                                                    bottom2 = top2 + Object[objectsList[btCurrentLevelPictueNumber, k].btType].Height;
                                                }
                                                if (objectsList[btCurrentLevelPictueNumber, k].shColR > 0)//circles
                                                {
                                                    right2 = left2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2;
                                                    bottom2 = top2 + objectsList[btCurrentLevelPictueNumber, k].shColR * 2;
                                                }
                                                r_bulRect2.Max = new Vector3(right2, bottom2, 0);

                                                if (r_bulRect1.Intersects(r_bulRect2))
                                                {
                                                    if (bulletsList[btRobotNumber, i, j].gauss == 1)
                                                    {
                                                        if (objectsList[btCurrentLevelPictueNumber, k].blIsObjectStriked == false)
                                                        {
                                                            // Only the last two arguments differ from the first
                                                            // method: enemy count 0 and shooter flag true.
                                                            fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2, top2, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, 0, true);
                                                            if (objectsList[btCurrentLevelPictueNumber, k].btArmor == 1)
                                                            {
                                                                collision = true;
                                                                bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                                bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                                return true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        collision = true;
                                                        bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                        bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                        fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2, top2, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, 0, true);
                                                        return true;
                                                    }
                                                }
                                            }
                                            else//circular collision
                                            {
                                                left2 = 0;
                                                top2 = 0;
                                                left2 = objectsList[btCurrentLevelPictueNumber, k].x + 25;
                                                top2 = objectsList[btCurrentLevelPictueNumber, k].y + 25;
                                                if (objectsList[btCurrentLevelPictueNumber, k].shColR != 0)
                                                {
                                                    // The circle radius is again shColR - 3 around the
                                                    // point 25 pixels in from x and y.
                                                    r_bulSphere3 = new BoundingSphere(new Vector3(left2, top2, 0), objectsList[btCurrentLevelPictueNumber, k].shColR - 3);

                                                    if (r_bulRect1.Intersects(r_bulSphere3))
                                                    {
                                                        if (bulletsList[btRobotNumber, i, j].gauss == 1)
                                                        {
                                                            if (objectsList[btCurrentLevelPictueNumber, k].blIsObjectStriked == false)
                                                            {
                                                                fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2 - 25, top2 - 25, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, 0, true);
                                                                if (objectsList[btCurrentLevelPictueNumber, k].btArmor == 1)
                                                                {
                                                                    collision = true;
                                                                    bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                                    bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                                    return true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            collision = true;
                                                            bulletsList[btRobotNumber, i, j].blIsBulletExist = false;
                                                            bulletsList[btRobotNumber, i, j].v2BulletPositionEnd = bulletsList[btRobotNumber, i, j].v2BulletPosition;
                                                            fnLaserDamageObject(bulletsList[btRobotNumber, i, j].shBulletDamage, bulletsList[btRobotNumber, i, j].btExplRadius, k, left2 - 25, top2 - 25, left, top, bulletsList[btRobotNumber, i, j].fltRotationBullet, playerRobots, enemiesList, btPlayerRobotsCount, btRobotNumber, 0, true);
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    // The step happens after all tests of this point, as in the
                                    // first method.
                                    bulletsList[btRobotNumber, i, j].v2BulletPosition.X += bulletsList[btRobotNumber, i, j].v2BulletdXdY.X;
                                    bulletsList[btRobotNumber, i, j].v2BulletPosition.Y += bulletsList[btRobotNumber, i, j].v2BulletdXdY.Y;
                                }

                                // Ends the slot scan for this gun once its first beam has been
                                // traced.
                                j = 20;//exit for loop if found it
                            }
                    }
                }
            }
            // false also covers beams that were stopped only by player robots.
            return false;
        }



    }
}
