/*
 * Draws every existing enemy for one frame, choosing a sprite layout from the btScin value of its
 * type in enemiesInfo and picking textures through enemiesScins and the class's texture arrays.
 * Skins 0, 2, 6, 9, 10 and 12 stack a shadow, animated legs and a body; skins 1, 7 and 8 draw one
 * animated frame; skins 3 to 5 draw a turret. When an enemy's blIsRobotStriked flag is set, white
 * pixel copies of its parts are drawn additively for one frame and the flag is cleared. Each drawn
 * enemy ends and restarts the caller's SpriteBatch, which must be begun on entry and stays begun
 * on exit.
 */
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
        /// <summary>
        /// graphics is used only for its GraphicsDevice, to create the temporary flash textures.
        /// translationMatrix goes to every Begin that draws an enemy, so v2RobotPosition is treated
        /// as a world position and moved by that matrix. The plain Begin() issued after a flash
        /// carries no matrix, and the batch may be returned to the caller in that state.
        /// </summary>
        public void fnDrawEnemy(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, Matrix translationMatrix)
        {
            // Declared outside the loop and reassigned only for unhit enemies, so during a flash
            // it may still hold the previous enemy's hue. The flash paths draw with Color.White
            // and never read it, so that leftover value does not reach the screen.
            Color enemyHue = Color.White;
            // Slots are visited in index order, and each enemy's sprites are submitted before the
            // next enemy's batch begins. A higher-index enemy is therefore painted over a
            // lower-index one where the two overlap on screen.
            for (byte btEnemySearch = 0; btEnemySearch < btEnemyCount; btEnemySearch++)
            {
                // Slots with blIsExist false are skipped, so their animation counter and hit flag
                // are left untouched. The skin tests below use disjoint values, so an enemy
                // matches at most one of them. A btScin of 11, or any value above 12, matches none
                // of them, and that enemy is not drawn at all.
                if (enemiesList[btEnemySearch].blIsExist == true)
                {
                    //Рисуем врагов***********************************************
                    if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                    {
                        // The type's btHueR, btHueG and btHueB become a tint with full alpha 255.
                        // SpriteBatch multiplies each texel by the tint, so a hue of (255, 128,
                        // 128) keeps red and roughly halves green and blue. Legs, bodies and
                        // single frames use this tint, while every shadow is drawn with
                        // Color.White.
                        enemyHue = new Color((int)enemiesInfo[enemiesList[btEnemySearch].btType].btHueR, enemiesInfo[enemiesList[btEnemySearch].btType].btHueG, enemiesInfo[enemiesList[btEnemySearch].btType].btHueB, 255);
                    }
                    //Рыки******************************************************************
                    if ( (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 0) || (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 2) || (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 6) )  
                    {
                        //Рисуем стремительных*********************************************************************
                        if ( enemiesList[btEnemySearch].btSpriteNumber > 75)
                        {
                            // Skins 0, 2 and 6 run a 76-step counter: values 0 to 75 are kept and
                            // any larger value restarts at 0. Each leg frame lasts 8 steps, so
                            // btSpriteNumber / 8 gives frame 0 to 9; for example 42 / 8 = 5 and 75
                            // / 8 = 9. The reset is written back to the enemy in enemiesList, so
                            // later code sees the wrapped value.
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        // false takes the tinted draw below; true takes the else branch, which
                        // builds the white flash, draws it, restores a default batch and clears
                        // the flag.
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            // End flushes everything queued so far, including the caller's own
                            // sprites, before the blend settings change. Calling End on a batch
                            // that was not begun throws, which is why the caller has to begin the
                            // batch before calling this method.
                            spriteBatch.End();
                            // Restarts in Deferred mode with alpha blending and the camera
                            // translation. Deferred keeps submission order, so the shadow, then
                            // the legs, then the body are layered bottom to top. All three are
                            // centred on the enemy position, with their origin at half the texture
                            // size. That uses integer division, so a 65-pixel-wide texture pivots
                            // at x = 32. Scale is btScale / 100, so 150 gives 1.5 and 100 gives
                            // 1.0. The shadow is never rotated, while legs and body turn
                            // separately by fltLegsRotation and fltBodyRotation. This batch stays
                            // open for the next enemy or for the caller.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone,null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width / 2,
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем ноги
                            spriteBatch.Draw(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                                LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем корпус
                            spriteBatch.Draw(BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width / 2,
                                BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        }else
                        {
                            //******************Рисуем всё белым*************
                            int intArrayLenght = ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width * ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height;
                            // The array holds one Color per pixel of the source shadow. A 64 by 32
                            // shadow needs 2048 entries, which is the length GetData and SetData
                            // expect for the whole texture.
                            Color[] shadowsColorArray = new Color[intArrayLenght];
                            // A separate texture of the same size receives the whitened pixels, so
                            // the shared ShadowsTextures entry used by other enemies of this skin
                            // is not altered. The constructor used here makes a Color-format
                            // texture without mipmaps, which matches the Color array.
                            Texture2D shadowRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height);
                            // Reads the shadow's pixels back into the array so they can be edited
                            // on the CPU before the upload.
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].GetData(shadowsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                // Pixels with alpha 0 are left as they are, so the flash keeps the
                                // sprite's outline instead of filling its whole rectangle.
                                if (shadowsColorArray[colorArrayPoint].A != 0)
                                {
                                    // Any visible pixel becomes pure white while keeping its
                                    // alpha. For example (40, 60, 20, 128) becomes (255, 255, 255,
                                    // 128), so soft edges stay soft in the flash.
                                    shadowsColorArray[colorArrayPoint].R = shadowsColorArray[colorArrayPoint].G = shadowsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the edited array into the temporary texture, which holds the
                            // white copy only after this call.
                            shadowRobotWhiteTexture.SetData(shadowsColorArray);
                            // Flushes what is queued under the current settings before the blend
                            // state switches to additive.
                            spriteBatch.End();
                            // Additive blending adds each white pixel, scaled by its alpha, to the
                            // colour already on screen. The part therefore shows as a bright
                            // silhouette that lightens the scene rather than an opaque sprite. The
                            // camera translation is kept, so the flash lands exactly where the
                            // tinted sprite would have been drawn.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(shadowRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                                new Vector2(shadowRobotWhiteTexture.Width / 2,
                                shadowRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //ноги
                            intArrayLenght = LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width * LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // The legs copy is taken from frame btSpriteNumber / 8 in this skin's
                            // row of LegsTextures, so the flash shows the same pose the tinted
                            // draw would. It is sized from that selected frame alone.
                            Color[] legsColorArray = new Color[intArrayLenght];
                            Texture2D legsRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            // Reads the selected leg frame. The row index comes from enemiesScins
                            // for this skin, and the column comes from the wrapped counter.
                            LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(legsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (legsColorArray[colorArrayPoint].A != 0)
                                {
                                    // Same rule as for the shadow: opaque or partly opaque pixels
                                    // turn white, and transparent ones stay as they are.
                                    legsColorArray[colorArrayPoint].R = legsColorArray[colorArrayPoint].G = legsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Queued after the shadow in the same Deferred additive batch, so the
                            // legs draw over it, still turned by fltLegsRotation.
                            legsRobotWhiteTexture.SetData(legsColorArray);
                            //Рисуем ноги
                            spriteBatch.Draw(legsRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(legsRobotWhiteTexture.Width / 2,
                                legsRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //корпус
                            intArrayLenght = BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width * BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height;
                            // The body copy comes from BodyTextures at the skin's btBodyNumber and
                            // has no animation frame, so between flashes only the legs change
                            // pose.
                            Color[] bodyColorArray = new Color[intArrayLenght];
                            Texture2D bodyRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width, BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height);
                            BodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].GetData(bodyColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (bodyColorArray[colorArrayPoint].A != 0)
                                {
                                    // Whitening the body uses the same alpha test, so the body's
                                    // transparent corners do not light up around the rotated
                                    // sprite.
                                    bodyColorArray[colorArrayPoint].R = bodyColorArray[colorArrayPoint].G = bodyColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white body, which is then queued last so it covers the
                            // legs and shadow, rotated by fltBodyRotation.
                            bodyRobotWhiteTexture.SetData(bodyColorArray);
                            //Рисуем корпус
                            spriteBatch.Draw(bodyRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(bodyRobotWhiteTexture.Width / 2,
                                bodyRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // The additive End above submits all three white parts, and they are
                            // actually drawn only at that point. That is why the temporary
                            // textures are disposed after it rather than right after each Draw.
                            // Begin() then reopens the batch with default settings and no
                            // translation matrix. The next enemy replaces it with its own Begin,
                            // and if this was the last enemy drawn, the caller receives the batch
                            // in this default state.
                            spriteBatch.Begin();
                            // Clearing the flag makes the flash last one drawn frame, unless the
                            // flag is set again before the next call.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // This flash created three textures. Disposing them releases their GPU
                            // memory, and none of them may be used after this point.
                            shadowRobotWhiteTexture.Dispose();
                            legsRobotWhiteTexture.Dispose();
                            bodyRobotWhiteTexture.Dispose();
                        }
                    }
                     //Рысь****************************************************************************
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 1)
                    {
                        //Рисуем стреловидных*********************************************************************
                        if (enemiesList[btEnemySearch].btSpriteNumber > 19)
                        {
                            // Skin 1 keeps a 20-step counter (0 to 19), so btSpriteNumber / 8
                            // picks FlyerTextures frame 0, 1 or 2. A counter of 19 gives 19 / 8 =
                            // 2, and 20 would restart at 0.
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // This skin draws one tinted frame at the enemy position, turned by
                            // fltBodyRotation and scaled by btScale / 100. It has no shadow and no
                            // separate legs, so a single Draw follows.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем стреловидного врага
                            spriteBatch.Draw(FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber/8].Width / 2,
                            FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        }
                        else
                        {
                            //*********************Рисуем всё белым
                            int intArrayLenght = FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width * FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // The copy size comes from the frame the counter currently selects.
                            Color[] flyerColorArray = new Color[intArrayLenght];
                            Texture2D flyerTextureWhite = new Texture2D(graphics.GraphicsDevice, FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width, FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            // Reads the current flyer frame. Other flyers using the same frame
                            // read the same shared source and get their own copies.
                            FlyerTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(flyerColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                // Alpha-0 pixels stay transparent here too, so only the flyer's
                                // shape flashes.
                                if (flyerColorArray[colorArrayPoint].A != 0)
                                {
                                    flyerColorArray[colorArrayPoint].R = flyerColorArray[colorArrayPoint].G = flyerColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white frame before the batch is switched to additive.
                            flyerTextureWhite.SetData(flyerColorArray);
                            spriteBatch.End();
                            // One additive draw covers this skin, since it has a single texture.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем стреловидного врага
                            spriteBatch.Draw(flyerTextureWhite,
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(flyerTextureWhite.Width / 2,
                            flyerTextureWhite.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // After the flash, the batch is reopened with default settings and no
                            // matrix, as in the walking branch.
                            spriteBatch.Begin();
                            // Cleared here, so the next frame draws this flyer tinted again unless
                            // the flag is set anew.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // Disposed only after the End that submitted it to the device.
                            flyerTextureWhite.Dispose();
                        }
                    }
                    //Турели************************************************************
                    if ((enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 3) || (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 4) || (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 5))
                    {
                        //Рисуем турели
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            // Turret skins 3, 4 and 5 read no animation frame, so btSpriteNumber
                            // is neither used nor wrapped in this branch.
                            spriteBatch.End();
                            // Shadow and base come from the single shared TurretsShadowTexture and
                            // TurretsLegTexture and are drawn with rotation 0. Only the body, from
                            // TurretsBodyTextures at the skin's btBodyNumber, turns with
                            // fltBodyRotation. The base and body carry the tint, but the shadow
                            // does not.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //тень вражеской турели
                            spriteBatch.Draw(TurretsShadowTexture,
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(TurretsShadowTexture.Width / 2,
                            TurretsShadowTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //ноги вражеской турели
                            spriteBatch.Draw(TurretsLegTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, 0,
                                new Vector2(TurretsLegTexture.Width / 2,
                                TurretsLegTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //tурели (корпус)
                            spriteBatch.Draw(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width / 2,
                            TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        
                        }else
                        {
                            //Рисуем турели БЕЛЫМ ЦВЕТОМ
                            //тень
                            int intArrayLenght = TurretsShadowTexture.Width * TurretsShadowTexture.Height;
                            // The turret flash starts from the shared shadow texture. A fresh copy
                            // is made for every flashing turret, because nothing here is kept
                            // between enemies or frames.
                            Color[] turretShadowWhiteColorArray = new Color[intArrayLenght];
                            Texture2D turretShadowWhiteTexture = new Texture2D(graphics.GraphicsDevice, TurretsShadowTexture.Width, TurretsShadowTexture.Height);
                            // Reads the shared turret shadow; the source itself is never written
                            // back.
                            TurretsShadowTexture.GetData(turretShadowWhiteColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (turretShadowWhiteColorArray[colorArrayPoint].A != 0)
                                {
                                    // Visible shadow pixels become white, so the turret's
                                    // footprint flashes along with its parts.
                                    turretShadowWhiteColorArray[colorArrayPoint].R = turretShadowWhiteColorArray[colorArrayPoint].G = turretShadowWhiteColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // The white shadow is uploaded before the additive batch starts.
                            turretShadowWhiteTexture.SetData(turretShadowWhiteColorArray);
                            spriteBatch.End();
                            // Same additive, translated batch as the other flash paths; all three
                            // turret parts are queued into it in order.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //тень вражеской турели
                            spriteBatch.Draw(turretShadowWhiteTexture,
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(turretShadowWhiteTexture.Width / 2,
                            turretShadowWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //ноги
                            //----------------------------------
                            intArrayLenght = TurretsLegTexture.Width * TurretsLegTexture.Height;
                            // The base copy needs no frame index, unlike the walking legs, because
                            // TurretsLegTexture is a single texture.
                            Color[] legsColorArray = new Color[intArrayLenght];
                            Texture2D legsRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, TurretsLegTexture.Width, TurretsLegTexture.Height);
                            TurretsLegTexture.GetData(legsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (legsColorArray[colorArrayPoint].A != 0)
                                {
                                    legsColorArray[colorArrayPoint].R = legsColorArray[colorArrayPoint].G = legsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploaded, then drawn unrotated like the normal turret base.
                            legsRobotWhiteTexture.SetData(legsColorArray);
                            //ноги вражеской турели
                            spriteBatch.Draw(legsRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                                new Vector2(legsRobotWhiteTexture.Width / 2,
                                legsRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //tурели (корпус)
                            intArrayLenght = TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width * TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height;
                            // The body copy is taken from the same TurretsBodyTextures entry that
                            // the tinted draw uses for this skin.
                            Color[] bodyColorArray = new Color[intArrayLenght];
                            Texture2D bodyRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height);
                            TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].GetData(bodyColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (bodyColorArray[colorArrayPoint].A != 0)
                                {
                                    bodyColorArray[colorArrayPoint].R = bodyColorArray[colorArrayPoint].G = bodyColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Queued last, so the rotating top covers the base and shadow.
                            bodyRobotWhiteTexture.SetData(bodyColorArray);
                            //Рисуем корпус
                            spriteBatch.Draw(bodyRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(bodyRobotWhiteTexture.Width / 2,
                                bodyRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // The batch that used these textures was submitted by the End just
                            // above. Disposing them before the following Begin therefore comes
                            // after their last use.
                            turretShadowWhiteTexture.Dispose();
                            legsRobotWhiteTexture.Dispose();
                            bodyRobotWhiteTexture.Dispose();
                            // Reopens a default batch with no translation matrix, as the other
                            // flash paths do.
                            spriteBatch.Begin();
                            // Clearing the flag after drawing limits the turret's flash to this
                            // one frame.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                        }
                       
                    }//end if рисуем турели 
                    //Дрон (Drone)
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 7)
                    {
                        // Skin 7 uses the same 20-step counter as skin 1 and picks DronTextures
                        // frame 0 to 2; a counter of 16 gives frame 2.
                        if (enemiesList[btEnemySearch].btSpriteNumber > 19)
                        {
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // A single tinted drone frame is drawn, rotated by fltBodyRotation and
                            // without a shadow.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем вражеского дрона
                            spriteBatch.Draw(DronTextures[enemiesList[btEnemySearch].btSpriteNumber/8],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                            DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);

                        }else
                        {
                            //Рисуем всё белым
                            int intArrayLenght = DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width * DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // A flash copy of the current drone frame, sized from that frame.
                            Color[] dronColorArray = new Color[intArrayLenght];
                            Texture2D dronTextureWhite = new Texture2D(graphics.GraphicsDevice, DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width, DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            // Reads the current drone frame from the shared DronTextures array.
                            DronTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(dronColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (dronColorArray[colorArrayPoint].A != 0)
                                {
                                    // Visible drone pixels become white, and their alpha is kept.
                                    dronColorArray[colorArrayPoint].R = dronColorArray[colorArrayPoint].G = dronColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white drone frame before the blend state changes.
                            dronTextureWhite.SetData(dronColorArray);
                            spriteBatch.End();
                            // An additive batch for the single white drone frame, with the camera
                            // translation kept.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем вражеского дрона
                            spriteBatch.Draw(dronTextureWhite,
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(dronTextureWhite.Width / 2,
                            dronTextureWhite.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // Reopens a default batch after the drone flash has been submitted.
                            spriteBatch.Begin();
                            // Clearing the flag here ends the drone's flash after this frame.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // The one temporary texture is released after the End that drew it.
                            dronTextureWhite.Dispose();
                        }
                    }//end if Дрон
                    //Наставник (Mentor)
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 8)
                    {
                        //Рисуем stazis*********************************************************************
                        if (enemiesList[btEnemySearch].btSpriteNumber > 19)
                        {
                            // Skin 8 also wraps above 19, so the MentorTextures frame is 0 to 2; a
                            // counter of 12 gives frame 1.
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // One tinted mentor frame, turned by fltBodyRotation; like the drone,
                            // it has no shadow.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем stazis врага
                            spriteBatch.Draw(MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                            MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);

                        }else
                        {
                            //Рисуем всё белым
                            int intArrayLenght = MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width * MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // A flash copy of the current mentor frame, sized from that frame.
                            Color[] mentorColorArray = new Color[intArrayLenght];
                            Texture2D mentorTextureWhite = new Texture2D(graphics.GraphicsDevice, MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Width, MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            MentorTextures[enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(mentorColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                // Only visible mentor pixels are whitened; transparent ones keep
                                // the silhouette tight.
                                if (mentorColorArray[colorArrayPoint].A != 0)
                                {
                                    mentorColorArray[colorArrayPoint].R = mentorColorArray[colorArrayPoint].G = mentorColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white mentor frame.
                            mentorTextureWhite.SetData(mentorColorArray);
                            spriteBatch.End();
                            // An additive batch holding the single white mentor frame.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем stazis врага
                            spriteBatch.Draw(mentorTextureWhite,
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation,
                            new Vector2(mentorTextureWhite.Width / 2,
                            mentorTextureWhite.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // Default batch restored once the flash is submitted.
                            spriteBatch.Begin();
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // The temporary mentor texture is released after its batch was
                            // flushed.
                            mentorTextureWhite.Dispose();
                        }
                    }//end if наставник
                    //враг-таран 
                    //******************************************************************
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 9)  
                    {
                        // Skin 9 runs the 76-step leg cycle of skins 0, 2 and 6, with frames 0 to
                        // 9. It draws the same shadow and legs, taken from ShadowsTextures and
                        // LegsTextures.
                        if (enemiesList[btEnemySearch].btSpriteNumber > 75)
                        {
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // Layering is shadow, then legs, then body, as for the walking skins.
                            // The body, however, is the single EnemyRamBodyTexture rather than a
                            // BodyTextures entry chosen through enemiesScins.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width / 2,
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем ноги
                            spriteBatch.Draw(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                                LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем корпус
                            spriteBatch.Draw(EnemyRamBodyTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(EnemyRamBodyTexture.Width / 2,
                                EnemyRamBodyTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        }
                        else
                        {
                            //Рисуем всё белым
                            int intArrayLenght = ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width * ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height;
                            // The ram flash copies the same three parts, starting with the shadow.
                            Color[] shadowsColorArray = new Color[intArrayLenght];
                            Texture2D shadowRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height);
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].GetData(shadowsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (shadowsColorArray[colorArrayPoint].A != 0)
                                {
                                    shadowsColorArray[colorArrayPoint].R = shadowsColorArray[colorArrayPoint].G = shadowsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            shadowRobotWhiteTexture.SetData(shadowsColorArray);
                            spriteBatch.End();
                            // An additive batch that receives the white shadow, legs and body in
                            // that order.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(shadowRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                                new Vector2(shadowRobotWhiteTexture.Width / 2,
                                shadowRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //ноги
                            intArrayLenght = LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width * LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // The leg copy uses the current frame, so the flashing ram keeps its
                            // stride.
                            Color[] legsColorArray = new Color[intArrayLenght];
                            Texture2D legsRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(legsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (legsColorArray[colorArrayPoint].A != 0)
                                {
                                    legsColorArray[colorArrayPoint].R = legsColorArray[colorArrayPoint].G = legsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            legsRobotWhiteTexture.SetData(legsColorArray);
                            //Рисуем ноги
                            spriteBatch.Draw(legsRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(legsRobotWhiteTexture.Width / 2,
                                legsRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //враг-таран (корпус)
                            intArrayLenght = EnemyRamBodyTexture.Width * EnemyRamBodyTexture.Height;
                            // The body copy is taken from EnemyRamBodyTexture directly, with no
                            // enemiesScins lookup.
                            Color[] bodyColorArray = new Color[intArrayLenght];
                            Texture2D bodyRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, EnemyRamBodyTexture.Width, EnemyRamBodyTexture.Height);
                            EnemyRamBodyTexture.GetData(bodyColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (bodyColorArray[colorArrayPoint].A != 0)
                                {
                                    bodyColorArray[colorArrayPoint].R = bodyColorArray[colorArrayPoint].G = bodyColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white ram body, which is queued last, on top of the
                            // legs.
                            bodyRobotWhiteTexture.SetData(bodyColorArray);
                            //Рисуем корпус
                            spriteBatch.Draw(bodyRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(bodyRobotWhiteTexture.Width / 2,
                                bodyRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // Reopens a default batch after the ram flash has been drawn.
                            spriteBatch.Begin();
                            // Clearing the flag lets the next frame draw the ram tinted again.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // All three temporary ram textures are released after their batch was
                            // flushed.
                            shadowRobotWhiteTexture.Dispose();
                            legsRobotWhiteTexture.Dispose();
                            bodyRobotWhiteTexture.Dispose();
                        }
                    }
                    // end враг-таран
                    //+++++++++++++++++++++++
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 10)
                    {
                        // Skin 10 uses the 76-step walking leg cycle, so a counter of 60 shows leg
                        // frame 7.
                        if (enemiesList[btEnemySearch].btSpriteNumber > 75)
                        {
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // The shadow and legs are chosen as for the walking skins, but the
                            // body comes from TurretsBodyTextures at the skin's btBodyNumber. The
                            // result is a turret-style top drawn on animated legs.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width / 2,
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем ноги
                            spriteBatch.Draw(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                                LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем корпус
                            spriteBatch.Draw(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width / 2,
                                TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        
                        }else{
                            //Рисуем всё белым
                            int intArrayLenght = ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width * ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height;
                            // This flash copies the walking shadow first.
                            Color[] shadowsColorArray = new Color[intArrayLenght];
                            Texture2D shadowRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height);
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].GetData(shadowsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (shadowsColorArray[colorArrayPoint].A != 0)
                                {
                                    shadowsColorArray[colorArrayPoint].R = shadowsColorArray[colorArrayPoint].G = shadowsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            shadowRobotWhiteTexture.SetData(shadowsColorArray);
                            spriteBatch.End();
                            // An additive, translated batch for the three white parts of this
                            // skin.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(shadowRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                                new Vector2(shadowRobotWhiteTexture.Width / 2,
                                shadowRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            
                            //ноги
                            intArrayLenght = LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width * LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // The legs copy follows the current frame of this skin's LegsTextures
                            // row.
                            Color[] legsColorArray = new Color[intArrayLenght];
                            Texture2D legsRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(legsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (legsColorArray[colorArrayPoint].A != 0)
                                {
                                    legsColorArray[colorArrayPoint].R = legsColorArray[colorArrayPoint].G = legsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            legsRobotWhiteTexture.SetData(legsColorArray);
                        //Рисуем ноги
                            spriteBatch.Draw(legsRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(legsRobotWhiteTexture.Width / 2,
                                legsRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //tурели (корпус)
                            intArrayLenght = TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width * TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height;
                            // The white body is copied from TurretsBodyTextures, matching what the
                            // tinted draw of this skin uses.
                            Color[] bodyColorArray = new Color[intArrayLenght];
                            Texture2D bodyRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height);
                            TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].GetData(bodyColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (bodyColorArray[colorArrayPoint].A != 0)
                                {
                                    bodyColorArray[colorArrayPoint].R = bodyColorArray[colorArrayPoint].G = bodyColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white body, which is queued last, over the legs.
                            bodyRobotWhiteTexture.SetData(bodyColorArray);
                            //Рисуем корпус
                            spriteBatch.Draw(bodyRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(bodyRobotWhiteTexture.Width / 2,
                                bodyRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // Default batch restored after the flash.
                            spriteBatch.Begin();
                            // Clearing the flag limits this skin's flash to one frame.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            // The three textures made for this flash are released after the End
                            // that drew them.
                            shadowRobotWhiteTexture.Dispose();
                            legsRobotWhiteTexture.Dispose();
                            bodyRobotWhiteTexture.Dispose();
                        }
                    }
                    //++++++++++++++++++++Враг, сливающийся со стеной
                    if (enemiesInfo[enemiesList[btEnemySearch].btType].btScin == 12)
                    {
                        // Skin 12 wraps its counter above 75 like skin 10 and draws the same
                        // parts: shadow, animated legs and a TurretsBodyTextures body.
                        if (enemiesList[btEnemySearch].btSpriteNumber > 75)
                        {
                            enemiesList[btEnemySearch].btSpriteNumber = 0;
                        }
                        if (enemiesList[btEnemySearch].blIsRobotStriked == false)
                        {
                            spriteBatch.End();
                            // Tinted layering for this skin is shadow, legs, then body, all at the
                            // enemy position and sharing the type's scale.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber],
                            new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                            new Vector2(ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width / 2,
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем ноги
                            spriteBatch.Draw(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width / 2,
                                LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //Рисуем корпус
                            spriteBatch.Draw(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber],
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, enemyHue, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width / 2,
                                TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                        }
                        else
                        {
                            //Рисуем всё белым
                            int intArrayLenght = ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width * ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height;
                            // The flash begins with a white copy of this skin's shadow.
                            Color[] shadowsColorArray = new Color[intArrayLenght];
                            Texture2D shadowRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Width, ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].Height);
                            ShadowsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btShadowNumber].GetData(shadowsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (shadowsColorArray[colorArrayPoint].A != 0)
                                {
                                    shadowsColorArray[colorArrayPoint].R = shadowsColorArray[colorArrayPoint].G = shadowsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            shadowRobotWhiteTexture.SetData(shadowsColorArray);
                            spriteBatch.End();
                            // An additive batch with translation for the white parts of this skin.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            //Рисуем тень
                            spriteBatch.Draw(shadowRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, 0,
                                new Vector2(shadowRobotWhiteTexture.Width / 2,
                                shadowRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //ноги
                            intArrayLenght = LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width * LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height;
                            // The legs copy follows the frame picked by the counter, wrapped
                            // above.
                            Color[] legsColorArray = new Color[intArrayLenght];
                            Texture2D legsRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Width, LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].Height);
                            LegsTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btLegsNumbers, enemiesList[btEnemySearch].btSpriteNumber / 8].GetData(legsColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (legsColorArray[colorArrayPoint].A != 0)
                                {
                                    legsColorArray[colorArrayPoint].R = legsColorArray[colorArrayPoint].G = legsColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            legsRobotWhiteTexture.SetData(legsColorArray);
                            //Рисуем ноги
                            spriteBatch.Draw(legsRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltLegsRotation,
                                new Vector2(legsRobotWhiteTexture.Width / 2,
                                legsRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //----------------------------------
                            //корпус
                            intArrayLenght = TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width * TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height;
                            // The body copy is taken from the TurretsBodyTextures entry for the
                            // skin's btBodyNumber.
                            Color[] bodyColorArray = new Color[intArrayLenght];
                            Texture2D bodyRobotWhiteTexture = new Texture2D(graphics.GraphicsDevice, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Width, TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].Height);
                            TurretsBodyTextures[enemiesScins[enemiesInfo[enemiesList[btEnemySearch].btType].btScin].btBodyNumber].GetData(bodyColorArray);
                            for (int colorArrayPoint = 0; colorArrayPoint < intArrayLenght; colorArrayPoint++)
                            {
                                if (bodyColorArray[colorArrayPoint].A != 0)
                                {
                                    bodyColorArray[colorArrayPoint].R = bodyColorArray[colorArrayPoint].G = bodyColorArray[colorArrayPoint].B = 255;
                                }
                            }
                            // Uploads the white body before it is queued on top.
                            bodyRobotWhiteTexture.SetData(bodyColorArray);
                            //Рисуем корпус
                            spriteBatch.Draw(bodyRobotWhiteTexture,
                                new Vector2(enemiesList[btEnemySearch].v2RobotPosition.X, enemiesList[btEnemySearch].v2RobotPosition.Y), null, Color.White, enemiesList[btEnemySearch].fltBodyRotation, new Vector2(bodyRobotWhiteTexture.Width / 2,
                                bodyRobotWhiteTexture.Height / 2), enemiesInfo[enemiesList[btEnemySearch].btType].btScale / 100f, SpriteEffects.None, 0);
                            //*********************Возвращаем всё как было
                            spriteBatch.End();
                            // Restores a default batch for the next enemy or the caller.
                            spriteBatch.Begin();
                            // Cleared after drawing, so the flash shows for a single frame.
                            enemiesList[btEnemySearch].blIsRobotStriked = false;
                            shadowRobotWhiteTexture.Dispose();
                            legsRobotWhiteTexture.Dispose();
                            // The last of the three temporary textures is freed; none of them
                            // outlives this branch.
                            bodyRobotWhiteTexture.Dispose();
                        }
                    }
                }
            }
        }//end fnDrawEnemy
    }//end class Enemy
}//end namespace
