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
        /// Fires every ready gun of one player robot, at most one volley per gun per call, into that
        /// gun's 20 slots of playerBulletsList. A robot that does not exist fires nothing. Each shot
        /// leaves the gun's muzzle along the gun's rotation, which is the body's, turned toward the
        /// cursor (x, y), as fnEnemiesRobotShoot fires along an enemy gun's rotation; flak fires
        /// three rounds, a mortar round also keeps the cursor as its target in
        /// v2BulletPositionEnd, and lasers, Tesla and Leech leave a beam for the level to trace.
        /// </summary>
        public void fnPlayerRobotShoot(bool blIsExist, byte btPlayerRobot, byte btPlayerRobotType, int x, int y)
        {
            if (blIsExist)
            {
                // Slot count and muzzle tables of each model: 3, 2, 4 and 3 slots, the slots
                // fnRotatePlayerRobotsGuns places and Player.fnBuildPlayersList counts in
                // btGunsCount, which bounds every reader of these bullets.
                byte btGunsCount = 3;
                float[] fltBulletsRadiuses = fltTanderBulletsRadiuses;
                float[] fltBulletsAngeles = fltTanderBulletsAngeles;
                if (btPlayerRobotType == 1)
                {
                    btGunsCount = 2;
                    fltBulletsRadiuses = fltRevenantBulletsRadiuses;
                    fltBulletsAngeles = fltRevenantBulletsAngeles;
                }
                if (btPlayerRobotType == 2)
                {
                    btGunsCount = 4;
                    fltBulletsRadiuses = fltFuriBulletsRadiuses;
                    fltBulletsAngeles = fltFuriBulletsAngeles;
                }
                if (btPlayerRobotType == 3)
                {
                    fltBulletsRadiuses = fltPunisherBulletsRadiuses;
                    fltBulletsAngeles = fltPunisherBulletsAngeles;
                }

                for (byte btGun = 0; btGun < btGunsCount; btGun++)
                {
                    // 72 is an empty slot. A gun fires only when its reload, cut by 2 each frame
                    // in fnPlayerRobotShootUpdate, is back to 0.
                    if (playerGunsList[btPlayerRobot, btGun].btGunRobotType != 72 && playerGunsList[btPlayerRobot, btGun].shGunReloaded == 0)
                    {
                        // As in fnEnemiesRobotShoot, reload, clip, recoil and bullet sprite come
                        // through btGunRobotType, everything else through btGunInfoNumber.
                        GunsInfo gunRobot = gunsInfo[playerGunsList[btPlayerRobot, btGun].btGunRobotType];
                        GunsInfo gunInfo = gunsInfo[playerGunsList[btPlayerRobot, btGun].btGunInfoNumber];
                        byte btTypeName = gunInfo.btTypeName;
                        bool blIsBeam = btTypeName == 1 || btTypeName == 5 || btTypeName == 6;
                        // Flag 32 (flak) wins over flag 64 (mortar), as in the enemy branches.
                        bool blIsFlack = (btTypeName == 2 || btTypeName == 3) && (gunInfo.btFlags & 32) == 32;
                        bool blIsMortier = (btTypeName == 2 || btTypeName == 3) && !blIsFlack && (gunInfo.btFlags & 64) == 64;
                        byte btBulletsCount = 1;
                        if (blIsFlack)
                        {
                            btBulletsCount = 3;
                        }

                        // The enemy code halves the reload because its timers drop by 1 a
                        // frame; player timers drop by 2, so the full value gives the same rate.
                        playerGunsList[btPlayerRobot, btGun].shGunReloaded = gunRobot.shReloadSpeed;
                        if (btTypeName != 0)
                        {
                            playerGunsList[btPlayerRobot, btGun].btGunMoved = (byte)(gunRobot.btFeedback * 4);
                        }

                        // The first free slot takes the volley; flak writes the two slots after
                        // it as well, so the search stops 2 short of the end.
                        for (int i = 0; i <= 20 - btBulletsCount; i++)
                        {
                            if (playerBulletsList[btPlayerRobot, btGun, i].blIsBulletExist == false)
                            {
                                playerGunsList[btPlayerRobot, btGun].btBooletsShooted++;
                                if (playerGunsList[btPlayerRobot, btGun].btBooletsShooted == gunRobot.btClip)
                                {
                                    playerGunsList[btPlayerRobot, btGun].btBooletsShooted = 0;
                                    playerGunsList[btPlayerRobot, btGun].shGunReloaded = gunRobot.shClipReload;
                                }

                                // The muzzle lies on the gun's row of the model's bullet tables,
                                // radius 17 at -PI/2 from the gun rotation, which is straight
                                // ahead of the gun.
                                float fltRotation = playerGunsList[btPlayerRobot, btGun].fltRotationGuns;
                                Vector2 v2Muzzle = playerGunsList[btPlayerRobot, btGun].v2GunPosition;
                                v2Muzzle.X += fltBulletsRadiuses[gunInfo.btBulletsRadiusesNumbeer] * (float)Math.Cos(fltRotation + fltBulletsAngeles[gunInfo.btBulletsAngelesNumbeer]);
                                v2Muzzle.Y += fltBulletsRadiuses[gunInfo.btBulletsRadiusesNumbeer] * (float)Math.Sin(fltRotation + fltBulletsAngeles[gunInfo.btBulletsAngelesNumbeer]);
                                // A gun at rotation θ fires along (sin θ, -cos θ), as the enemy guns do.
                                float fltAngle = fltRotation - 1.57079633f;

                                for (int k = 0; k < btBulletsCount; k++)
                                {
                                    // Flak rounds fan out by btDisorderRate * 0.005340708 rad to
                                    // each side of the centre one.
                                    float fltBulletAngle = fltAngle + (k - btBulletsCount / 2) * 0.005340708f * gunInfo.btDisorderRate;
                                    BulletsList bullet = new BulletsList();
                                    bullet.blIsBulletExist = true;
                                    bullet.v2BulletPosition = v2Muzzle;
                                    // fnPlayerRobotShootUpdate moves a player shot 4 times dXdY a
                                    // frame, so speed / 5 flies it speed / 1.25 a frame, as far
                                    // as an enemy shot of the same gun.
                                    bullet.v2BulletdXdY.X = gunInfo.fltBulletSpeed / 5 * (float)Math.Cos(fltBulletAngle);
                                    bullet.v2BulletdXdY.Y = gunInfo.fltBulletSpeed / 5 * (float)Math.Sin(fltBulletAngle);
                                    // Sprites point up at rotation 0, as in the homing update.
                                    bullet.fltRotationBullet = fltBulletAngle + 1.57079633f;
                                    bullet.btBulletTextureNum = gunRobot.btBulletNumber;
                                    bullet.shBulletDamage = gunInfo.shLoss;
                                    bullet.btExplRadius = gunInfo.btExplRadius;
                                    bullet.btBulletTypeName = btTypeName;
                                    bullet.btAnimationCount = gunInfo.btBulletSpritesCount;
                                    // The value the player update restarts the frame counter at.
                                    bullet.btAnimationNumber = (byte)(bullet.btAnimationCount * 5 + 4);
                                    bullet.btGunInfoNumber = playerGunsList[btPlayerRobot, btGun].btGunInfoNumber;
                                    // A mortar round detonates when it reaches the cursor. Every
                                    // other round keeps an end X of 0, which means no target.
                                    if (blIsMortier)
                                    {
                                        bullet.v2BulletPositionEnd = new Vector2(x, y);
                                    }
                                    // A beam is traced by the level from its begin point in
                                    // steps of 1.25 and drawn for 10 frames.
                                    if (blIsBeam)
                                    {
                                        bullet.btExistTime = 10;
                                        bullet.v2BulletPositionBegin = v2Muzzle;
                                        bullet.v2BulletdXdY.X = 1.25f * (float)Math.Cos(fltBulletAngle);
                                        bullet.v2BulletdXdY.Y = 1.25f * (float)Math.Sin(fltBulletAngle);
                                        if (gunInfo.gauss != 0)
                                        {
                                            bullet.gauss = 1;
                                        }
                                    }
                                    playerBulletsList[btPlayerRobot, btGun, i + k] = bullet;
                                }

                                Sounds1Types sound = Sounds1Types.RocketLauncher;
                                if (btTypeName == 0) sound = Sounds1Types.MachineGun;
                                if (btTypeName == 1) sound = Sounds1Types.Laser;
                                if (blIsFlack) sound = Sounds1Types.GranedLauncher;
                                if (blIsMortier) sound = Sounds1Types.MineLauncher;
                                if (btTypeName == 4) sound = Sounds1Types.BFG;
                                if (btTypeName == 5) sound = Sounds1Types.Tesla;
                                if (btTypeName == 6) sound = Sounds1Types.MegaLaser;
                                Sound.fnSendCommandToSoundsType1((byte)sound, (byte)1/*Включается*/);
                                i = 20;
                            }
                        }
                    }
                }
            }
        }
    }
}
