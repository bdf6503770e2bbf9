/*
 * Draws every bullet of the player's robot and of the enemy robots, reading bullet arrays and the
 * bullet texture table held elsewhere in the Gun class. Both methods follow one path: they end the
 * sprite batch the caller opened, reopen it alpha-blended with the camera matrix, then walk fixed
 * 20-slot slices of the bullet array and pick a drawing path by bullet type. Type 0 bullets use
 * frame 0 of their texture row, beam types are stretched from a line texture inside a separate
 * additive batch, and every other type picks an animation frame. Beams are also aged here, so
 * drawing changes bullet state. The caller must have a batch open on entry.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Legioner
{
    public partial class Gun
    {
        /// <summary>
        /// Отрисовка пуль для игрока
        /// </summary>
        /// <param name="spriteBatch">Графические примтивы</param>
        /// <param name="btPlayerRobot">Тип робота</param>
        /// <param name="btGunsCount">Колличество пушек у робота</param>
        public void fnDrawPlayerBullets(SpriteBatch spriteBatch, byte btPlayerRobot, byte btGunsCount, Matrix translationMatrix)
        {
            // Ending here requires that the caller has already called Begin, since in XNA End
            // without a matching Begin throws. Whatever settings the caller's batch used are
            // dropped for the rest of this pass.
            spriteBatch.End();
            // Deferred alpha-blended batch with translationMatrix, so bullet positions are world
            // coordinates and the camera offset is applied by the batch, not per sprite.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null,
                                                                        translationMatrix);

            // Only the first btGunsCount gun rows of this robot are visited; playerBulletsList is
            // indexed [robot, gun, slot] and each gun owns 20 slots, so this pass checks
            // btGunsCount * 20 entries.
            for (byte i = 0; i < btGunsCount; i++)
            {
                for (byte j = 0; j < 20; j++)
                {
                    //Если пуля обычная
                    if (playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 0)
                    {
                        //Если такая пуля существует
                        if (playerBulletsList[btPlayerRobot, i, j].blIsBulletExist)
                        {
                            // Drawn at the texture's own size with the origin at its centre, so
                            // v2BulletPosition is the bullet's centre and the sprite turns about
                            // it; the int casts truncate the position to whole pixels.
                            spriteBatch.Draw(BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, 0],
                                                            new Rectangle((int)playerBulletsList[btPlayerRobot, i, j].v2BulletPosition.X,
                                                                          (int)playerBulletsList[btPlayerRobot, i, j].v2BulletPosition.Y,
                                                                          BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, 0].Width,
                                                                          BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, 0].Height),
                                                            null,
                                                            Color.White,
                                                            playerBulletsList[btPlayerRobot, i, j].fltRotationBullet,
                                                            new Vector2(BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, 0].Width / 2,
                                                                        BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, 0].Height / 2),
                                                            SpriteEffects.None,
                                                            0);
                        }
                    }
                    //Если это лазер
                    else if (playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 1 ||
                             playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 5 ||
                             playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 6)
                    {
                        // Red is the colour for type 1; types 5 and 6 replace it below.
                        Color laserColor = Color.Red;

                        // Beams are not checked against blIsBulletExist; a beam is shown while
                        // btExistTime is positive, and the decrement at the end of this block
                        // limits how many passes it appears in.
                        if (playerBulletsList[btPlayerRobot, i, j].btExistTime > 0)
                        {
                            //расчитываем длину лазерного луча
                            float PosXB = playerBulletsList[btPlayerRobot, i, j].v2BulletPositionBegin.X;
                            float PosXE = playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.X;
                            float PosYB = playerBulletsList[btPlayerRobot, i, j].v2BulletPositionBegin.Y;
                            float PosYE = playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.Y;
                            // Beam length is the straight-line distance between the begin and end
                            // points, truncated to a whole number: begin (10,10) and end (13,14)
                            // give sqrt(9 + 16) = 5.
                            short btlength = (short)Math.Sqrt((PosXB - PosXE) * (PosXB - PosXE) + (PosYB - PosYE) * (PosYB - PosYE));
                            // Points less than one pixel apart truncate to 0, which would give an
                            // empty destination rectangle.
                            if (btlength == 0)
                            {
                                // Clamping to 1 keeps such a beam visible as a single pixel.
                                btlength = 1;
                            }
                            if (playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 5)
                            {
                                // Type 5 beams are drawn opaque blue.
                                laserColor = new Color(0, 0, 255, 255);
                            }
                            if (playerBulletsList[btPlayerRobot, i, j].btBulletTypeName == 6)
                            {
                                // Type 6 beams use the opaque colour (170, 42, 255).
                                laserColor = new Color(170, 42, 255, 255);
                            }

                            //выводим на экран лазерный луч
                            spriteBatch.End();
                            // A sprite batch cannot change blend state in the middle, so the
                            // current batch is ended and a new additive one is begun; additive
                            // blending brightens whatever lies under the beam. Each visible beam
                            // costs two extra flushes.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None,
                                                                        RasterizerState.CullNone, null, translationMatrix);
                            // The beam is a strip 5 pixels wide and btlength pixels long, anchored
                            // by its top-left corner (origin zero) at v2BulletPositionEnd and
                            // rotated about that point, so fltRotationBullet alone decides which
                            // way the strip runs from the end point. The source rectangle repeats
                            // the destination's values.
                            spriteBatch.Draw(lazerTexture, new Rectangle((int)playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.X,
                                                                         (int)playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.Y,
                                                                         5, btlength), new Rectangle((int)playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.X,
                                                                         (int)playerBulletsList[btPlayerRobot, i, j].v2BulletPositionEnd.Y, 5, btlength), laserColor, playerBulletsList[btPlayerRobot, i, j].fltRotationBullet, Vector2.Zero, SpriteEffects.None, 0);
                            // Ending here flushes the beam while the additive state is still
                            // active, before alpha blending is restored.
                            spriteBatch.End();
                            // This reopens the alpha-blended batch with the camera matrix, so any
                            // ordinary or animated bullet drawn after a laser in this pass
                            // is still placed in world space. The caller still
                            // receives an open batch to End().
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null,
                                                                        translationMatrix);

                            // One tick per call of this method: a beam with btExistTime 3 is drawn
                            // on three passes and skipped from then on. Calling this method more
                            // than once per frame shortens every beam's life.
                            playerBulletsList[btPlayerRobot, i, j].btExistTime--;
                        }

                    }
                    //Выводим анимированные пули
                    else
                    {
                        // Covers every type other than 0, 1, 5 and 6.
                        if (playerBulletsList[btPlayerRobot, i, j].blIsBulletExist)
                        {
                            // The frame column is btAnimationNumber / 5 in integer division, so
                            // each frame holds for five counter steps: values 0 to 4 give frame 0,
                            // and 12 gives frame 2. The counter must stay below five times the
                            // number of frame columns in BulletsTextures, or the index falls
                            // outside the array.
                            spriteBatch.Draw(BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, playerBulletsList[btPlayerRobot, i, j].btAnimationNumber / 5],
                                                                    new Rectangle((int)playerBulletsList[btPlayerRobot, i, j].v2BulletPosition.X,
                                                                                  (int)playerBulletsList[btPlayerRobot, i, j].v2BulletPosition.Y,
                                                                                  BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, playerBulletsList[btPlayerRobot, i, j].btAnimationNumber / 5].Width,
                                                                                  BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, playerBulletsList[btPlayerRobot, i, j].btAnimationNumber / 5].Height),
                                                                    null,
                                                                    Color.White,
                                                                    playerBulletsList[btPlayerRobot, i, j].fltRotationBullet,
                                                                    new Vector2(BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, playerBulletsList[btPlayerRobot, i, j].btAnimationNumber / 5].Width / 2,
                                                                                BulletsTextures[playerBulletsList[btPlayerRobot, i, j].btBulletTextureNum, playerBulletsList[btPlayerRobot, i, j].btAnimationNumber / 5].Height / 2),
                                                                    SpriteEffects.None,
                                                                    0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Отрисовка пуль для врагов
        /// </summary>
        /// <param name="spriteBatch">Графические примтивы</param>
        /// <param name="btEnemiesRobotCount">Колличество вражеских роботов</param>
        public void fnDrawEnemiesBullets(SpriteBatch spriteBatch, byte btEnemiesRobotCount, Matrix translationMatrix)
        {
            // The same batch handover as the player method: the caller's open batch is ended and
            // replaced by an alpha-blended one using the camera matrix.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null,
                                                                        translationMatrix);
            // Only the first btEnemiesRobotCount robots are visited; enemiesBulletsList is indexed
            // [robot, gun, slot].
            for (byte i = 0; i < btEnemiesRobotCount; i++)
            {
                // Every enemy robot is treated as having exactly two gun rows, whether or not it
                // carries two guns.
                for (byte j = 0; j < 2; j++)
                {
                    // Each gun row holds 20 slots, matching the player's layout.
                    for (byte z = 0; z < 20; z++)
                    {
                        //Если пуля обычная

                        if (enemiesBulletsList[i, j, z].btBulletTypeName == 0)
                        {
                            //Если такая пуля существует
                            if (enemiesBulletsList[i, j, z].blIsBulletExist)
                            {
                                // Same placement as the player's plain bullets: native texture
                                // size, centred on v2BulletPosition, rotated about that centre.
                                spriteBatch.Draw(BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, 0],
                                                                new Rectangle((int)enemiesBulletsList[i, j, z].v2BulletPosition.X,
                                                                              (int)enemiesBulletsList[i, j, z].v2BulletPosition.Y,
                                                                              BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, 0].Width,
                                                                              BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, 0].Height),
                                                                null,
                                                                Color.White,
                                                                enemiesBulletsList[i, j, z].fltRotationBullet,
                                                                new Vector2(BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, 0].Width / 2,
                                                                            BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, 0].Height / 2),
                                                                SpriteEffects.None,
                                                                0);
                            }

                        }
                        //Если это лазер
                        else if (enemiesBulletsList[i, j, z].btBulletTypeName == 1)
                        {
                            // For enemies only type 1 is a beam; types 5 and 6 fall through to the
                            // animated branch and are drawn as sprites. As with the player,
                            // visibility rests on btExistTime, not blIsBulletExist.
                            if (enemiesBulletsList[i, j, z].btExistTime > 0)
                            {
                                //расчитываем длину лазерного луча
                                float PosXB = enemiesBulletsList[i, j, z].v2BulletPositionBegin.X;
                                float PosXE = enemiesBulletsList[i, j, z].v2BulletPositionEnd.X;
                                float PosYB = enemiesBulletsList[i, j, z].v2BulletPositionBegin.Y;
                                float PosYE = enemiesBulletsList[i, j, z].v2BulletPositionEnd.Y;
                                // Same length rule as the player's beams: the begin-to-end
                                // distance truncated, so (0,0) to (6,8) gives 10.
                                short btlength = (short)Math.Sqrt((PosXB - PosXE) * (PosXB - PosXE) + (PosYB - PosYE) * (PosYB - PosYE));
                                // A sub-pixel distance truncates to 0 and would draw nothing.
                                if (btlength == 0)
                                {
                                    // Forcing 1 keeps a one-pixel beam on screen.
                                    btlength = 1;
                                }

                                //выводим на экран лазерный луч
                                spriteBatch.End();
                                // The additive batch has to be opened separately because blend
                                // state is fixed for the life of a batch.
                                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None,
                                                                            RasterizerState.CullNone, null, translationMatrix);

                                // Same geometry as the player's beam, a 5-pixel strip anchored at
                                // the end point and turned by fltRotationBullet, but always in
                                // Color.Red.
                                spriteBatch.Draw(lazerTexture, new Rectangle((int)enemiesBulletsList[i, j, z].v2BulletPositionEnd.X,
                                                                             (int)enemiesBulletsList[i, j, z].v2BulletPositionEnd.Y,
                                                                             5, btlength), new Rectangle((int)enemiesBulletsList[i, j, z].v2BulletPositionEnd.X,
                                                                             (int)enemiesBulletsList[i, j, z].v2BulletPositionEnd.Y, 5, btlength), Color.Red, enemiesBulletsList[i, j, z].fltRotationBullet, Vector2.Zero, SpriteEffects.None, 0);

                                // Flushes the beam under additive blending before alpha blending
                                // is restored.
                                spriteBatch.End();
                                // As with the player's beams, this batch keeps the camera matrix, so
                                // any sprite bullet drawn afterwards in this pass is drawn in
                                // world space.
                                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null,
                                                                            translationMatrix);
                                // Counts the beam down once per call of this method, so its
                                // lifetime is measured in draw passes.
                                enemiesBulletsList[i, j, z].btExistTime--;

                            }

                        }
                        //Выводим анимированные пули
                        else
                        {
                            // Reached for every type other than 0 and 1, including 5 and 6.
                            if (enemiesBulletsList[i, j, z].blIsBulletExist)
                            {
                                // Frame choice matches the player method: btAnimationNumber / 5,
                                // so a counter of 7 shows frame 1, and the counter must stay
                                // within five times the number of frame columns.
                                spriteBatch.Draw(BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, enemiesBulletsList[i, j, z].btAnimationNumber / 5],
                                                                new Rectangle((int)enemiesBulletsList[i, j, z].v2BulletPosition.X,
                                                                              (int)enemiesBulletsList[i, j, z].v2BulletPosition.Y,
                                                                              BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, enemiesBulletsList[i, j, z].btAnimationNumber / 5].Width,
                                                                              BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, enemiesBulletsList[i, j, z].btAnimationNumber / 5].Height),
                                                                null,
                                                                Color.White,
                                                                enemiesBulletsList[i, j, z].fltRotationBullet,
                                                                new Vector2(BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, enemiesBulletsList[i, j, z].btAnimationNumber / 5].Width / 2,
                                                                            BulletsTextures[enemiesBulletsList[i, j, z].btBulletTextureNum, enemiesBulletsList[i, j, z].btAnimationNumber / 5].Height / 2),
                                                                SpriteEffects.None,
                                                                0);
                            }

                        }
                    }
                }
            }
        }
    }
}
