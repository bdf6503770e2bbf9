/*
 * Spawns enemy projectiles in a single pass. For each existing enemy, each of its two gun slots
 * fires by its type code once it has finished reloading and has a nonzero X position. Firing
 * writes state held on the Gun object: reload counters, clip counters and recoil values in
 * enemiesGunsList, and the first free entries of each gun's pool of 20 bullets in
 * enemiesBulletsList. The values come from rows of gunsInfo. Slot 0 is handled before slot 1, and
 * firing slot 0 also restarts slot 1's reload, so one gun can hold the other back within the same
 * call. Each spawned shot or volley sends one sound command.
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
        /// <summary>
        /// Takes the enemy array, the number of its leading entries to scan, and the player robots,
        /// which only the aimed-shot branches read. Nothing is returned; every result lands in
        /// enemiesGunsList and enemiesBulletsList, indexed by the enemy's position in enemiesList.
        /// Those arrays therefore need at least btEnemiesCount rows, two gun slots per row and 20
        /// bullet entries per gun. This method only ever sets shGunReloaded and never lowers it, so
        /// a gun fires again only once its counter is back at 0. If the value set here is itself 0,
        /// the gun is ready again on the next call.
        /// </summary>
        public void fnEnemiesRobotShoot(EnemiesList[] enemiesList, byte btEnemiesCount, PlayerRobot[] playerRobots)
        {
			// The byte counter and btEnemiesCount share the byte range, so the counter can at most
			// reach 255 and the loop always ends. A count of 0 skips all work.
			for (byte btEnemiesCounter = 0; btEnemiesCounter < btEnemiesCount; btEnemiesCounter += 1)
			{
				// Enemies whose blIsExist is false are passed over entirely. Their gun counters,
				// recoil values and bullet pools are left exactly as they were by this pass.
				if (enemiesList[btEnemiesCounter].blIsExist)
				{
                    // A gun fires only when its reload counter is exactly 0 and the integer part
                    // of its X position is nonzero. The int cast truncates toward zero, so a gun
                    // at X = 0.7 or X = -0.4 counts as having no position and stays silent. A type
                    // code outside 0 to 4 passes this test but matches no branch below, so nothing
                    // is fired and no reload is set for that gun.
                    if (enemiesGunsList[btEnemiesCounter, 0].shGunReloaded == 0 && (int)enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X != 0)
                    {
                        // Type 0 is the one slot 0 branch that leaves btGunMoved alone, so it
                        // applies no recoil value; the other types all set it before spawning.
                        if (enemiesGunsList[btEnemiesCounter, 0].btGunTypeName == 0)
                        {
                            // Reload values come from the gunsInfo row picked by btGunRobotType.
                            // Bullet speed, damage, flags and most bullet properties come from the
                            // row picked by btGunInfoNumber instead. The short is divided as an
                            // int and cast back, so odd values round down: shReloadSpeed 31 gives
                            // 15. The counter is set before a free bullet entry is searched for,
                            // so the wait starts even when no bullet can be spawned.
                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shReloadSpeed / 2);
                            // Firing the first gun also restarts the second gun's counter at a
                            // quarter of that gun's own reload speed, whether or not slot 1 holds
                            // a gun. With shReloadSpeed 40 the second gun waits 10. A speed below
                            // 4 gives a quarter of 0, so slot 1 can still fire later in this same
                            // call.
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 4);

                            // In this branch the shot is counted before the search for a free
                            // entry, so it counts toward the clip even when all 20 entries of the
                            // pool are live and no bullet appears.
                            enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                            // When the count reaches the clip size, it restarts at 0 and half of
                            // the clip reload replaces the normal reload written just above.
                            // Example: with btClip 3 and shClipReload 90, the third shot leaves
                            // btBooletsShooted at 0 and shGunReloaded at 45.
                            if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                            {
                                enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                            }

                            // Each gun owns 20 bullet entries, and the first entry whose
                            // blIsBulletExist is false is reused for the new shot. When all 20 are
                            // live, the loop runs out without spawning anything.
                            for (int i = 0; i < 20; i++)
                            {
                                
                                if (enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist == false)
                                {
                                    // The bullet starts one unit from the gun position along the
                                    // gun's rotation angle: a gun at (100, 50) with rotation 0
                                    // spawns it at (101, 50). That offset points a quarter turn
                                    // away from the flight direction computed below, which for
                                    // rotation 0 is straight along negative Y.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                    // MathHelper.PiOver2 is π/2 as a float. The flight direction is the
                                    // gun rotation turned back a quarter turn, so rotation θ moves
                                    // along (sin θ, -cos θ). Speed is fltBulletSpeed / 1.25.
                                    // Example: speed 10 at rotation 0 gives dXdY (0, -8).
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter,0,i].btBulletTypeName = 0;
                                    // The texture number is read from the btGunRobotType row,
                                    // unlike damage and speed, which use the btGunInfoNumber row;
                                    // the two indices can name different rows.
                                    enemiesBulletsList[btEnemiesCounter,0,i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                    // Setting blIsBulletExist marks the entry as taken. Later
                                    // searches in this gun's pool, including the next call's, skip
                                    // it until the flag is cleared again.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;                                    
                                    // The bullet keeps the gun's rotation from the moment of
                                    // firing as a plain float. If the gun turns afterwards, this
                                    // stored angle does not follow it.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                    // Damage is copied as a value from shLoss at fire time, so
                                    // changing gunsInfo later has no effect on bullets already in
                                    // flight.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;

                                    // The type code and sprite count are copied from the
                                    // btGunInfoNumber row onto the bullet, so each live entry
                                    // carries its own copies rather than pointing back at the gun.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                    // The animation index starts at three times the sprite count
                                    // plus two; with 4 sprites it is 14. The result is cast to
                                    // byte, so sprite counts up to 84 fit (84 × 3 + 2 = 254), and
                                    // a count of 85 would wrap to 1.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                    // The bullet records which gunsInfo row produced it, so that
                                    // row can be found again from the bullet alone, even after the
                                    // gun's own btGunInfoNumber changes.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                    // Sound id 2 is labelled cannon in its inline comment, and the
                                    // second argument 1 is labelled as switching on. The command
                                    // is sent only when a bullet is actually spawned.
                                    Sound.fnSendCommandToSoundsType1((byte)2/*Пушка*/, (byte)1/*Включается*/);


                                    // Setting i to 20 ends the search right after the first free
                                    // entry is filled, so this branch spawns at most one bullet
                                    // per gun per call.
                                    i = 20;
                                }
                                
                            }
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 0].btGunTypeName == 1)
                        {
                            // This is the same reload rule as type 0: half of this gun's
                            // shReloadSpeed, and a quarter of its own speed for the second gun,
                            // written before any free entry is known.
                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shReloadSpeed / 2);
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 4);
                            
                            // btGunMoved becomes four times btFeedback from the btGunRobotType
                            // row; feedback 5 gives 20. The byte cast wraps from 64 upward, so
                            // feedback 64 gives 0. It is written before the slot search, so the
                            // recoil value is set even when the pool is full.
                            enemiesGunsList[btEnemiesCounter,0].btGunMoved = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btFeedback * 4);
                            for (int i = 0; i < 20; i++)
                            {
                                if (enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist == false)
                                {
                                    
                                    // Here the shot is counted only once a free entry has been
                                    // found, so a full pool does not use up the clip.
                                    enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                                    if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                        enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                                    }
                                    
                                    // btExistTime of 10 is written only in the type 1 branches.
                                    // Bullets of the other types leave whatever value the reused
                                    // entry held from earlier.
                                    enemiesBulletsList[btEnemiesCounter,0,i].btExistTime = 10;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                    // The spawn point is stored again in v2BulletPositionBegin.
                                    // Vector2 is a struct, so this is a copy, and later moves of
                                    // v2BulletPosition do not change it.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPositionBegin = enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition;
                                    // This type ignores fltBulletSpeed and always steps by 1.25
                                    // along the same heading the other types use: at rotation 0
                                    // the step is (0, -1.25), and at rotation π/2 it is (1.25, 0).
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;

                                    enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                    // Any nonzero gauss value in the table becomes 1 on the
                                    // bullet, so the bullet's copy only ever holds 0 or 1; a table
                                    // value of 5 gives 1.
                                    if (gunsInfo[(int)enemiesGunsList[btEnemiesCounter,0].btGunInfoNumber].gauss == 0)
                                    {
                                        enemiesBulletsList[btEnemiesCounter, 0, i].gauss = 0;
                                    }
                                    else
                                    {
                                        enemiesBulletsList[btEnemiesCounter, 0, i].gauss = 1;
                                    }

                                    // Sound id 3 is labelled laser in its inline comment, with the
                                    // same switching-on argument as the other branches.
                                    Sound.fnSendCommandToSoundsType1((byte)3/*Лазер*/, (byte)1 /*Включается*/);
                                    i = 20;
                                }
                            }
                           
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 0].btGunTypeName == 2 || enemiesGunsList[btEnemiesCounter, 0].btGunTypeName == 3)
                        {
                            // Types 2 and 3 share one branch. The reload, the quarter delay on the
                            // second gun and the recoil are all applied first, before btFlags
                            // decides which kind of shot follows.
                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shReloadSpeed / 2);
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 4);

                            enemiesGunsList[btEnemiesCounter, 0].btGunMoved = (byte)((gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btFeedback) * 4);
                            // Bits 32 and 64 of the btGunInfoNumber row's btFlags pick the shot.
                            // Neither bit gives one plain projectile, bit 32 gives a three-bullet
                            // volley, and bit 64 alone gives an aimed shot. Both tests here must
                            // hold to enter this block. For example, btFlags 96 has both bits set
                            // and goes to the volley branch, because that branch is tested first.
                            if((gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btFlags & 32 ) != 32 &&
								(gunsInfo[enemiesGunsList[btEnemiesCounter,0].btGunInfoNumber].btFlags & 64) != 64)
                            {
                                // The plain projectile uses the same first-free search over the
                                // gun's 20 entries as the other single-shot branches.
                                for (int i = 0; i < 20; i++)
                                {
                                    if (enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist == false)
                                    {

                                        enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                                        }

                                        // As in the other branches, the spawn point is one unit
                                        // from the gun along its rotation, and the step is
                                        // fltBulletSpeed divided by 1.25 along the quarter-turned
                                        // heading.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                        // Types 2, 3 and 4 copy the explosion radius onto the
                                        // bullet. Types 0 and 1 never write btExplRadius, so their
                                        // entries keep the value left by any earlier use.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                        // Sound id 4 is labelled rocket launcher in its inline
                                        // comment.
                                        Sound.fnSendCommandToSoundsType1((byte)4/*ракетница*/, (byte)1/*Включается*/);
                                        i = 20;
                                    }
                                }
                            }
                            // DRUM_MISSILE 
                            else if((gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btFlags & 32) == 32)
                            {
                                // The search stops at index 17 so that the two extra entries, i +
                                // 1 and i + 2, stay inside the 20-entry pool: a free entry at 17
                                // leads to writes at 17, 18 and 19. Only entry i is tested for
                                // being free.
                                for (int i = 0; i < 20 - 2; i++)
                                {
                                    if (enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist == false)
                                    {

                                        // The whole three-bullet volley counts as a single shot
                                        // against the clip, because the counter is raised once
                                        // before the three entries are filled.
                                        enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                                        }

                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                        // The first bullet's heading is turned by minus
                                        // 0.005340708 times btDisorderRate radians from the
                                        // straight heading. With btDisorderRate 10 the turn is
                                        // 0.05340708. With a rate of 0, all three bullets fly
                                        // exactly the same way.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 - (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 - (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                        // Advancing i moves to the next entry in the pool, where
                                        // the second bullet of the volley is written.
                                        i++;

                                        // All three bullets start from the same spawn point and
                                        // carry the same damage, radius, type and animation start;
                                        // only their headings differ.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                        // The middle bullet has no spread term and flies straight
                                        // along the gun's heading, exactly like the plain
                                        // projectile.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                        // Advancing i again moves to the entry for the third
                                        // bullet; the loop bound above keeps this index at 19 or
                                        // below.
                                        i++;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                        // The third bullet mirrors the first with a plus sign, so
                                        // the volley fans out evenly on both sides of the middle
                                        // bullet. With rate 10 the headings differ by -0.05340708,
                                        // 0 and +0.05340708.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 + (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 + (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                        // Sound id 5 is labelled drum rocket launcher in its
                                        // inline comment; one command covers the whole volley.
                                        Sound.fnSendCommandToSoundsType1((byte)5/*Барабанная ракетница*/, (byte)1/*Включается*/);
                                        // i is already two past the free entry at this point.
                                        // Setting it to 20 ends the search, so only one volley is
                                        // fired per call.
                                        i = 20;
                                    }
                                }
                            }
                            else if((gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btFlags & 64) == 64)
                            {
                                // These locals are declared once before the search. They are
                                // filled through the ref call below and used only for the single
                                // bullet this branch spawns.
                                byte btNearPlayer = 0;
                                float fltXDistance = 0,
                                      fltYDistance = 0,
                                      fltAngle = 0;
                                for(int i = 0;i< 20; i++)
                                {
                                    if(enemiesBulletsList[btEnemiesCounter,0,i].blIsBulletExist == false)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                                        }

                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);

                                        // The spawn point, not the gun position, is passed in.
                                        // Through its ref arguments the call writes back an X
                                        // distance, a Y distance and an index into playerRobots.
                                        Gun.fnGetNearestPlayerRobot(playerRobots, enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition, ref fltXDistance, ref fltYDistance, ref btNearPlayer);
                                        // Math.Atan2 turns the returned distances into a heading
                                        // in radians for all four quadrants. Distances (3, 4) give
                                        // about 0.927 radians. When both are 0 the angle is 0, and
                                        // the bullet moves along positive X.
                                        fltAngle = (float)Math.Atan2(fltYDistance, fltXDistance);
                                         
                                        // The chosen player's position at the moment of firing is
                                        // copied into v2BulletPositionEnd. If that player moves
                                        // later, the stored end point stays where it was.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPositionEnd.X = playerRobots[btNearPlayer].v2PlayerPosition.X;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPositionEnd.Y = playerRobots[btNearPlayer].v2PlayerPosition.Y;
                                        // Unlike the other types, no quarter-turn shift is applied
                                        // here: the bullet flies along the returned distance
                                        // vector itself. With fltBulletSpeed 10 and distances (3,
                                        // 4), the step is 8 × (0.6, 0.8) = (4.8, 6.4).
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(fltAngle);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(fltAngle);

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                        // The bullet still stores the gun's rotation rather than
                                        // the aimed heading, so in this branch fltRotationBullet
                                        // and the direction of v2BulletdXdY can point different
                                        // ways.
                                        enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);

                                        // Sound id 6 carries no label in its inline comment; only
                                        // the second argument is labelled as switching on.
                                        Sound.fnSendCommandToSoundsType1((byte)6, (byte)1/*Включается*/);
                                        i = 20;
                                    }
                                }
                            }
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 0].btGunTypeName == 4)
                        {
                            // Type 4 sets the same reload, second-gun delay and recoil as types 2
                            // and 3. It then fires one bullet with explosion radius and without
                            // looking at btFlags.
                            enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shReloadSpeed / 2);
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 4);

                            enemiesGunsList[btEnemiesCounter, 0].btGunMoved = (byte)((gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btFeedback) * 4);
                            for (int i = 0; i < 20; i++)
                            {
                                if (enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist == false)
                                {

                                    // As in the other single-shot branches, the clip count rises
                                    // only after a free entry has been found.
                                    enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted++;
                                    if (enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btClip)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 0].btBooletsShooted = 0;
                                        enemiesGunsList[btEnemiesCounter, 0].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].shClipReload / 2);
                                    }

                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 0].v2GunPosition.Y);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunRobotType].btBulletNumber;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].blIsBulletExist = true;
                                    enemiesBulletsList[btEnemiesCounter, 0, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;

                                    enemiesBulletsList[btEnemiesCounter, 0, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].shLoss;
                                    // The explosion radius is copied here as well, from the
                                    // btGunInfoNumber row.
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btExplRadius;

                                    enemiesBulletsList[btEnemiesCounter, 0, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber].btBulletSpritesCount);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 0, i].btAnimationCount * 3 + 2);
                                    enemiesBulletsList[btEnemiesCounter, 0, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 0].btGunInfoNumber);


                                    // Sound id 7 is labelled shotgun in its inline comment; this
                                    // branch still spawns a single bullet per call.
                                    Sound.fnSendCommandToSoundsType1((byte)7/*Дробовик*/, (byte)1 /*Включается*/);
                                    i = 20;
                                }
                            }
                        }
                    }
                    // The second gun is tested after the first within the same enemy pass, so it
                    // sees any reload value the slot 0 branch has just written. Its own branches
                    // restart only its own counter and never delay slot 0.
                    if (enemiesGunsList[btEnemiesCounter, 1].shGunReloaded == 0 && (int)enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X != 0)
                    {
                        if (enemiesGunsList[btEnemiesCounter, 1].btGunTypeName == 0)
                        {
                            // The second gun's reload is half of its own shReloadSpeed, the same
                            // rule as the first gun's; it replaces the quarter delay slot 0 may
                            // have set earlier.
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 2);
                            for (int i = 0; i < 20; i++)
                            {
                                // Bullets from this gun go into its own 20 entries under second
                                // index 1, a pool kept apart from the first gun's.
                                if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                {

                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);

                                    // In this branch the shot is counted after a free entry is
                                    // found, so a full pool does not use up the clip.
                                    enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                    // The clip rule matches slot 0: reaching btClip resets the
                                    // count and replaces the reload with half of shClipReload. For
                                    // example, clip 5 and shClipReload 60 give a wait of 30 after
                                    // the fifth shot.
                                    if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                        enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                    }

                                    // Heading and speed follow the type 0 rule, here taken from
                                    // this gun's own rotation: fltBulletSpeed 10 at rotation 0
                                    // gives a step of (0, -8).
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = 0;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                    
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                    // The animation start is computed the same way as for the
                                    // first gun; 2 sprites give 8.
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);

                                    // This is the same cannon sound command used by the first
                                    // gun's type 0 branch.
                                    Sound.fnSendCommandToSoundsType1((byte)2/*Пушка*/, (byte)1/*Включается*/);
                                    i = 20;
                                }
                                
                            }
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 1].btGunTypeName == 1)
                        {
                            // The second gun's type 1 branch restarts only its own reload, again
                            // at half of shReloadSpeed.
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 2);
                            // Recoil for the second gun is four times its btFeedback, with the
                            // same byte wrap from feedback 64 upward.
                            enemiesGunsList[btEnemiesCounter, 1].btGunMoved = (byte)((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btFeedback) * 4);
                            for (int i = 0; i < 20; i++)
                            {
                                if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                {

                                    enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                    if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                        enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                    }

                                    // The fixed lifetime of 10 is written for this gun's type 1
                                    // bullets too, and by no other type.
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btExistTime = 10;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                    // The begin point is again a struct copy of the spawn point,
                                    // so it keeps its value while v2BulletPosition moves.
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPositionBegin = enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition;
                                    // The step is a fixed 1.25 whatever fltBulletSpeed holds, as
                                    // in the first gun's type 1 branch.
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns- MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;

                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);

                                    // The table's gauss value is reduced to 0 or 1 on the bullet,
                                    // the same as for the first gun.
                                    if (gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].gauss == 0)
                                    {
                                        enemiesBulletsList[btEnemiesCounter, 1, i].gauss = 0;
                                    }
                                    else
                                    {
                                        enemiesBulletsList[btEnemiesCounter, 1, i].gauss = 1;
                                    }

                                    // This is the laser sound, one command per spawned bullet.
                                    Sound.fnSendCommandToSoundsType1((byte)3/*Лазер*/, (byte)1 /*Включается*/);
                                    i = 20;
                                }
                            }
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 1].btGunTypeName == 2 || enemiesGunsList[btEnemiesCounter, 1].btGunTypeName == 3)
                        {
                            // Types 2 and 3 on the second gun restart only this gun's reload and
                            // leave slot 0's counter as it is.
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 2);
                            enemiesGunsList[btEnemiesCounter, 1].btGunMoved = (byte)((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btFeedback) * 4);
                            // The flag tests match slot 0: neither bit gives a plain projectile,
                            // bit 32 takes priority as a volley, and bit 64 alone gives an aimed
                            // shot.
                            if ((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btFlags & 32) != 32 && (gunsInfo[(int)enemiesGunsList[btEnemiesCounter,1].btGunInfoNumber].btFlags & 64) != 64)
                            {
                                // The plain projectile takes the first free entry among this gun's
                                // 20.
                                for (int i = 0; i < 20; i++)
                                {
                                    if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                    {

                                        // The clip count rises once per spawned bullet in this
                                        // branch.
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                        }

                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                        // The explosion radius is copied from this gun's
                                        // btGunInfoNumber row.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;
                                        
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);

                                        // This is the rocket launcher sound, sent only when a
                                        // bullet was spawned.
                                        Sound.fnSendCommandToSoundsType1((byte)4/*ракетница*/, (byte)1/*Включается*/);
                                        i = 20;
                                    }
                                }
                            }
                            // DRUM_MISSILE 
                            else if ((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btFlags & 32) == 32)
                            {
                                // As for the first gun, the bound of 18 keeps all three writes, at
                                // i, i + 1 and i + 2, inside the 20-entry pool.
                                for (int i = 0; i < 20 - 2; i++)
                                {
                                    if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                    {

                                        // The volley counts once against this gun's clip.
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                        }

                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                        // The first bullet is turned by minus 0.005340708 times
                                        // btDisorderRate; with rate 20 the turn is 0.10681416
                                        // radians.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 - 0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btDisorderRate);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 - 0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btDisorderRate);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);
                                        // Advancing i moves to the entry for the middle bullet of
                                        // the volley.
                                        i++;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);
                                        // Advancing i again moves to the entry for the last
                                        // bullet, at most index 19.
                                        i++;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                        // The last bullet uses the same spread with a plus sign,
                                        // mirroring the first.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 + (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2 + (0.005340708f * gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btDisorderRate));
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);

                                        // This is the drum rocket launcher sound, one command for
                                        // the three bullets.
                                        Sound.fnSendCommandToSoundsType1((byte)5/*Барабанная ракетница*/, (byte)1/*Включается*/);
                                        // This ends the search after the single volley.
                                        i = 20;
                                    }
                                }
                            }
                            else if ((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btFlags & 64) == 64)
                            {
                                // As in slot 0, these locals are filled by the ref call and serve
                                // only the one bullet spawned below.
                                byte btNearPlayer = 0;
                                float fltXDistance = 0,
                                      fltYDistance = 0,
                                      fltAngle = 0;
                                for (int i = 0; i < 20; i++)
                                {
                                    if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                    {
                                        // The clip count rises once the free entry has been found.
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                        if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                        {
                                            enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                        }

                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);

                                        // The nearest-player query again starts from the bullet's
                                        // spawn point, not from the gun.
                                        Gun.fnGetNearestPlayerRobot(playerRobots, enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition, ref fltXDistance, ref fltYDistance, ref btNearPlayer);
                                        // This is the same Atan2 heading as in slot 0; zero
                                        // distances give angle 0.
                                        fltAngle = (float)Math.Atan2(fltYDistance, fltXDistance);

                                        // The target player's position at firing time is fixed as
                                        // the bullet's end point.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPositionEnd.X = playerRobots[btNearPlayer].v2PlayerPosition.X;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPositionEnd.Y = playerRobots[btNearPlayer].v2PlayerPosition.Y;
                                        // The step follows the returned distances with no
                                        // quarter-turn shift, at fltBulletSpeed divided by 1.25.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(fltAngle);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(fltAngle);

                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                        // The stored rotation is this gun's own angle, not the
                                        // aimed heading.
                                        enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;

                                        enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                        enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);

                                        // This is the unlabelled sound id 6 again, the same as the
                                        // first gun's aimed shot.
                                        Sound.fnSendCommandToSoundsType1((byte)6, (byte)1/*Включается*/);
                                        i = 20;
                                    }
                                }
                            }
                        }
                        else if (enemiesGunsList[btEnemiesCounter, 1].btGunTypeName == 4)
                        {
                            // Type 4 on the second gun sets only its own reload and recoil, then
                            // fires one bullet.
                            enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shReloadSpeed / 2);
                            enemiesGunsList[btEnemiesCounter, 1].btGunMoved = (byte)((gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btFeedback) * 4);
                            for (int i = 0; i < 20; i++)
                            {
                                if (enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist == false)
                                {

                                    // The clip count is raised only once a free entry exists.
                                    enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted++;
                                    if (enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted == gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btClip)
                                    {
                                        enemiesGunsList[btEnemiesCounter, 1].btBooletsShooted = 0;
                                        enemiesGunsList[btEnemiesCounter, 1].shGunReloaded = (short)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].shClipReload / 2);
                                    }

                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.X = ((float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.X);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletPosition.Y = ((float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns) + enemiesGunsList[btEnemiesCounter, 1].v2GunPosition.Y);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.X = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Cos(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].v2BulletdXdY.Y = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].fltBulletSpeed / 1.25f * (float)Math.Sin(enemiesGunsList[btEnemiesCounter, 0].fltRotationGuns - MathHelper.PiOver2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTextureNum = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunRobotType].btBulletNumber;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].blIsBulletExist = true;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].fltRotationBullet = enemiesGunsList[btEnemiesCounter, 1].fltRotationGuns;

                                    // Damage and explosion radius are copied from this gun's
                                    // btGunInfoNumber row at fire time.
                                    enemiesBulletsList[btEnemiesCounter, 1, i].shBulletDamage = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].shLoss;
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btExplRadius = gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btExplRadius;

                                    enemiesBulletsList[btEnemiesCounter, 1, i].btBulletTypeName = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btTypeName);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount = (byte)(gunsInfo[enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber].btBulletSpritesCount);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationNumber = (byte)(enemiesBulletsList[btEnemiesCounter, 1, i].btAnimationCount * 3 + 2);
                                    enemiesBulletsList[btEnemiesCounter, 1, i].btGunInfoNumber = (byte)(enemiesGunsList[btEnemiesCounter, 1].btGunInfoNumber);


                                    // This is the shotgun sound, one command for the single
                                    // bullet.
                                    Sound.fnSendCommandToSoundsType1((byte)7/*Дробовик*/, (byte)1 /*Включается*/);
                                    // The search ends after one bullet, so this gun fires at most
                                    // once per call.
                                    i = 20;
                                }
                            }
                        }
                    }
					
				}
			}
        }
    }
}
