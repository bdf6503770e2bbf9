/*
 * Runs pooled visual effects (explosions, ground dirt marks, flying scrap, and projectile and
 * laser impacts) in fixed-size arrays whose slots are claimed by the set methods and released when
 * a countdown or fade reaches zero. Each frame the caller runs the update methods, which advance
 * countdowns, alpha fades and scrap motion, and the draw methods, which read the same slot arrays
 * to pick a texture frame and position. fnLoadContent must run before any draw, because the draws
 * index the texture arrays it fills. When a pool has no free slot, the set loops find nothing and
 * the new effect is dropped without error.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Legioner
{
    public class Explosion
    {
        /// <summary>
        /// Frame textures for each effect, filled by fnLoadContent; each array's size must cover
        /// the highest frame index its countdown can produce.
        /// </summary>
        Texture2D[] Dirt = new Texture2D[6];
        /// <summary>
        /// Explosion1 and Explosion2 are filled in reverse file order, so a countdown moving toward
        /// lower indices plays the files from _01 upward.
        /// </summary>
        Texture2D[] Explosion1 = new Texture2D[10];
        Texture2D[] Explosion2 = new Texture2D[7];
        Texture2D[] ImpactProjectile = new Texture2D[4];
        Texture2D[] ImpactLaser = new Texture2D[5];
        Texture2D[] Scrap = new Texture2D[9];

        public Explosion()
        {
            // Highest frame index for each explosion type, indexed by btExplosionType, so only
            // types 0 and 1 are valid; 9 and 6 are the top indices of Explosion1 and Explosion2.
            btExplosionLength = new byte[2] { 9, 6 };
            // Highest frame index for ImpactProjectile (4 textures); the next line does the same
            // for ImpactLaser (5 textures).
            btImpactLength = 3;
            btImpactLazerLength = 4;
            // Pool capacities are 50 explosions, 150 dirt marks, 50 of each impact kind, and 300
            // scrap bursts of three pieces each.
            explosionList = new ExplosionList[50];
            dirtList = new DirtList[150];
            impactList = new ImpactList[50];
            impactLazerList = new ImpactLaserList[50];
            scrapList = new ScrapList[300,3];
        }

        /// <summary>
        /// Loads every effect texture through the content pipeline; the draw methods index these
        /// arrays directly, so this must run first.
        /// </summary>
        public void fnLoadContent(ContentManager content)
        {
            //dirt
            Dirt[0] = content.Load<Texture2D>("FX/dirt_00");
            Dirt[1] = content.Load<Texture2D>("FX/dirt_01");
            Dirt[2] = content.Load<Texture2D>("FX/dirt_02");
            Dirt[3] = content.Load<Texture2D>("FX/dirt_03");
            Dirt[4] = content.Load<Texture2D>("FX/dirt_04");
            Dirt[5] = content.Load<Texture2D>("FX/dirt_05");
            //explosion
            Explosion1[0] = content.Load<Texture2D>("FX/Explosion_10");
            Explosion1[1] = content.Load<Texture2D>("FX/Explosion_09");
            Explosion1[2] = content.Load<Texture2D>("FX/Explosion_08");
            Explosion1[3] = content.Load<Texture2D>("FX/Explosion_07");
            Explosion1[4] = content.Load<Texture2D>("FX/Explosion_06");
            Explosion1[5] = content.Load<Texture2D>("FX/Explosion_05");
            Explosion1[6] = content.Load<Texture2D>("FX/Explosion_04");
            Explosion1[7] = content.Load<Texture2D>("FX/Explosion_03");
            Explosion1[8] = content.Load<Texture2D>("FX/Explosion_02");
            Explosion1[9] = content.Load<Texture2D>("FX/Explosion_01");
            // The second explosion uses the same reversed order, so index 6 is file _01.
            Explosion2[0] = content.Load<Texture2D>("FX/Explosion2_07");
            Explosion2[1] = content.Load<Texture2D>("FX/Explosion2_06");
            Explosion2[2] = content.Load<Texture2D>("FX/Explosion2_05");
            Explosion2[3] = content.Load<Texture2D>("FX/Explosion2_04");
            Explosion2[4] = content.Load<Texture2D>("FX/Explosion2_03");
            Explosion2[5] = content.Load<Texture2D>("FX/Explosion2_02");
            Explosion2[6] = content.Load<Texture2D>("FX/Explosion2_01");
            //impact
            ImpactProjectile[0] = content.Load<Texture2D>("FX/impact_projectile_04");
            ImpactProjectile[1] = content.Load<Texture2D>("FX/impact_projectile_03");
            ImpactProjectile[2] = content.Load<Texture2D>("FX/impact_projectile_02");
            ImpactProjectile[3] = content.Load<Texture2D>("FX/impact_projectile_01");
            //impact lazer
            ImpactLaser[0] = content.Load<Texture2D>("FX/impact_laser_05");
            ImpactLaser[1] = content.Load<Texture2D>("FX/impact_laser_04");
            ImpactLaser[2] = content.Load<Texture2D>("FX/impact_laser_03");
            ImpactLaser[3] = content.Load<Texture2D>("FX/impact_laser_02");
            ImpactLaser[4] = content.Load<Texture2D>("FX/impact_laser_01");
            //scrap
            Scrap[0] = content.Load<Texture2D>("FX/scrap_01");
            Scrap[1] = content.Load<Texture2D>("FX/scrap_02");
            Scrap[2] = content.Load<Texture2D>("FX/scrap_03");
            Scrap[3] = content.Load<Texture2D>("FX/scrap_04");
            Scrap[4] = content.Load<Texture2D>("FX/scrap_05");
            Scrap[5] = content.Load<Texture2D>("FX/scrap_06");
            Scrap[6] = content.Load<Texture2D>("FX/scrap_07");
            Scrap[7] = content.Load<Texture2D>("FX/scrap_08");
            Scrap[8] = content.Load<Texture2D>("FX/scrap_09");
            
        }

        /// <summary>
        /// Claims the first free explosion slot and starts its countdown at top index * 2 + 1. For
        /// type 0 that is 9 * 2 + 1 = 19, and the draw shows frame 19 / 2 = 9, which is
        /// Explosion1[9]. Any type other than 0 or 1 throws at the length lookup.
        /// </summary>
        public void fnSetExplosion(short x, short y, byte btScale, bool blIsWithDirt, byte btExplosionType)
        {
            for (byte i = 0; i < 50; i++)
            {
                if (explosionList[i].IsExist == false)
                {
                    explosionList[i].IsExist = true;
                    explosionList[i].x = x;
                    explosionList[i].y = y;
                    explosionList[i].btScale = btScale;
                    explosionList[i].btExplosionType = btExplosionType;
                    explosionList[i].btExplosionLength = (byte)(btExplosionLength[btExplosionType] * 2 + 1);
                    // Dirt is requested only after a slot was found, so a full explosion pool also
                    // drops its dirt mark.
                    if (blIsWithDirt) fnSetDirt(x, y);
                    // Stops after one slot, so each call starts one explosion.
                    break;
                }
            }
        }

        /// <summary>
        /// Lowers each live explosion's count by one per call. Because the frame shown is count /
        /// 2, each texture stays up for two calls, and a type 0 explosion lasts 19 calls before its
        /// slot is freed.
        /// </summary>
        public void fnExplosionUpdate()
        {
            for (int i = 0; i < 30; i++)
            {
                if (explosionList[i].IsExist == true)
                {
                    explosionList[i].btExplosionLength--;
                    // A byte cannot go below zero, so this frees the slot exactly when the count
                    // reaches 0; frame 0 is therefore shown for one call (count 1) instead of two.
                    if (explosionList[i].btExplosionLength <= 0) explosionList[i].IsExist = false;
                }
            }
        }

        /// <summary>
        /// Places one dirt mark, with a random texture at full opacity, in the first free slot.
        /// </summary>
        public void fnSetDirt(short x, short y)
        {
            Random rDirtNumber = new Random();
            for (byte i = 0; i < 150; i++)
            {
                if (dirtList[i].IsExist == false)
                {
                    dirtList[i].IsExist = true;
                    dirtList[i].x = x;
                    dirtList[i].y = y;
                    // Next(6) returns 0 to 5, one value for each of the six Dirt textures.
                    dirtList[i].shDirtNumber = (short)(rDirtNumber.Next(6));
                    dirtList[i].btAlpha = 255;
                    break;
                }
            }
        }

        /// <summary>
        /// Fades each live mark by one alpha step per call, so a mark lasts 255 calls before its
        /// slot is freed.
        /// </summary>
        public void fnDirtUpdate()
        {
            for (byte i = 0; i < 150; i++)
            {
                // The alpha >= 1 test stops a byte at 0 from wrapping to 255 on decrement.
                if (dirtList[i].IsExist == true && dirtList[i].btAlpha >= 1)
                {
                    dirtList[i].btAlpha -= 1;
                    if (dirtList[i].btAlpha == 0)
                    {
                        dirtList[i].IsExist = false;
                    }
                }
            }
        }

        /// <summary>
        /// Claims the first free scrap row, judged by column 0, for a burst of three pieces near
        /// (x, y). It then pushes every stored piece within 75 units of the blast outward,
        /// including the three just placed and pieces from earlier bursts.
        /// </summary>
        public void fnSetScrap(int x, int y)
        {
            for (short i = 0; i < 300; i++)
            {
                if (scrapList[i, 0].IsExist == false)
                {
                    short shLength; float dx, dy;
                    Random rGenner = new Random();
                    // x and y come from separate random angles, so each axis offset lies in
                    // -10..10 and a piece can land anywhere in that square, up to about 14.1 units
                    // from the centre.
                    scrapList[i, 0].x = 10 * (float)Math.Cos(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + x;
                    scrapList[i, 0].y = 10 * (float)Math.Sin(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + y;
                    scrapList[i, 1].x = 10 * (float)Math.Cos(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + x;
                    scrapList[i, 1].y = 10 * (float)Math.Sin(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + y;
                    scrapList[i, 2].x = 10 * (float)Math.Cos(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + x;
                    scrapList[i, 2].y = 10 * (float)Math.Sin(rGenner.NextDouble() * MathHelper.Pi * 2.0f) + y;


                    // Scans all 900 pieces whatever their IsExist flag. The short cast truncates
                    // each piece's distance from the blast to a whole number, and dx, dy form the
                    // unit direction pointing away from the blast.
                    for (short j = 0; j < 300; j++)
                    {
                        for (byte k = 0; k < 3; k++)
                        {
                            shLength = (short)Math.Sqrt((scrapList[j,k].x - x) * (scrapList[j,k].x - x) + (scrapList[j,k].y - y) * (scrapList[j,k].y - y));
                            dx = (float)(scrapList[j,k].x - x) / shLength;
                            dy = (float)(scrapList[j,k].y - y) / shLength;

                            // Closer pieces get more speed. At distance 10 a resting piece gets 8
                            // * 64 / 55 ≈ 9.3 units per call and 30 * 44 / 55 = 24 movement steps.
                            if (shLength < 75)
                            {
                                if (scrapList[j,k].btMoveSteps == 0)
                                {
                                    scrapList[j,k].dx = 8 * dx * (74 - shLength) / 55;
                                    scrapList[j,k].dy = 8 * dy * (74 - shLength) / 55;
                                    scrapList[j,k].btMoveSteps = (byte)((30f) * (54 - shLength) / 55f);
                                }
                                else
                                {
                                    // A piece that is already moving keeps its velocity and gains
                                    // half a fresh push (factor 4 instead of 8); its step count is
                                    // reset from the new distance.
                                    scrapList[j,k].dx += 4* dx * (74 - shLength) / 55;
                                    scrapList[j,k].dy += 4 * dy * (74 - shLength) / 55;
                                    scrapList[j,k].btMoveSteps = (byte)((30f) * (54 - shLength) / 55f) ;
                                }
                            }

                        }
                    }


                    // Textures, visibility and full opacity are set after the push loop, but the
                    // new pieces' positions already took part in that loop.
                    scrapList[i, 0].btScrapNumber = (byte)(rGenner.Next(9));
                    scrapList[i, 1].btScrapNumber = (byte)(rGenner.Next(9));
                    scrapList[i, 2].btScrapNumber = (byte)(rGenner.Next(9));
                    scrapList[i, 0].IsExist = true;
                    scrapList[i, 1].IsExist = true;
                    scrapList[i, 2].IsExist = true;
                    scrapList[i, 0].btAlpha = 255;
                    scrapList[i, 1].btAlpha = 255;
                    scrapList[i, 2].btAlpha = 255;
                    // One burst per call.
                    break;
                }
            }
        }

        /// <summary>
        /// Moves each piece of a live burst by its velocity while it has steps left, damping the
        /// velocity by 0.93 per step. With the 9.3 and 24 steps from the example above, a piece
        /// travels about 9.3 * (1 - 0.93^24) / 0.07 ≈ 110 units and then rests.
        /// </summary>
        public void fnScrapUpdate()
        {
            for (short i = 0; i < 300; i++)
            {
                if (scrapList[i, 0].IsExist == true)
                {
                    for (byte j = 0; j < 3; j++)
                    {
                        if (scrapList[i, j].btMoveSteps > 0)
                        {
                            scrapList[i, j].x += scrapList[i, j].dx;
                            scrapList[i, j].y += scrapList[i, j].dy;

                            scrapList[i, j].dx *= 0.93f;
                            scrapList[i, j].dy *= 0.93f;
                            scrapList[i, j].btMoveSteps -= 1;
                        }
                    }

                    // Column 0's alpha drives all three pieces, so they fade together over 255
                    // calls. When it reaches 0 the whole row is freed, which also makes the row
                    // available to fnSetScrap's column 0 check.
                    if (scrapList[i, 0].btAlpha >= 1)
                    {
                        scrapList[i, 0].btAlpha -= 1;
                        scrapList[i, 1].btAlpha -= 1;
                        scrapList[i, 2].btAlpha -= 1;
                        
                        if (scrapList[i, 0].btAlpha == 0)
                        {
                            scrapList[i, 0].IsExist = false;
                            scrapList[i, 1].IsExist = false;
                            scrapList[i, 2].IsExist = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Claims a free projectile impact slot and stores the bullet's rotation with a countdown
        /// of 3 * 2 + 1 = 7; the draw halves this, so it starts at ImpactProjectile[3].
        /// </summary>
        public void fnSetImpact(short x, short y, float fltBulletRotation)
        {
            for (byte i = 0; i < 50; i++)
            {
                if (impactList[i].IsExist == false)
                {
                    impactList[i].IsExist = true;
                    impactList[i].x = x;
                    impactList[i].y = y;
                    impactList[i].flrRotation = fltBulletRotation;
                    impactList[i].btImpactLength = (byte)(btImpactLength * 2 + 1);
                    i = 30;
                }
            }
        }

        /// <summary>
        /// Lowers each live impact's count by one per call. Frames 3, 2 and 1 each last two calls,
        /// frame 0 lasts one, and then the slot is freed.
        /// </summary>
        public void fnImpactUpdate()
        {
            for (byte i = 0; i < 30; i++)
            {
                if (impactList[i].IsExist == true)
                {
                    impactList[i].btImpactLength--;
                    if (impactList[i].btImpactLength <= 0) impactList[i].IsExist = false;
                }
            }
        }

        /// <summary>
        /// Works like fnSetImpact but with a countdown of 4 * 2 + 1 = 9, so the draw starts at
        /// ImpactLaser[4].
        /// </summary>
        public void fnSetImpactLaser(short x, short y, float fltBulletRotation)
        {
            for (byte i = 0; i < 50; i++)
            {
                if (impactLazerList[i].IsExist == false)
                {
                    impactLazerList[i].IsExist = true;
                    impactLazerList[i].x = x;
                    impactLazerList[i].y = y;
                    impactLazerList[i].flrRotation = fltBulletRotation;
                    impactLazerList[i].btImpactLength = (byte)(btImpactLazerLength * 2 + 1);
                    i = 30;
                }
            }
        }

        /// <summary>
        /// Lowers each live laser impact's count by one per call and frees the slot at zero, in the
        /// same pattern as fnImpactUpdate.
        /// </summary>
        public void fnImpactLaserUpdate()
        {
            for (byte i = 0; i < 30; i++)
            {
                if (impactLazerList[i].IsExist == true)
                {
                    impactLazerList[i].btImpactLength--;
                    if (impactLazerList[i].btImpactLength <= 0) impactLazerList[i].IsExist = false;
                }
            }
        }


        /// <summary>
        /// The clear methods only drop the IsExist flags; the other fields stay in place and are
        /// overwritten when a set method reuses the slot.
        /// </summary>
        public void fnClearExplosionList()
        {
            for (byte i = 0; i < 30; i++)
            {
                explosionList[i].IsExist = false;
            }
        }

        public void fnClearDirtList()
        {
            for (byte i = 0; i < 150; i++)
            {
                dirtList[i].IsExist = false;
            }
        }

        /// <summary>
        /// Clears all three pieces of every row, not only column 0.
        /// </summary>
        public void fnClearScrapList()
        {
            for (short i = 0; i < 300; i++)
            {
                for (byte j = 0; j < 3; j++)
                    scrapList[i, j].IsExist = false;
            }
        }

        public void fnClearImpactsList()
        {
            for (byte i = 0; i < 30; i++)
            {
                impactList[i].IsExist = false;
            }
        }

        public void fnClearImpactsLazerList()
        {
            for (byte i = 0; i < 30; i++)
            {
                impactLazerList[i].IsExist = false;
            }
        }

        /// <summary>
        /// Ends the caller's current SpriteBatch and begins a new one with alpha blending and the
        /// camera translationMatrix. It must therefore be called between Begin and End, and it
        /// leaves a batch open for the caller to End.
        /// </summary>
        public void fnDrawExplosions(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            for (byte i = 0; i < 30; i++)
            {
                if (explosionList[i].IsExist == true)
                {
                    // Type 0 is drawn at the texture's own size and ignores btScale; the origin at
                    // half the width and height centres the sprite on (x, y).
                    if (explosionList[i].btExplosionType == 0)
                        spriteBatch.Draw(
                            Explosion1[explosionList[i].btExplosionLength / 2],
                            new Rectangle(explosionList[i].x, explosionList[i].y, Explosion1[explosionList[i].btExplosionLength / 2].Width, Explosion1[explosionList[i].btExplosionLength / 2].Height),
                            null,
                            Color.White,
                            0,
                            new Vector2((Explosion1[explosionList[i].btExplosionLength / 2].Width) / 2, (Explosion1[explosionList[i].btExplosionLength / 2].Height) / 2),
                            SpriteEffects.None,
                            0f);
                    else if (explosionList[i].btExplosionType == 1 && explosionList[i].btScale == 100)
                    {
                        // Type 1 at scale 100 takes the same native-size rectangle path.
                        spriteBatch.Draw(
                            Explosion2[explosionList[i].btExplosionLength / 2],
                            new Rectangle(explosionList[i].x, explosionList[i].y, Explosion2[explosionList[i].btExplosionLength / 2].Width, Explosion2[explosionList[i].btExplosionLength / 2].Height),
                            null,
                            Color.White,
                            0,
                            new Vector2((Explosion2[explosionList[i].btExplosionLength / 2].Width) / 2, (Explosion2[explosionList[i].btExplosionLength / 2].Height) / 2),
                            SpriteEffects.None,
                            0f);
                    }
                    else
                    {
                        // Every other case uses the Vector2 overload with scale btScale / 100, so
                        // a value of 50 draws at half size; this includes type 1 at any scale
                        // other than 100.
                        spriteBatch.Draw(
                            Explosion2[explosionList[i].btExplosionLength / 2],
                            new Vector2(explosionList[i].x, explosionList[i].y),
                            null,
                            Color.White,
                            0,
                            new Vector2((Explosion2[explosionList[i].btExplosionLength / 2].Width) / 2, (Explosion2[explosionList[i].btExplosionLength / 2].Height) / 2),
                            explosionList[i].btScale / 100.0f,
                            SpriteEffects.None,
                            0f);
                    }
                }
            }
        }

        /// <summary>
        /// Restarts the batch the same way as fnDrawExplosions. Each mark's position is moved back
        /// by half its texture size, which centres it on (x, y), and it is tinted white with its
        /// fading alpha.
        /// </summary>
        public void fnDrawDirts(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            for (short i = 0; i < 150; i++)
            {
                if (dirtList[i].IsExist == true)
                {
                    spriteBatch.Draw(Dirt[dirtList[i].shDirtNumber],
                        new Vector2(dirtList[i].x - Dirt[dirtList[i].shDirtNumber].Width / 2, dirtList[i].y - Dirt[dirtList[i].shDirtNumber].Height / 2),
                        new Color(255, 255, 255, (int)dirtList[i].btAlpha));
                }
            }
        }

        /// <summary>
        /// Restarts the batch the same way, then draws every visible scrap piece centred on its
        /// floating-point position with its fading alpha.
        /// </summary>
        public void fnDrawScraps(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            for (short i = 0; i < 300; i++)
            {
                for(byte j = 0; j< 3; j ++)
                if (scrapList[i,j].IsExist == true)
                {
                    spriteBatch.Draw(Scrap[scrapList[i,j].btScrapNumber],
                        new Vector2(scrapList[i,j].x - Scrap[scrapList[i,j].btScrapNumber].Width / 2, scrapList[i,j].y - Scrap[scrapList[i,j].btScrapNumber].Height / 2),
                        new Color(255, 255, 255, (int)scrapList[i, j].btAlpha));
                }
            }
        }

        /// <summary>
        /// Restarts the batch with additive blending, so impact frames brighten whatever is beneath
        /// them, and draws each live impact rotated about its centre to the bullet's angle.
        /// </summary>
        public void fnDrawImpacts(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            for (byte i = 0; i < 30; i++)
            {
                if (impactList[i].IsExist == true)
                {
                    // The destination is shifted one unit right and one unit down from the stored
                    // hit point.
                    spriteBatch.Draw(
                        ImpactProjectile[impactList[i].btImpactLength / 2],
                        new Rectangle(impactList[i].x + 1, impactList[i].y + 1, ImpactProjectile[impactList[i].btImpactLength / 2].Width, ImpactProjectile[impactList[i].btImpactLength / 2].Height),
                        null,
                        Color.White,
                        impactList[i].flrRotation,
                        new Vector2(ImpactProjectile[impactList[i].btImpactLength / 2].Width / 2, ImpactProjectile[impactList[i].btImpactLength / 2].Height / 2),
                        SpriteEffects.None,
                        0f);
                }
            }
        }

        /// <summary>
        /// Laser impacts use the same additive batch and rotation, without the one-unit shift.
        /// </summary>
        public void fnDrawLazerImpacts(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            for (byte i = 0; i < 30; i++)
            {
                if (impactLazerList[i].IsExist == true)
                {
                    spriteBatch.Draw(
                        ImpactLaser[impactLazerList[i].btImpactLength / 2],
                        new Rectangle(impactLazerList[i].x, impactLazerList[i].y, ImpactLaser[impactLazerList[i].btImpactLength / 2].Width, ImpactLaser[impactLazerList[i].btImpactLength / 2].Height),
                        null,
                        Color.White,
                        impactLazerList[i].flrRotation,
                        new Vector2(ImpactLaser[impactLazerList[i].btImpactLength / 2].Width / 2, ImpactLaser[impactLazerList[i].btImpactLength / 2].Height / 2),
                        SpriteEffects.None,
                        0f);
                }
            }
        }

        //variables

        byte [] btExplosionLength;
        /// <summary>
        /// Highest frame indices for the two impact kinds, set in the constructor.
        /// </summary>
        byte btImpactLength;
        byte btImpactLazerLength;

        /// <summary>
        /// Effect pools; a slot is live only while its IsExist flag is true.
        /// </summary>
        ExplosionList[] explosionList;
        DirtList[] dirtList;
        ImpactList[] impactList;
        ImpactLaserList[] impactLazerList;
        /// <summary>
        /// Public and indexed [burst, piece]; column 0's IsExist flag and alpha decide the life of
        /// all three pieces in a row.
        /// </summary>
        public ScrapList[,] scrapList;
    }
}
