/*
 * Two jobs share the gun state that Gun holds in enemiesGunsList, playerGunsList, gunsInfo and the
 * per-chassis radius and angle tables. fnBuildEnemiesGunList fills two gun slots for each enemy
 * appended since the last call: it copies the weapon code from the enemy type's info into both
 * slots and turns that code into a coarse btGunTypeName class. fnRotatePlayerRobotsGuns turns
 * every gun of one player robot to the body's heading. It then places each mounted gun on a circle
 * around the robot's position, using a radius and angle offset looked up by chassis type and slot.
 * Gun positions are built from the robot's current v2PlayerPosition, so the guns only follow the
 * robot if it has moved before this call.
 */
using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Legioner
{
    public partial class Gun
    {
        /// <summary>
        /// Fills slots 0 and 1 of enemiesGunsList for the enemies at indexes btEnemiesCount -
        /// btEnemiesAdd up to btEnemiesCount - 1. The new enemies must already be appended to
        /// enemiesList, and btEnemiesCount must already include them. Rows for older enemies are
        /// not touched.
        /// </summary>
        public void fnBuildEnemiesGunList(EnemiesList[] enemiesList, EnemiesInfo[] enemiesInfo, byte btEnemiesCount, byte btEnemiesAdd)
        {
            // With nothing added there is no index range to work on, so the method returns without
            // changes.
            if (btEnemiesAdd > 0) 
            {
                // Example: count 10 with 3 added gives i = 7, 8, 9. The subtraction is cast to
                // byte, so if btEnemiesAdd were larger than btEnemiesCount it would wrap. For
                // example, 3 - 5 becomes 254, which is not below 3, so the loop would not run.
                for (byte i = (byte)(btEnemiesCount - btEnemiesAdd); i < btEnemiesCount; i++)
                {
                    // Enemy types whose btScin is 7 or 9 get no weapon data. Only their type name
                    // is set to 7 in the else branch, and their robot type, info number and reload
                    // fields keep whatever they held before.
                    if (enemiesInfo[enemiesList[i].btType].btScin != 7 && enemiesInfo[enemiesList[i].btType].btScin != 9)
                    {
                        // Both slots get the same weapon code from the enemy type, so the
                        // classification below always gives the two slots the same type name.
                        enemiesGunsList[i, 0].btGunRobotType = enemiesInfo[enemiesList[i].btType].btWeapon;
                        enemiesGunsList[i, 1].btGunRobotType = enemiesInfo[enemiesList[i].btType].btWeapon;
                        // The weapon code also serves as the index into gunsInfo for this gun, so
                        // btWeapon must be a valid gunsInfo index.
                        enemiesGunsList[i, 0].btGunInfoNumber = enemiesGunsList[i, 0].btGunRobotType;
                        enemiesGunsList[i, 1].btGunInfoNumber = enemiesGunsList[i, 1].btGunRobotType;

                        // Runs once per slot. Each pass classifies slot j by its weapon code
                        // through the chain of ranges below.
                        for (byte j = 0; j < 2; j++)
                        {
                            // Both reload counters start at 0 for a newly added enemy. Writing
                            // them again on the second pass leaves the same value.
                            enemiesGunsList[i, 0].shGunReloaded = 0;
                            enemiesGunsList[i, 1].shGunReloaded = 0;

                            // Code 36, together with codes 52 to 54 in the next branch, maps to
                            // type name 4.
                            if (enemiesGunsList[i, j].btGunRobotType == 36)
                            {
                                // Type name 4 is shared with codes 52, 53 and 54.
                                enemiesGunsList[i, j].btGunTypeName = 4;
                            }
                            else if (enemiesGunsList[i, j].btGunRobotType == 52 || enemiesGunsList[i, j].btGunRobotType == 53 || enemiesGunsList[i, j].btGunRobotType == 54)
                            {
                                // Codes 52, 53 and 54 join code 36 in class 4.
                                enemiesGunsList[i, j].btGunTypeName = 4;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 38)
                            {
                                // Code 38 is the only code that maps to class 6.
                                enemiesGunsList[i, j].btGunTypeName = 6;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 37)
                            {
                                // Code 37 maps to class 5, as do codes 49 to 51 below.
                                enemiesGunsList[i, j].btGunTypeName = 5;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 49 || enemiesGunsList[i, j].btGunRobotType == 50 || enemiesGunsList[i, j].btGunRobotType == 51)
                            {
                                // Codes 49, 50 and 51 join code 37 in class 5.
                                enemiesGunsList[i, j].btGunTypeName = 5;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 12 || enemiesGunsList[i, j].btGunRobotType == 13 || enemiesGunsList[i, j].btGunRobotType == 14 || enemiesGunsList[i, j].btGunRobotType == 15)
                            {
                                // The next three branches together send every code from 12 through
                                // 23 to class 1, four codes per branch.
                                enemiesGunsList[i, j].btGunTypeName = 1;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 16 || enemiesGunsList[i, j].btGunRobotType == 17 || enemiesGunsList[i, j].btGunRobotType == 18 || enemiesGunsList[i, j].btGunRobotType == 19)
                            {
                                // Codes 16 to 19, part of the 12 to 23 block for class 1.
                                enemiesGunsList[i, j].btGunTypeName = 1;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 20 || enemiesGunsList[i, j].btGunRobotType == 21 || enemiesGunsList[i, j].btGunRobotType == 22 || enemiesGunsList[i, j].btGunRobotType == 23)
                            {
                                // Codes 20 to 23 close the class 1 block.
                                enemiesGunsList[i, j].btGunTypeName = 1;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 24 || enemiesGunsList[i, j].btGunRobotType == 25 || enemiesGunsList[i, j].btGunRobotType == 26 || enemiesGunsList[i, j].btGunRobotType == 27)
                            {
                                // The next six branches send codes 24 through 35 and codes 59
                                // through 70 to class 2. Example: code 66 falls in the 59, 60, 65,
                                // 66 branch and gets 2.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 28 || enemiesGunsList[i, j].btGunRobotType == 29 || enemiesGunsList[i, j].btGunRobotType == 30 || enemiesGunsList[i, j].btGunRobotType == 31)
                            {
                                // Codes 28 to 31, part of the 24 to 35 block for class 2.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }

                            else if (enemiesGunsList[i, j].btGunRobotType == 32 || enemiesGunsList[i, j].btGunRobotType == 33 || enemiesGunsList[i, j].btGunRobotType == 34 || enemiesGunsList[i, j].btGunRobotType == 35)
                            {
                                // Codes 32 to 35 close the first class 2 block.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }
                            else if (enemiesGunsList[i, j].btGunRobotType == 59 || enemiesGunsList[i, j].btGunRobotType == 60 || enemiesGunsList[i, j].btGunRobotType == 65 || enemiesGunsList[i, j].btGunRobotType == 66)
                            {
                                // The three branches from here split 59 to 70 into interleaved
                                // groups, and every code in that range still ends in class 2.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }
                            else if (enemiesGunsList[i, j].btGunRobotType == 61 || enemiesGunsList[i, j].btGunRobotType == 62 || enemiesGunsList[i, j].btGunRobotType == 67 || enemiesGunsList[i, j].btGunRobotType == 68)
                            {
                                // Codes 61, 62, 67 and 68 are also class 2.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }
                            else if (enemiesGunsList[i, j].btGunRobotType == 63 || enemiesGunsList[i, j].btGunRobotType == 64 || enemiesGunsList[i, j].btGunRobotType == 69 || enemiesGunsList[i, j].btGunRobotType == 70)
                            {
                                // Codes 63, 64, 69 and 70 complete the 59 to 70 range.
                                enemiesGunsList[i, j].btGunTypeName = 2;
                            }

                            else
                            {
                                // Any code not matched above, such as 0 to 11, 39 to 48, 55 to 58
                                // or 71 and up, falls back to class 0.
                                enemiesGunsList[i, j].btGunTypeName = 0;
                            }
                        }
                    }
                    else
                    {
                        // Both slots of a btScin 7 or 9 enemy share type name 7, which no weapon
                        // code in the chain above produces.
                        enemiesGunsList[i, 0].btGunTypeName = 7;
                        enemiesGunsList[i, 1].btGunTypeName = 7;
                    }
                }
            }
        }

        /// <summary>
        /// Sets all four gun rotations of one player robot to the body heading, then moves each
        /// mounted gun for chassis types 0 to 3. Any other intPlayerRobotType updates only the
        /// rotations and leaves positions unchanged. The second dimension of playerGunsList must
        /// hold at least four slots, because slot 3 is written for every chassis.
        /// </summary>
        public void fnRotatePlayerRobotsGuns(PlayerRobot[] playerRobots, byte btPlayerRobotNumber, float fltRotationBody, int intPlayerRobotType)
        {
            // The guns share the body heading, so every slot points the same way. Slot 3 is
            // rotated even on chassis whose case below never positions it.
            playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns = fltRotationBody;
            playerGunsList[btPlayerRobotNumber, 1].fltRotationGuns = fltRotationBody;
            playerGunsList[btPlayerRobotNumber, 2].fltRotationGuns = fltRotationBody;
            playerGunsList[btPlayerRobotNumber, 3].fltRotationGuns = fltRotationBody;
            

            // Each chassis has its own radius and angle tables, and the stride into them equals
            // its number of slots. Chassis 0 and 3 use 3 slots, chassis 1 uses 2 and chassis 2
            // uses 4. The table index is the gun's btGuns...Numbeer times the stride, plus the
            // slot number.
            switch (intPlayerRobotType)
            {
                // Chassis 0 positions slots 0 to 2 from the fltTander tables.
                case 0:
                    // A slot whose robot type is 72 is skipped and keeps its previous position.
                    if (playerGunsList[btPlayerRobotNumber, 0].btGunRobotType != 72)
                    {
                        // The gun is placed at the player position plus radius times (cos, sin) of
                        // the heading minus the table angle, in radians as Math.Cos expects.
                        // Example: radius 20, angle 0, heading pi/2 and player at (100, 100) give
                        // (100, 120).
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.X = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 3] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.Y = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 3] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 1].btGunRobotType != 72)
                    {
                        // The index is the table number times 3 plus 1. Example:
                        // btGunsRadiusesNumbeer 2 reads fltTanderGunsRadiuses[7]. The heading is
                        // read from slot 0, which has the same value as slot 1 after the
                        // assignments at the top.
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.X = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 1] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.Y = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 1] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 2].btGunRobotType != 72)
                    {
                        // Slot 2 uses offset 2 within its group of three table entries.
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.X = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 2] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.Y = fltTanderGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 2] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltTanderGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    break;

                // Chassis 1 has two gun slots, so its fltRevenant tables are read with a stride of
                // 2 and only slots 0 and 1 are positioned.
                case 1:
                    if (playerGunsList[btPlayerRobotNumber, 0].btGunRobotType != 72)
                    {
                        // Slot 0 reads entry Numbeer * 2. Example: table number 3 gives index 6.
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.X = fltRevenantGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 2] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltRevenantGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.Y = fltRevenantGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 2] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltRevenantGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 1].btGunRobotType != 72)
                    {
                        // Slot 1 reads entry Numbeer * 2 + 1, and uses its own heading field,
                        // which equals slot 0's here.
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.X = fltRevenantGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 2 + 1] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 1].fltRotationGuns - fltRevenantGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 2 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.Y = fltRevenantGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 2 + 1] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 1].fltRotationGuns - fltRevenantGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 2 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    break;


                // Chassis 2 positions all four slots from the fltFuri tables with a stride of 4.
                case 2:
                    if (playerGunsList[btPlayerRobotNumber, 0].btGunRobotType != 72)
                    {
                        // Slot 0 reads entry Numbeer * 4. Example: table number 2 gives index 8,
                        // and slots 1 to 3 would use 9, 10 and 11.
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.X = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 4] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 4])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.Y = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 4] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 4])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 1].btGunRobotType != 72)
                    {
                        // Slot 1 reads entry Numbeer * 4 + 1 in both tables.
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.X = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 1] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 1].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.Y = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 1] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 1].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 2].btGunRobotType != 72)
                    {
                        // Slot 2 reads entry Numbeer * 4 + 2.
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.X = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 2] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 2].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.Y = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 2] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 2].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    // Only chassis 2 positions slot 3.
                    if (playerGunsList[btPlayerRobotNumber, 3].btGunRobotType != 72)
                    {
                        // Slot 3 reads entry Numbeer * 4 + 3, the last entry in its group of four.
                        playerGunsList[btPlayerRobotNumber, 3].v2GunPosition.X = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 3].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 3] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 3].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 3].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 3].v2GunPosition.Y = fltFuriGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 3].btGunInfoNumber].btGunsRadiusesNumbeer * 4 + 3] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 3].fltRotationGuns - fltFuriGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 3].btGunInfoNumber].btGunsAngelesNumbeer * 4 + 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    break;

                // Chassis 3 repeats the three-slot layout of chassis 0, but reads the fltPunisher
                // tables.
                case 3:
                    if (playerGunsList[btPlayerRobotNumber, 0].btGunRobotType != 72)
                    {
                        // Slot 0 reads entry Numbeer * 3 from the fltPunisher tables.
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.X = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 3] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 0].v2GunPosition.Y = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsRadiusesNumbeer * 3] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 0].btGunInfoNumber].btGunsAngelesNumbeer * 3])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 1].btGunRobotType != 72)
                    {
                        // The heading comes from slot 0, the same as in chassis 0. The offset is
                        // Numbeer * 3 + 1.
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.X = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 1] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 1].v2GunPosition.Y = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 1] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 1].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 1])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    if (playerGunsList[btPlayerRobotNumber, 2].btGunRobotType != 72)
                    {
                        // Slot 2 reads entry Numbeer * 3 + 2.
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.X = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 2] * ((float)Math.Cos(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.X;
                        playerGunsList[btPlayerRobotNumber, 2].v2GunPosition.Y = fltPunisherGunsRadiuses[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsRadiusesNumbeer * 3 + 2] * ((float)Math.Sin(playerGunsList[btPlayerRobotNumber, 0].fltRotationGuns - fltPunisherGunsAngeles[gunsInfo[playerGunsList[btPlayerRobotNumber, 2].btGunInfoNumber].btGunsAngelesNumbeer * 3 + 2])) + playerRobots[btPlayerRobotNumber].v2PlayerPosition.Y;
                    }
                    break;
            }
        }
    }
}
