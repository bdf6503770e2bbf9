/*
 * Advances one frame of gun and bullet state for the Gun partial class, and draws player guns. It
 * works on class fields shared by all its methods: playerGunsList, playerBulletsList,
 * enemiesGunsList, enemiesBulletsList, gunsInfo and GunsTextures. fnPlayerRobotShootUpdate and
 * fnEnemiesRobotsShootUpdate count down reload timers and move bullets by type and by gunsInfo
 * flags. Homing bullets ask fnGetNearestEnemyRobot or fnGetNearestPlayerRobot for the offset to
 * their target each frame. fnDrawPlayerGuns reads the recoil offset that fnPlayerRobotShootUpdate
 * writes into v2GunPositiondXdY, so recoil shows on screen only when the update runs before the
 * draw.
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
    public partial class Gun
    {
        //Обновление пуль игрока, вызов движения, поворотов.
        public void fnPlayerRobotShootUpdate(byte btPlayerRobot, byte intGunsCount, EnemiesList[] enemiesList, byte btEnemiesCount)
        {
            // Recoil pass. Every gun takes its angle from gun 0's fltRotationGuns, so all guns of
            // one robot kick back along the same line. btGunMoved is both the length of the offset
            // and a countdown that falls by 2 each call. For example, btGunMoved = 6 gives offsets
            // of 6, then 4, then 2, and the branch is skipped once it reaches 0.
            for (byte btPlayerGunsCounter = 0; btPlayerGunsCounter < intGunsCount; btPlayerGunsCounter++)
            {
                //Если пушка игрока способна сдвинуться
                if(playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunMoved != 0)
                {
                    // Subtracting π/2 turns the sprite rotation into a vector angle. For example,
                    // a rotation of π/2 gives angle 0, so an offset of 6 becomes (6, 0).
                    // fnDrawPlayerGuns subtracts this offset from v2GunPosition, which pushes the
                    // gun opposite to that vector.
                    playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.X = playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunMoved * (float)Math.Cos(playerGunsList[btPlayerRobot, 0].fltRotationGuns - 1.57079633f);
                    playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.Y = playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunMoved * (float)Math.Sin(playerGunsList[btPlayerRobot, 0].fltRotationGuns - 1.57079633f);

                    //Пушка возвращается на место после отдачи
                    playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunMoved -= 2;
                }
            }



            //Обновление времени перезарядки для пушек игрока 
            for (byte btPlayerGunsCounter = 0; btPlayerGunsCounter < intGunsCount; btPlayerGunsCounter++)
            {
                // Player reload timers drop by 2 per call. For example, an odd start of 5 goes 3,
                // 1, -1, and the else branch turns the -1 into 0 on the next call.
                if (playerGunsList[btPlayerRobot, btPlayerGunsCounter].shGunReloaded > 0)
                {
                    playerGunsList[btPlayerRobot, btPlayerGunsCounter].shGunReloaded-=2;
                }
                else
                {
                    playerGunsList[btPlayerRobot, btPlayerGunsCounter].shGunReloaded = 0;
                }
            }


            //Обновление пуль игрока
            for (byte btPlayerGunsCounter = 0; btPlayerGunsCounter < intGunsCount; btPlayerGunsCounter++)
            {
                // Each gun owns a fixed 20 bullet slots. A slot is handled only when its
                // btBulletTypeName is 0, 2, 3 or 4; any other value leaves it untouched.
                for (byte btPlayerGunsBullets = 0; btPlayerGunsBullets < 20; btPlayerGunsBullets++)
                {
                    //Если тип снаряда мирный 
                    if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btBulletTypeName == 0)
                    {
                        //Если снаряд сущечествует то обновляем его положениe в пространстве
                        if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].blIsBulletExist == true)
                        {
                            // Player bullets move 4 times their stored step per call. Enemy
                            // bullets move 1 time their step, so the same dXdY is four times
                            // faster for a player.
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 4);
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 4);
                        }
                    }

                    //Обновление пуль не являющиеся мирными, здесь тип пуль игрока является "Бластер", "Лазер"
                    else if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btBulletTypeName == 2 || playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btBulletTypeName == 3)
                    {
                        //Если исходное вооружение на деле не бомбы
                        if ((gunsInfo[playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btGunInfoNumber].btFlags & 32) != 32 && (gunsInfo[playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btGunInfoNumber].btFlags & 64) != 64)
                        {
                            //Проверяем есть ли пуля, если есть то обновляем местоположение снаряда
                            if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].blIsBulletExist == true)
                            {
                                //Игрок выстрелил не самонаводящимся снарядом 
                                //Если у оружия отсутствует флаг "Самонаводящийся снаряд"
                                if ((gunsInfo[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunInfoNumber].btFlags & 16) != 16)
                                {
                                    // Before this branch is reached, the bomb test reads flags
                                    // from the bullet's own btGunInfoNumber. The homing test above
                                    // reads them from the gun's current btGunInfoNumber in
                                    // playerGunsList. The two entries are the same only while the
                                    // gun still holds the weapon that fired the bullet.
                                    playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 4);
                                    playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 4);
                                }
                                //Самонаводящийся снаряд
                                else
                                {
                                    //Получаем расстояние до ближайшего врага
                                    float fltenemyNearest_dx = 0;
                                    // These locals start at 0 on every call. If no enemy exists,
                                    // fnGetNearestEnemyRobot leaves dx and dy at 0, and the
                                    // zero-length check below then skips steering.
                                    float fltenemyNearest_dy = 0;
                                    float fltlengthToNearestEnemyPlusGrow = 0;
                                    float fltNearestEnemyDirect_dx = 0;
                                    float fltNearestEnemyDirect_dy = 0;

                                    // dx and dy come back as the enemy position minus the bullet
                                    // position, so they point from the bullet to the chosen enemy.
                                    // fnGetNearestEnemyRobot reads 30 entries of enemiesList,
                                    // whatever btEnemiesCount is.
                                    fnGetNearestEnemyRobot(enemiesList, playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition, ref fltenemyNearest_dx, ref fltenemyNearest_dy);//Получить ближайшего врага к пуле игрока

                                    // Straight-line distance, used only to normalise the
                                    // direction. For example, dx = 30 and dy = 40 give 50.
                                    fltlengthToNearestEnemyPlusGrow = (float)Math.Sqrt(fltenemyNearest_dx * fltenemyNearest_dx + fltenemyNearest_dy * fltenemyNearest_dy); // Расстояние до ближайшего врага

                                    // The int cast means any distance below 1 counts as zero. This
                                    // avoids dividing by a tiny length, and the bullet keeps its
                                    // previous step for this frame.
                                    if ((int)fltlengthToNearestEnemyPlusGrow != 0)
                                    {
                                        // The desired step is the unit direction times
                                        // fltBulletSpeed / 3. With dx = 30, dy = 40, length 50 and
                                        // speed 6, this gives (30·6/50/3, 40·6/50/3) = (1.2, 1.6).
                                        fltNearestEnemyDirect_dx = fltenemyNearest_dx * gunsInfo[playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btGunInfoNumber].fltBulletSpeed / fltlengthToNearestEnemyPlusGrow / 3;
                                        fltNearestEnemyDirect_dy = fltenemyNearest_dy * gunsInfo[playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btGunInfoNumber].fltBulletSpeed / fltlengthToNearestEnemyPlusGrow / 3;


                                        // Adding (desired − current) leaves the desired value. The
                                        // step is replaced outright each frame, so a homing bullet
                                        // turns instantly toward the target with no turn-rate
                                        // limit.
                                        playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X += fltNearestEnemyDirect_dx - playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X;
                                        playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y += fltNearestEnemyDirect_dy - playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y;

                                        // Atan2 gives the travel angle from +X. Adding π/2 undoes
                                        // the −π/2 used in the recoil formula, so the bullet
                                        // sprite uses the same rotation convention as the guns.
                                        playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].fltRotationBullet = (float)Math.Atan2(playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y, playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X) + 1.57079633f;
                                    }


                                    // Homing player bullets use a factor of 1.4 instead of 4. With
                                    // the (1.2, 1.6) step this moves (1.68, 2.24) per frame, a
                                    // length of 2.8, which equals speed 6 × 1.4 / 3.
                                    playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 1.4f);
                                    playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 1.4f);
                                }

                                // The animation counter drops by 2 per call. When it reaches 1 or
                                // less, it restarts at btAnimationCount·5 + 4; for example, a
                                // count of 3 restarts it at 19. Only bullets in the non-bomb
                                // branch whose slot exists are animated here.
                                playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btAnimationNumber -= 2;
                                if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btAnimationNumber <= 1)
                                {
                                    playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btAnimationNumber = (byte)((playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btAnimationCount * 5) + 4);
                                }
                            }
                        }
                        else if ((gunsInfo[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunInfoNumber].btFlags & 32) == 32)/*"FlyingBomb"*/
                        {
                            // Flying-bomb bullets, chosen by flag 32 of the gun's gunsInfo entry,
                            // move in a straight line at 4 times their step, like plain bullets.
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 4);
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 4);
                        }
                        else if (((gunsInfo[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunInfoNumber].btFlags & 64) == 64))/*"FallingBomb"*/
                        {
                            // Falling-bomb bullets, chosen by flag 64, move with the same straight
                            // 4× step as flying bombs.
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 4);
                            playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 4);
                        }
                    }


                    //Если тип снаряда нематериален, т.е игрок выстрелил нематериальной пулей
                    else if (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].btBulletTypeName == 4)
                    {
                        // Type 4 bullets also move 4× in a straight line. Unlike types 0 and 2/3,
                        // this branch does not test blIsBulletExist before moving.
                        playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.X += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.X * 4);
                        playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletPosition.Y += (playerBulletsList[btPlayerRobot, btPlayerGunsCounter, btPlayerGunsBullets].v2BulletdXdY.Y * 4);
                    }

                }
            }

        }//public void fnPlayerRobotShootUpdate(...)



        //Обновление пуль врагов, вызов движения, поворотов + функция наведения на игрока
        public void fnEnemiesRobotsShootUpdate(byte btEnemiesCount, PlayerRobot[] playerRobots, EnemiesList[] enemiesList)
        {
            //Обновление времени перезарядки пушек на врагах        
            for (byte btEnemiesCounter = 0; btEnemiesCounter < btEnemiesCount; btEnemiesCounter++)
            {
                // Each enemy is treated as having exactly 2 guns. Its reload timer drops by 1 per
                // call, half the player rate, and is clamped to 0 the same way.
                for (byte btEnemiesGunsCounter = 0; btEnemiesGunsCounter < 2; btEnemiesGunsCounter++)
                {
                    // A positive timer means the gun is still reloading. The else branch also
                    // pulls any negative value back to 0.
                    if (enemiesGunsList[btEnemiesCounter, btEnemiesGunsCounter].shGunReloaded > 0)
                    {
                        enemiesGunsList[btEnemiesCounter, btEnemiesGunsCounter].shGunReloaded -= 1;
                    }
                    else
                    {
                        enemiesGunsList[btEnemiesCounter, btEnemiesGunsCounter].shGunReloaded = 0;
                    }
                }
            }


            //Обновление пуль врагов
            for (byte btEnemiesCounter = 0; btEnemiesCounter < btEnemiesCount; btEnemiesCounter++)
            {
                // Same slot layout as the player: enemy index, then 2 guns, then 20 bullets per
                // gun. Only the first btEnemiesCount enemies are visited.
                for (byte btEnemiesGunsCounter = 0; btEnemiesGunsCounter < 2; btEnemiesGunsCounter++)
                {
                    // Enemy bullet types use the same codes as player bullets, 0, 2, 3 and 4. Any
                    // other type is left unchanged.
                    for (byte btEnemiesGunsBullets = 0; btEnemiesGunsBullets < 20; btEnemiesGunsBullets++)
                    {
                        //Если тип снаряда мирный 
                        if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btBulletTypeName == 0)//Враги: обновление пули мирного типа
                        {
                            //Если снаряд сущечествует то обновляем его положениe в пространстве
                            if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].blIsBulletExist == true)
                            {
                                // Enemy bullets advance by exactly their stored step, with no
                                // multiplier.
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                            }
                        }

                        //Обновление пуль не являющиеся мирными, здесь тип пуль врага является "Бластер", "Лазер"
                        else if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btBulletTypeName == 2 || enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btBulletTypeName == 3)
                        {

                            // Here every flag test reads the bullet's own btGunInfoNumber,
                            // including the bomb flags 32 and 64 and the homing flag 16. So an
                            // enemy bullet keeps the behaviour of the weapon that fired it.
                            if ((gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].btFlags & 32) != 32 && (gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].btFlags & 64) != 64)
                            {
                                //Проверяем есть ли пуля, если есть то обновляем местоположение снаряда
                                if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].blIsBulletExist == true)
                                {
                                    //Враг выстрелил не самонаводящимся снарядом 
                                    if ((gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].btFlags & 16) != 16)
                                    {
                                        // Non-homing enemy bullet: a straight move by one step.
                                        enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                        enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                                    }
                                    //Если снаряд самонаводящийся
                                    else
                                    {
                                        // As on the player side, a zero offset is what is left
                                        // when no target exists, and it disables steering.
                                        float fltNearestPlayer_dx = 0;
                                        float fltNearestPlayer_dy = 0;
                                        float fltlengthToNearestPlayerPlusGrow = 0;
                                        float fltNearestPlayerDirect_dx = 0;
                                        float fltNearestPlayerDirect_dy = 0;

                                        // Receives the index of the chosen player robot. It is 0
                                        // when none exists.
                                        byte btPlayerNumber = 0;

                                        // Looks for the nearest existing player among 4 slots. dx
                                        // and dy point from the bullet to that player.
                                        fnGetNearestPlayerRobot(playerRobots, enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition, ref fltNearestPlayer_dx, ref fltNearestPlayer_dy, ref btPlayerNumber);



                                        // Distance to the chosen player, used to normalise the
                                        // direction.
                                        fltlengthToNearestPlayerPlusGrow = (float)Math.Sqrt(fltNearestPlayer_dx * fltNearestPlayer_dx + fltNearestPlayer_dy * fltNearestPlayer_dy);

                                        // Distances under 1 skip steering, so the bullet keeps its
                                        // previous step.
                                        if ((int)fltlengthToNearestPlayerPlusGrow != 0)
                                        {
                                            // Same formula as the player homing code: unit
                                            // direction × fltBulletSpeed / 3. With speed 6, the
                                            // step length is 2.
                                            fltNearestPlayerDirect_dx = fltNearestPlayer_dx * gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].fltBulletSpeed / fltlengthToNearestPlayerPlusGrow / 3;
                                            fltNearestPlayerDirect_dy = fltNearestPlayer_dy * gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].fltBulletSpeed / fltlengthToNearestPlayerPlusGrow / 3;


                                            // Replaces the step with the desired one, so the turn
                                            // is instant.
                                            enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X += fltNearestPlayerDirect_dx - enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                            enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y += fltNearestPlayerDirect_dy - enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;

                                            // The sprite angle follows the new step, offset by π/2
                                            // as for player bullets.
                                            enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].fltRotationBullet = (float)Math.Atan2(enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y, enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X) + 1.57079633f;
                                        }


                                        // Enemy homing bullets move by one full step, so they
                                        // travel fltBulletSpeed / 3 per frame; with speed 6 that
                                        // is 2. Player homing bullets move 1.4 times their step.
                                        enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                        enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                                    }

                                    //Обновление анимации
                                    enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btAnimationNumber -= 1;
                                    // For a byte counter, <= 0 holds only at 0. The counter then
                                    // restarts at btAnimationCount·3 + 2; for example, a count of
                                    // 3 gives 11.
                                    if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btAnimationNumber <= 0)
                                    {
                                        // The enemy frame cycle uses ·3 + 2 and counts down by 1.
                                        // The player cycle uses ·5 + 4 and counts down by 2.
                                        enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btAnimationNumber = (byte)((enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btAnimationCount * 3) + 2);
                                    }
                                }
                            }
                            else if ((gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].btFlags & 32) == 32)
                            {
                                // Enemy flying bomb (flag 32): a straight move by one step.
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                            }
                            else if ((gunsInfo[enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btGunInfoNumber].btFlags & 64) == 64)
                            {
                                // Enemy falling bomb (flag 64): a straight move by one step.
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                                enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                            }

                        }

                        //Если тип снаряда нематериален, т.е враг выстрелил нематериальной пулей
                        else if (enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].btBulletTypeName == 4)
                        {
                            // Type 4 enemy bullets also move one step with no existence check.
                            enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.X += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.X;
                            enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletPosition.Y += enemiesBulletsList[btEnemiesCounter, btEnemiesGunsCounter, btEnemiesGunsBullets].v2BulletdXdY.Y;
                        }
                    }
                }
            }
        }//public void fnEnemiesRobotsShootUpdate()




        
        //Получить ближайшего игрока, по поданной позиции. Возвращает (dx, dy) - расстояния по двум координатам X Y
        public static void fnGetNearestPlayerRobot(PlayerRobot[] playerRobots, Vector2 v2EnemyPosiotion, ref float dx, ref float dy, ref byte btPlayerNumber)
        {
            // Index of the best player so far. It is used both as a slot in the distance array and
            // to read back its stored distance.
            byte btWantedPlayerInALife = 0;
            // A single counter is shared by the first search, the skip loop and the comparison
            // loop, so each one continues where the previous stopped.
            byte btPlayerCounter = 0;

            // Each slot holds a player's distance × 100, truncated to an int. Comparisons are
            // therefore made at a 0.01 resolution.
            int[] intArrayDeterminationOfTheNearestPlayer = new int[4];
            float[] fltArrayPlayersCoordinatesDxDy_dx = new float[4];
            float[] fltArrayPlayersCoordinatesDxDy_dy = new float[4];

            // If no player exists, the caller receives index 0, and dx and dy keep whatever the
            // caller passed in.
            btPlayerNumber = 0;

            // Finds the first existing player among the 4 slots and takes it as the starting best.
            // The counter stops on that player's index, or on 4 if none exists.
            for (; btPlayerCounter < 4; btPlayerCounter++)
            {
                if (playerRobots[btPlayerCounter].blIsExist == true)
                {
                    btWantedPlayerInALife = btPlayerCounter;
                    btPlayerNumber = btPlayerCounter;

                    dx = playerRobots[btPlayerCounter].v2PlayerPosition.X - v2EnemyPosiotion.X;
                    dy = playerRobots[btPlayerCounter].v2PlayerPosition.Y - v2EnemyPosiotion.Y;

                    break;
                }
            }


            // Skips slots whose player does not exist. The bound of 3 keeps the index inside the 4
            // slots, and the left-to-right && prevents reading slot 4.
            while ((btPlayerCounter < 3) && (playerRobots[btPlayerCounter].blIsExist == false))
            {
                btPlayerCounter += 1;
            }


            // The comparison runs only if some player was found. A counter of 4 means the first
            // loop found none.
            if (btPlayerCounter < 4)
            {
                // Scanning starts at the best player itself. On that first pass the player is
                // compared with itself, which never swaps because the distances are equal.
                for (; btPlayerCounter < 4; btPlayerCounter++)
                {
                    if (playerRobots[btPlayerCounter].blIsExist == true)
                    {
                        // The candidate's offset from the given position, kept per slot so that a
                        // swap can copy it into dx and dy.
                        fltArrayPlayersCoordinatesDxDy_dx[btPlayerCounter] = playerRobots[btPlayerCounter].v2PlayerPosition.X - v2EnemyPosiotion.X;
                        fltArrayPlayersCoordinatesDxDy_dy[btPlayerCounter] = playerRobots[btPlayerCounter].v2PlayerPosition.Y - v2EnemyPosiotion.Y;


                        // The best distance is recomputed from the current dx and dy on every
                        // pass, because the best can change during the loop.
                        intArrayDeterminationOfTheNearestPlayer[btWantedPlayerInALife] = (int)((float)Math.Sqrt(dx * dx + dy * dy) * 100);

                        intArrayDeterminationOfTheNearestPlayer[btPlayerCounter] = (int)((float)Math.Sqrt(fltArrayPlayersCoordinatesDxDy_dx[btPlayerCounter] * fltArrayPlayersCoordinatesDxDy_dx[btPlayerCounter] + fltArrayPlayersCoordinatesDxDy_dy[btPlayerCounter] * fltArrayPlayersCoordinatesDxDy_dy[btPlayerCounter]) * 100);

                        // If either scaled distance is 0 (closer than 0.01), the comparison is
                        // skipped. A candidate sitting exactly on the position can then never
                        // replace the current best.
                        if (intArrayDeterminationOfTheNearestPlayer[btWantedPlayerInALife] != 0 && intArrayDeterminationOfTheNearestPlayer[btPlayerCounter] != 0)
                        {
                            // Strictly greater, so ties keep the earlier index. For example, a
                            // best distance of 12.345 becomes 1234, and a candidate at 8.0 becomes
                            // 800, so the candidate wins.
                            if (intArrayDeterminationOfTheNearestPlayer[btWantedPlayerInALife] > intArrayDeterminationOfTheNearestPlayer[btPlayerCounter])
                            {
                                btWantedPlayerInALife = btPlayerCounter;
                                btPlayerNumber = btPlayerCounter;
                                dx = fltArrayPlayersCoordinatesDxDy_dx[btPlayerCounter];
                                dy = fltArrayPlayersCoordinatesDxDy_dy[btPlayerCounter];
                            }
                        }
                    }
                }
            }
        }//public static void fnGetNearestPlayerRobot(…)



        //Получить ближайшего врага, по поданной позиции. Возвращает (dx, dy) - расстояния по двум координатам X Y
        public static void fnGetNearestEnemyRobot(EnemiesList[] enemiesList, Vector2 v2PlayerPosiotion, ref float dx, ref float dy)
        {
            // Same algorithm as fnGetNearestPlayerRobot, over 30 enemy slots and without returning
            // the index. enemiesList must have at least 30 entries.
            byte btWantedEnemyInALife = 0;
            byte btEnemyCounter = 0;

            // Scaled distances (× 100, truncated to int), indexed by enemy slot.
            int[] intArrayDeterminationOfTheNearestEnemy = new int[30];

            //Массивы где хранятся (dx, dy) для врагов
            float[] fltArrayEnemiesCoordinatesDxDy_dx = new float[30];
            // The enemy's offset per slot, copied into dx and dy when that enemy becomes the best.
            float[] fltArrayEnemiesCoordinatesDxDy_dy = new float[30];


            // The first existing enemy becomes the starting best. When none exists, dx and dy keep
            // the caller's values.
            for (; btEnemyCounter < 30; btEnemyCounter++)
            {
                if (enemiesList[btEnemyCounter].blIsExist == true)
                {
                    btWantedEnemyInALife = btEnemyCounter;
                    dx = enemiesList[btEnemyCounter].v2RobotPosition.X - v2PlayerPosiotion.X;
                    dy = enemiesList[btEnemyCounter].v2RobotPosition.Y - v2PlayerPosiotion.Y;
                    break;
                }
            }


            // The bound of 29 keeps the skip loop inside the 30 slots.
            while ((btEnemyCounter < 29) && (enemiesList[btEnemyCounter].blIsExist == false))
            {
                btEnemyCounter += 1;
            }


            // A counter below 30 means an existing enemy was found.
            if (btEnemyCounter < 30)
            {
                // The comparison starts at the current best itself, so its first pass is a
                // self-comparison that never swaps.
                for (; btEnemyCounter < 30; btEnemyCounter++)
                {
                    if (enemiesList[btEnemyCounter].blIsExist == true)
                    {

                        // The offset points from the given position to this enemy.
                        fltArrayEnemiesCoordinatesDxDy_dx[btEnemyCounter] = enemiesList[btEnemyCounter].v2RobotPosition.X - v2PlayerPosiotion.X;
                        fltArrayEnemiesCoordinatesDxDy_dy[btEnemyCounter] = enemiesList[btEnemyCounter].v2RobotPosition.Y - v2PlayerPosiotion.Y;


                        // The best distance is recomputed from dx and dy each pass, so it always
                        // reflects the latest swap.
                        intArrayDeterminationOfTheNearestEnemy[btWantedEnemyInALife] = (int)((float)Math.Sqrt(dx * dx + dy * dy) * 100);
                        intArrayDeterminationOfTheNearestEnemy[btEnemyCounter] = (int)((float)Math.Sqrt(fltArrayEnemiesCoordinatesDxDy_dx[btEnemyCounter] * fltArrayEnemiesCoordinatesDxDy_dx[btEnemyCounter] + fltArrayEnemiesCoordinatesDxDy_dy[btEnemyCounter] * fltArrayEnemiesCoordinatesDxDy_dy[btEnemyCounter]) * 100);

                        // A zero scaled distance on either side blocks the swap.
                        if (intArrayDeterminationOfTheNearestEnemy[btWantedEnemyInALife] != 0 && intArrayDeterminationOfTheNearestEnemy[btEnemyCounter] != 0)
                        {
                            // Only a strictly shorter distance replaces the best, so among equal
                            // distances the lower slot index wins.
                            if (intArrayDeterminationOfTheNearestEnemy[btWantedEnemyInALife] > intArrayDeterminationOfTheNearestEnemy[btEnemyCounter])
                            {
                                btWantedEnemyInALife = btEnemyCounter;

                                // The result is the winning enemy's offset, not its position.
                                dx = fltArrayEnemiesCoordinatesDxDy_dx[btEnemyCounter];
                                dy = fltArrayEnemiesCoordinatesDxDy_dy[btEnemyCounter];
                            }
                        }
                    }
                }
            }
        }//public static void fnGetNearestEnemyRobot(…)


        //Отрисовка пушек игроков
        public void fnDrawPlayerGuns(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, bool blIsExist, byte btPlayerRobot, byte btPlayerGunsCount, bool blIsPlayerStriked, Matrix translationMatrix)
        {

            // The caller's batch is ended and a new one begun with translationMatrix and
            // sprites in draw order. The caller must have called Begin first, and it must call End
            // after this method, because the batch is left open.
            spriteBatch.End();
            // Deferred sorting draws sprites in call order. No sampler state and no effect are
            // passed, and translationMatrix shifts every gun.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            // When the robot does not exist, nothing is drawn, but the batch is still restarted
            // with translationMatrix.
            if (blIsExist == true)
            {
                // Only the first btPlayerGunsCount guns of this robot are drawn.
                for (byte btPlayerGunsCounter = 0; btPlayerGunsCounter < btPlayerGunsCount; btPlayerGunsCounter++)
                {
                    //Если это не щиты 
                    if (playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunRobotType != 72)
                    {
                        //Если пушка не находится под страйком
                        if (blIsPlayerStriked == false)
                        {
                            // Draws at v2GunPosition minus the recoil offset, at the texture's own
                            // size. The rotation comes from gun 0, and the origin is the texture
                            // centre; integer division makes a width of 15 give an origin of 7.
                            // Because the rectangle matches the texture size, the rectangle's X
                            // and Y mark where that centre lands.
                            spriteBatch.Draw(GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum],
                             new Rectangle((int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPosition.X - (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.X,
                                         (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPosition.Y - (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.Y,
                                         GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Width,
                                         GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Height),
                                         null,
                                         Color.White,
                                         playerGunsList[btPlayerRobot, 0].fltRotationGuns,
                                         new Vector2(GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Width / 2, GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Height / 2),
                                     SpriteEffects.None, 0);//Начало вращения
                        }
                    //Если пушка находится под страйком 
                        else
                        {

                            // One Color entry per texel of the gun texture.
                            int intColorDataCount = (GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Width) * (GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Height);
                            Color[] intColorData = new Color[intColorDataCount];

                            // A texture of the same size is made on every call for each struck
                            // gun. It receives the whitened copy of the pixels.
                            Texture2D textureWhite = new Texture2D(graphics.GraphicsDevice, GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Width, GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Height);

                            // Copies the gun's pixels out so they can be recoloured without
                            // changing the shared texture in GunsTextures.
                            GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].GetData(intColorData);

                            // Every pixel with non-zero alpha gets white RGB and keeps its own
                            // alpha. The gun therefore draws as a white silhouette of its own
                            // shape.
                            for (int intDataCount = 0; intDataCount < intColorDataCount; intDataCount++)
                            {
                                if (intColorData[intDataCount].A != 0)
                                {
                                    intColorData[intDataCount].R = intColorData[intDataCount].G = intColorData[intDataCount].B = 255;
                                }
                            }

                            //Set the data
                            textureWhite.SetData(intColorData);

                            //Draw the texture on the screen.    
                            spriteBatch.Draw(textureWhite,
                             new Rectangle((int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPosition.X - (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.X,
                                         (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPosition.Y - (int)playerGunsList[btPlayerRobot, btPlayerGunsCounter].v2GunPositiondXdY.Y,
                                         GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Width,
                                         GunsTextures[playerGunsList[btPlayerRobot, btPlayerGunsCounter].btGunTexturesNum].Height),
                                         null,
                                         Color.White,
                                         playerGunsList[btPlayerRobot, 0].fltRotationGuns,
                                         new Vector2(textureWhite.Width / 2, textureWhite.Height / 2),
                                     SpriteEffects.None, 0);//Начало вращения

                            // The batch is Deferred, so the draw is sent only at End. Ending
                            // before Dispose makes sure textureWhite is still alive when it is
                            // rendered.
                            spriteBatch.End();
                            // Frees the temporary texture made for this gun in this frame.
                            textureWhite.Dispose();
                            // Restarts the batch with the same settings. Later guns, and the
                            // caller's own End, then find an open batch.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        }
                    }
                }
            }
        }//public void fnDrawPlayerGuns(…)

    }//class Gun
}
