/*
 * Part of Level that runs each frame's level logic and draws the level's layers. fnLevelUpdate
 * advances the waves (only when btLevelType is 10), the explosion effect lists and the mines, and
 * turns every exploded mine into area damage and an explosion. The other helpers test whether a
 * new object's 50x50 square overlaps a player or enemy, place loot, and add kill rewards to the
 * players' pending upgrade status. Every draw method except the one-line delegations first calls
 * spriteBatch.End and then Begin with its own blend state, so the caller must already have an open
 * batch. All object, decor and floor lookups go through btCurrentLevelPictueNumber.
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
    public partial class Level
    {
        /* Colision with Player or Robot */
        public Boolean blfnCollisionNewObjectWithPlayersAndEnemies(byte btNewObjectNumber, PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btEnemiesCount)
        {

            // The first set holds a player's box and the second an enemy's box. They are ints, so
            // halving the size truncates to whole pixels.
            int btFirstObject_Left = 0, btFirstObject_Top = 0, btFirstObject_Right = 0, btFirstObject_Bottom = 0;
            int btSecondObject_Left = 0, btSecondObject_Top = 0, btSecondObject_Right = 0, btSecondObject_Bottom = 0;

            /* Position objects */
            BoundingBox aabb1;
            // Both Z values are 0, so the 3D BoundingBox test works as a flat rectangle overlap.
            // The new object counts as a fixed 50x50 square whose top-left is its x,y: an object
            // at (100,200) spans (100,200)-(150,250).
            aabb1.Min.Z = 0;
            aabb1.Max.Z = 0;
            aabb1.Min.X = (float)objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].x;
            aabb1.Min.Y = (float)objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].y;
            aabb1.Max.X = (float)(objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].x + 50);
            aabb1.Max.Y = (float)(objectsList[btCurrentLevelPictueNumber, btNewObjectNumber].y + 50);

            // player + object
            BoundingBox aabb2;

            // Exactly four player slots are read, so playerRobots must hold at least four entries.
            // Player positions are centres, so centre X 300 with width 40 gives left 280 and right
            // 320.
            for (Byte btPlayersCounter = 0; btPlayersCounter < 4; btPlayersCounter++)
            {

                // Empty player slots are skipped, so a removed player never blocks placement.
                if (playerRobots[btPlayersCounter].blIsExist)
                {
                    btFirstObject_Left = (int)playerRobots[btPlayersCounter].v2PlayerPosition.X - (int)playerRobots[btPlayersCounter].v2PlayerSize.X / 2;
                    btFirstObject_Right = (int)btFirstObject_Left + (int)playerRobots[btPlayersCounter].v2PlayerSize.X;
                    btFirstObject_Top = (int)playerRobots[btPlayersCounter].v2PlayerPosition.Y - (int)playerRobots[btPlayersCounter].v2PlayerSize.Y / 2;
                    btFirstObject_Bottom = (int)btFirstObject_Top + (int)playerRobots[btPlayersCounter].v2PlayerSize.Y;

                    aabb2.Min.Z = 0;
                    aabb2.Max.Z = 0;
                    aabb2.Min.X = (float)btFirstObject_Left;
                    aabb2.Min.Y = (float)btFirstObject_Top;
                    aabb2.Max.X = (float)btFirstObject_Right;
                    aabb2.Max.Y = (float)btFirstObject_Bottom;

                    // The method returns on the first overlap, so it only answers whether any
                    // overlap exists, not which actor overlaps.
                    if (aabb1.Intersects(aabb2) == true)
                    {
                        return true;
                    }
                }

            }


            // Enemies are read only up to btEnemiesCount, with the same centre-minus-half-size box
            // as players.
            for (Byte btEnemiesCounter = 0; btEnemiesCounter < btEnemiesCount; btEnemiesCounter++)
            {

                if (enemiesList[btEnemiesCounter].blIsExist)
                {
                    btSecondObject_Left = (int)enemiesList[btEnemiesCounter].v2RobotPosition.X - (int)enemiesList[btEnemiesCounter].v2RobotSize.X / 2;
                    btSecondObject_Right = (int)btSecondObject_Left + (int)enemiesList[btEnemiesCounter].v2RobotSize.X;
                    btSecondObject_Top = (int)enemiesList[btEnemiesCounter].v2RobotPosition.Y - (int)enemiesList[btEnemiesCounter].v2RobotSize.Y / 2;
                    btSecondObject_Bottom = (int)btSecondObject_Top + (int)enemiesList[btEnemiesCounter].v2RobotSize.Y;

                    aabb2.Min.Z = 0;
                    aabb2.Max.Z = 0;
                    aabb2.Min.X = (float)btSecondObject_Left;
                    aabb2.Min.Y = (float)btSecondObject_Top;
                    aabb2.Max.X = (float)btSecondObject_Right;
                    aabb2.Max.Y = (float)btSecondObject_Bottom;

                    if (aabb1.Intersects(aabb2) == true)
                    {
                        return true;
                    }
                }
            }

            // False means the square is clear of every existing player in the four slots and every
            // existing enemy in the counted range.
            return false;
        }

        /* Add Loot bonus */
        public void fnAddLoot(Byte btObjectNumber, Byte btType, Int16 x, Int16 y)
        {
            // The first loop leaves btArrayNumber at the first free slot, or at 200 when all 200
            // slots are taken.
            Byte btArrayNumber = 0;    // number of new array
            Byte btLootMoneyCounter = 0;

            // number of new loot object
            for (btArrayNumber = 0; btArrayNumber < 200; btArrayNumber++)
            {
                if (lootList[btArrayNumber].blIsExist == false)
                {
                    break;
                }
            }

            // This counts every slot whose btType is 1, testing btType only. A slot that has been
            // cleared but still has type 1 is therefore still counted.
            for (Byte btLootCheckCounter = 0; btLootCheckCounter < 200; btLootCheckCounter++)
            {
                if (lootList[btLootCheckCounter].btType == 1)
                {
                    btLootMoneyCounter++;
                }
            }

            // With no free slot the loot is dropped without notice; the counting above has already
            // run.
            if (btArrayNumber >= 200)
            {
                return;
            }

            lootList[btArrayNumber].blIsExist = true;
            // Object number 255 means "use the given x,y". Any other number takes the position
            // from that object. Objects with shColR above 25 get an offset of 50, others 25: an
            // object at (100,100) with shColR 30 gives loot at (150,150).
            if (btObjectNumber != 255)
            {
                if (objectsList[btCurrentLevelPictueNumber, btObjectNumber].shColR > 25)
                {
                    lootList[btArrayNumber].x = (Int16)(objectsList[btCurrentLevelPictueNumber, btObjectNumber].x + 50);
                    lootList[btArrayNumber].y = (Int16)(objectsList[btCurrentLevelPictueNumber, btObjectNumber].y + 50);
                }
                else
                {
                    lootList[btArrayNumber].x = (Int16)(objectsList[btCurrentLevelPictueNumber, btObjectNumber].x + 25);
                    lootList[btArrayNumber].y = (Int16)(objectsList[btCurrentLevelPictueNumber, btObjectNumber].y + 25);
                }
            }
            else
            {
                lootList[btArrayNumber].x = x;
                lootList[btArrayNumber].y = y;
            }

            // The btType argument is not stored directly. A request of 0 becomes money (type 1)
            // only while fewer than five type-1 entries were counted. Every other request, and any
            // request once five are counted, becomes type 3. Example: btType 0 with five money
            // entries gives type 3.
            if (btLootMoneyCounter < 5 && btType == 0)
            {
                lootList[btArrayNumber].btType = 1; // Money
            }
            else
            {
                lootList[btArrayNumber].btType = 3; // BAR
            }

        }

        /* Delete all Loot bonuses */
        public void fnClearLootList()
        {
            // Only slots 0 to 99 are cleared. btType and the positions are left as they are, and
            // only the existence flag is reset.
            for (Byte btArrayCounter = 0; btArrayCounter < 100; btArrayCounter++)
            {
                if (lootList[btArrayCounter].blIsExist)
                {
                    lootList[btArrayCounter].blIsExist = false;
                }
            }
        }

        /* Destroy Mines */
        public void fnClearMineList()
        {
            mines.fnDeleteMines();
        }

        /* Destroy Explosion, Dirt, Impacts Lists */
        public void fnClearAllExplosionsLists()
        {
            // Clears all five effect lists kept by explosion: explosions, dirt, scrap, impacts and
            // laser impacts.
            explosion.fnClearExplosionList();
            explosion.fnClearDirtList();
            explosion.fnClearScrapList();
            explosion.fnClearImpactsList();
            explosion.fnClearImpactsLazerList();
        }

        /* Player feelings when destroy enemy */
        private void fnUpdatePlayerStatus(EnemiesList[] enemiesList, Byte btEnemyNumber, Byte btPlayerNumber, Boolean blIsEnemyKilled)
        {
            // A kill adds the enemy's shExp as experience, its btMoney as upgrade points and one
            // kill to player 0's or player 1's pending "Add" totals. A hit that does not kill adds
            // 2 experience only. Both cases set blIsUpgradeNeeds. Any player number other than 0
            // or 1 changes nothing.
            if (blIsEnemyKilled)
            {
                if (btPlayerNumber == 0)
                {
                    Player.firstPlayerUpgradeStatus.blIsUpgradeNeeds = true;
                    Player.firstPlayerUpgradeStatus.uintExperienceAdd += (uint)enemiesList[btEnemyNumber].shExp;
                    Player.firstPlayerUpgradeStatus.uintUpgradePointsAdd += enemiesList[btEnemyNumber].btMoney;
                    Player.firstPlayerUpgradeStatus.btEnemiesKilledAdd++;
                }
                if (btPlayerNumber == 1)
                {
                    Player.secondPlayerUpgradeStatus.blIsUpgradeNeeds = true;
                    Player.secondPlayerUpgradeStatus.uintExperienceAdd += (uint)enemiesList[btEnemyNumber].shExp;
                    Player.secondPlayerUpgradeStatus.uintUpgradePointsAdd += enemiesList[btEnemyNumber].btMoney;
                    Player.secondPlayerUpgradeStatus.btEnemiesKilledAdd++;
                }

            }
            else
            {
                if (btPlayerNumber == 0)
                {
                    Player.firstPlayerUpgradeStatus.blIsUpgradeNeeds = true;
                    Player.firstPlayerUpgradeStatus.uintExperienceAdd += 2;
                }
                if (btPlayerNumber == 1)
                {
                    Player.secondPlayerUpgradeStatus.blIsUpgradeNeeds = true;
                    Player.secondPlayerUpgradeStatus.uintExperienceAdd += 2;
                }
            }
        }

        /* Level Object Animations */
        public void fnLevelObjectAnimUpdate()
        {
            // Steps all four animation counters once per call. A counter that reaches btAnimNumMax
            // wraps to 1, not 0: with a max of 30 it runs 1 to 29 and then back to 1.
            for (byte btAnimCounter = 0; btAnimCounter < 4; btAnimCounter++)
            {
                objectAnim[btAnimCounter].btAnimNum++;
                if (objectAnim[btAnimCounter].btAnimNum >= objectAnim[btAnimCounter].btAnimNumMax)
                {
                    objectAnim[btAnimCounter].btAnimNum = 1;
                }
            }
        }

        /* Update level actions, objects */
        public void fnLevelUpdate(SpriteBatch spriteBatch, Boolean blIsAllEnemiesDead, Boolean blIsNextWave, PlayerRobot[] playerRobots, byte playersCount, EnemiesList[] enemiesList, byte btEnemiesCount, byte btMaxPlayerLevel, ref byte btAddEnemies)
        {

            // These are filled by the wave update through ref. Zero in either one means nothing to
            // add this frame.
            Byte btAddEnemiesType = 0;
            Byte btAddEnemiesCounter = 0;

            // Waves run only on level type 10; other levels go straight to effects and mines.
            if (btLevelType == 10)
            {
                wawes.fnWaveUpdate(spriteBatch, blIsAllEnemiesDead, blIsNextWave, btMaxPlayerLevel, ref btAddEnemiesType, ref btAddEnemiesCounter);
                // A non-zero type from the wave update places new objects around the current
                // players and enemies.
                if (btAddEnemiesType > 0)
                {
                    fnAddObjects(btAddEnemiesType, playerRobots, enemiesList, btEnemiesCount);
                }
                // btAddEnemies is written only when the wave asks for enemies, so otherwise the
                // caller's value stays as it was. The wave's enemy list is copied into enemiesWave
                // at the same moment.
                if (btAddEnemiesCounter > 0)
                {
                    btAddEnemies = btAddEnemiesCounter;
                    enemiesWave = wawes.CurrentWave.EnemiesList;
                }
            }

            // All effect lists advance once per level update, whatever the level type.
            explosion.fnExplosionUpdate();
            explosion.fnDirtUpdate();
            explosion.fnScrapUpdate();
            explosion.fnImpactUpdate();
            explosion.fnImpactLaserUpdate();

            // Mines update first, so a mine that explodes in this update is handled in the loop
            // below in the same frame.
            mines.fnUpdateMines();
            for (Int16 btMinesCounter = 0; btMinesCounter < mines.btMinesCount; btMinesCounter++)
            {
                if (mines.minesList[btMinesCounter].blIsExploded == true)
                {
                    // Mine x,y are grid cells. Times 50 plus (30,10) gives the pixel point, so a
                    // mine at cell (2,3) explodes at (130,160). The radius and damage come from
                    // the mine's type entry in minesInfo.
                    fnMassDamage(mines.minesList[btMinesCounter].x * 50 + 30, mines.minesList[btMinesCounter].y * 50 + 10, mines.minesInfo[mines.minesList[btMinesCounter].btType].btOnDeadRadius, mines.minesInfo[mines.minesList[btMinesCounter].btType].btOnDeadDamage, playerRobots, enemiesList, playersCount, 0, btEnemiesCount, false, true);
                    explosion.fnSetExplosion((Int16)(mines.minesList[btMinesCounter].x * 50 + 30), (Int16)(mines.minesList[btMinesCounter].y * 50 + 10), 100, true, 0);
                    // Both flags are cleared so the same mine is not damaged and exploded again
                    // next update.
                    mines.minesList[btMinesCounter].blIsExist = false;
                    mines.minesList[btMinesCounter].blIsExploded = false;
                }
            }
        }

        /* Draw level floor */
        public void DrawFloor(SpriteBatch spriteBatch, Matrix translationMatrix)
        {

            // X1 and X2 are the floor grid's two dimensions for the current level type, and they
            // bound the nested loops below.
            Int32 X1 = 0;
            Int32 X2 = 0;

            X1 = levelInfo[btLevelTypeNumber[0], btLevelTypeNumber[1]].Size1;
            X2 = levelInfo[btLevelTypeNumber[0], btLevelTypeNumber[1]].Size2;

            // This batch is restarted without translationMatrix, so floor tiles are drawn at their
            // stored pixel positions without the transform that most other layers here use.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            for (Int32 X = 0; X < X1; X++)
            {
                for (Int32 Y = 0; Y < X2; Y++)
                {
                    spriteBatch.Draw(Station[levelFloor[btCurrentLevelPictueNumber, X, Y].shTextureNumber], new Vector2(levelFloor[btCurrentLevelPictueNumber, X, Y].x, levelFloor[btCurrentLevelPictueNumber, X, Y].y), Color.White);
                }
            }

        }

        /* Draw level decorations */
        public void DrawDecor(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            // Decor is also drawn without translationMatrix, like the floor.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            for (Int32 z = 0; z < btDecorsNumber[btCurrentLevelPictueNumber]; z++)
            {
                // The angle is truncated to int, so angles under one radian either way are drawn
                // unrotated. Rotated decor turns about the texture centre, so x,y is its centre,
                // and it is scaled by btScale/100 (150 gives 1.5x). Unrotated decor uses x,y as
                // its top-left and ignores btScale.
                if ((int)levelDecors[btCurrentLevelPictueNumber, z].fltAngle != 0)
                {
                    spriteBatch.Draw(StationDecor[levelDecors[btCurrentLevelPictueNumber, z].btTextureNumber], new Vector2(levelDecors[btCurrentLevelPictueNumber, z].x, levelDecors[btCurrentLevelPictueNumber, z].y), null, Color.White, levelDecors[btCurrentLevelPictueNumber, z].fltAngle, new Vector2(StationDecor[levelDecors[btCurrentLevelPictueNumber, z].btTextureNumber].Width / 2, StationDecor[levelDecors[btCurrentLevelPictueNumber, z].btTextureNumber].Height / 2), ((float)levelDecors[btCurrentLevelPictueNumber, z].btScale) / 100.0f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(StationDecor[levelDecors[btCurrentLevelPictueNumber, z].btTextureNumber], new Vector2(levelDecors[btCurrentLevelPictueNumber, z].x, levelDecors[btCurrentLevelPictueNumber, z].y), Color.White);
                }
            }

        }

        /* Draw Level Objects */
        public void DrawObjects(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, Matrix translationMatrix)
        {
            // Objects use translationMatrix. Immediate mode sends each Draw straight to the
            // device, which lets the temporary flash textures below be disposed right after
            // drawing.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            // All 180 object slots of the current level picture are scanned, and only existing
            // ones are drawn.
            for (Int32 z = 0; z < 180; z++)
            {
                if (objectsList[btCurrentLevelPictueNumber, z].blIsExist)
                {

                    // A struck object is drawn once as a white silhouette. Its pixels are copied,
                    // every pixel with non-zero alpha gets RGB 255 with its alpha kept, and the
                    // result goes into a temporary texture of the same size.
                    if (objectsList[btCurrentLevelPictueNumber, z].blIsObjectStriked)
                    {
                        Int32 picsize = Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width * Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height;
                        Color[] c1 = new Color[picsize];
                        Texture2D p1;
                        p1 = new Texture2D(graphics.GraphicsDevice, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height);
                        Object[objectsList[btCurrentLevelPictueNumber, z].btType].GetData(c1);
                        for (Int32 i = 0; i < picsize; i++)
                        {
                            if (c1[i].A != 0)
                            {
                                c1[i].R = c1[i].G = c1[i].B = 255;
                            }
                        }
                        p1.SetData(c1);
                        // Truncating fltRot to int picks the branch. The rotated path uses a
                        // centre origin: a 70-wide texture at x 100 gets destination x
                        // 100-(70-120)/2 = 125, where its centre lands. The unrotated path centres
                        // the texture on the 50-pixel cell: 100-(70-50)/2 = 90 as its left edge.
                        if ((int)objectsList[btCurrentLevelPictueNumber, z].fltRot != 0)
                        {
                            spriteBatch.Draw(p1, new Rectangle(objectsList[btCurrentLevelPictueNumber, z].x - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width - 120) / 2, objectsList[btCurrentLevelPictueNumber, z].y - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height - 120) / 2, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height), null, Color.White, objectsList[btCurrentLevelPictueNumber, z].fltRot, new Vector2(Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width / 2, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height / 2), SpriteEffects.None, 0);
                        }
                        else
                        {
                            spriteBatch.Draw(p1, new Vector2(objectsList[btCurrentLevelPictueNumber, z].x - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width - 50) / 2, objectsList[btCurrentLevelPictueNumber, z].y - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height - 50) / 2), Color.White);
                        }
                        // The temporary texture is released each time, so a new one is created on
                        // every strike flash.
                        p1.Dispose();
                        // Clearing the flag limits the white flash to a single draw until the
                        // object is struck again.
                        objectsList[btCurrentLevelPictueNumber, z].blIsObjectStriked = false;
                    }
                    else
                    {
                        if ((int)objectsList[btCurrentLevelPictueNumber, z].fltRot != 0)
                        {
                            spriteBatch.Draw(Object[objectsList[btCurrentLevelPictueNumber, z].btType], new Rectangle(objectsList[btCurrentLevelPictueNumber, z].x - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width - 120) / 2, objectsList[btCurrentLevelPictueNumber, z].y - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height - 120) / 2, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height), null, Color.White, objectsList[btCurrentLevelPictueNumber, z].fltRot, new Vector2(Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width / 2, Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height / 2), SpriteEffects.None, 0);
                        }
                        else
                        {
                            spriteBatch.Draw(Object[objectsList[btCurrentLevelPictueNumber, z].btType], new Vector2(objectsList[btCurrentLevelPictueNumber, z].x - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Width - 50) / 2, objectsList[btCurrentLevelPictueNumber, z].y - (Object[objectsList[btCurrentLevelPictueNumber, z].btType].Height - 50) / 2), Color.White);
                        }
                    }

                }
            }
        }

        /* Draw Level Object Animations */
        public void fnDrawObjectAnim(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            // Additive blending makes the animated lights brighten whatever is drawn beneath them.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            for (Byte btCounter = 0; btCounter < 4; btCounter++)
            {
                // Each of the four animations draws over its own object, btObjectNum, offset 11
                // pixels up and left. Dividing btAnimNum by 10 holds each frame for ten updates: 1
                // to 9 show frame 0, 10 to 19 show frame 1.
                spriteBatch.Draw(shopLight[objectAnim[btCounter].btAnimNum / 10], new Vector2(objectsList[btCurrentLevelPictueNumber, objectAnim[btCounter].btObjectNum].x - 11, objectsList[btCurrentLevelPictueNumber, objectAnim[btCounter].btObjectNum].y - 11), Color.White);
            }
        }

        /* Draw Level Objects HP bars */
        public void fnDrawObjectsHPBar(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            for (Int32 z = 0; z < 180; z++)
            {
                // The bar shows only while intObjectStrikeLength is positive, and it counts down
                // one per draw. Requiring shHPMax above 0 also keeps the divisions below from
                // dividing by zero.
                if (objectsList[btCurrentLevelPictueNumber, z].blIsExist && objectsList[btCurrentLevelPictueNumber, z].intObjectStrikeLength > 0 && objectsList[btCurrentLevelPictueNumber, z].shHPMax > 0)
                {

                    // The bar texture is 2*shColR pixels wide and one pixel high.
                    Texture2D p1 = new Texture2D(graphics.GraphicsDevice, objectsList[btCurrentLevelPictueNumber, z].shColR * 2, 1);
                    Color[] c1 = new Color[objectsList[btCurrentLevelPictueNumber, z].shColR * 2];
                    for (Int32 i = 0; i < objectsList[btCurrentLevelPictueNumber, z].shColR * 2; i++)
                    {
                        // fill = shColR*shHP/shHPMax (integer). Pixels with shColR-fill < i <
                        // shColR+fill are red, so the red part shrinks toward the middle as HP
                        // falls. Example: shColR 20 and HP 50 of 100 give fill 10, so i 11 to 29
                        // are red (19 of 40).
                        if ((i > (objectsList[btCurrentLevelPictueNumber, z].shColR - (objectsList[btCurrentLevelPictueNumber, z].shColR * objectsList[btCurrentLevelPictueNumber, z].shHP / objectsList[btCurrentLevelPictueNumber, z].shHPMax))) && (i < ((objectsList[btCurrentLevelPictueNumber, z].shColR * objectsList[btCurrentLevelPictueNumber, z].shHP / objectsList[btCurrentLevelPictueNumber, z].shHPMax) + objectsList[btCurrentLevelPictueNumber, z].shColR)))
                        {
                            c1[i] = Color.Red;
                        }
                        else
                        {
                            c1[i] = Color.Black;
                        }
                    }
                    p1.SetData(c1);

                    // Drawing twice on rows y-3 and y-2 makes the bar two pixels tall.
                    // x+(50-2*shColR)/2 centres it over the 50-pixel cell: shColR 20 gives x+5.
                    // Under additive blending the black pixels leave the background unchanged.
                    spriteBatch.Draw(p1, new Vector2(objectsList[btCurrentLevelPictueNumber, z].x + (50 - (objectsList[btCurrentLevelPictueNumber, z].shColR * 2)) / 2, objectsList[btCurrentLevelPictueNumber, z].y - 3), Color.White);
                    spriteBatch.Draw(p1, new Vector2(objectsList[btCurrentLevelPictueNumber, z].x + (50 - (objectsList[btCurrentLevelPictueNumber, z].shColR * 2)) / 2, objectsList[btCurrentLevelPictueNumber, z].y - 2), Color.White);
                    p1.Dispose();
                    objectsList[btCurrentLevelPictueNumber, z].intObjectStrikeLength--;
                }
            }

        }

        /* Draw Level Loot */
        public void fnDrawLoot(SpriteBatch spriteBatch, Matrix translationMatrix)
        {

            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            // Only loot slots 0 to 99 are drawn. btType-1 picks the texture, so money (1) uses
            // ObjLoot[0] and type 3 uses ObjLoot[2]. The centre origin makes loot x,y its centre.
            for (Byte btLootCounter = 0; btLootCounter < 100; btLootCounter++)
            {
                if (lootList[btLootCounter].blIsExist)
                {
                    spriteBatch.Draw(ObjLoot[lootList[btLootCounter].btType - 1], new Rectangle(lootList[btLootCounter].x, lootList[btLootCounter].y, ObjLoot[lootList[btLootCounter].btType - 1].Width, ObjLoot[lootList[btLootCounter].btType - 1].Height), null, Color.White, 0, new Vector2(ObjLoot[lootList[btLootCounter].btType - 1].Width / 2, ObjLoot[lootList[btLootCounter].btType - 1].Height / 2), SpriteEffects.None, 0);
                }
            }
        }

        /* Draw level walls */
        public void DrawWalls(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            // The chosen wall texture is stretched over a fixed 1280x720 rectangle in translated
            // space.
            spriteBatch.Draw(StationLightAndWalls[btWallNumber], new Rectangle(0, 0, 1280, 720), Color.White);
        }

        /* Draw level light */
        public void DrawLight(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
            // Texture 0 of the same array is added on top as light, inset to a 1200x700 rectangle
            // at (40,10).
            spriteBatch.Draw(StationLightAndWalls[0], new Rectangle(0 + 40, 0 + 10, 1200, 700), Color.White);
        }


        /* Draw character's light */
        public void fnDrawPlayerLight(SpriteBatch spriteBatch, Boolean blIsExist, float x, float y, float fltRotation, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            // The batch is restarted even when the character is absent; nothing is drawn then.
            if (blIsExist)
            {
                // A round light is centred on the character.
                spriteBatch.Draw(RobotLight, new Vector2(x, y), null, Color.White, 0, new Vector2(RobotLight.Width / 2, RobotLight.Height / 2), 1, SpriteEffects.None, 0);

                // The cone's centre is pushed half its height plus 27 pixels along
                // fltRotation-π/2, so rotation 0 points toward negative Y. Height 100 at rotation
                // 0 gives (x, y-77). It is then drawn rotated by fltRotation+π about its centre.
                x = (((PlayerLight.Height / 2) + 27) * (float)Math.Cos(fltRotation - (Math.PI / 2))) + x;
                y = (((PlayerLight.Height / 2) + 27) * (float)Math.Sin(fltRotation - (Math.PI / 2))) + y;
                spriteBatch.Draw(PlayerLight, new Rectangle((int)x, (int)y, PlayerLight.Width, PlayerLight.Height), null, Color.White, fltRotation + MathHelper.Pi, new Vector2(PlayerLight.Width / 2, PlayerLight.Height / 2), SpriteEffects.None, 0);
            }
        }

        /* Draw Enemies Light */
        public void fnDrawEnemiesLight(SpriteBatch spriteBatch, EnemiesList[] enemiesList, Byte btEnemiesCount, Matrix translationMatrix)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

            for (Byte btEnemiesCounter = 0; btEnemiesCounter < btEnemiesCount; btEnemiesCounter++)
            {
                // Only enemies that exist and have blIsLightOn set get the round light, centred on
                // their position.
                if (enemiesList[btEnemiesCounter].blIsExist && enemiesList[btEnemiesCounter].blIsLightOn)
                {
                    spriteBatch.Draw(RobotLight, new Vector2(enemiesList[btEnemiesCounter].v2RobotPosition.X, enemiesList[btEnemiesCounter].v2RobotPosition.Y), null, Color.White, 0, new Vector2(RobotLight.Width / 2, RobotLight.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
        }

        /* Draw Explosion list exploisons */
        public void fnDrawExplosion(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            // These draw wrappers pass the batch and translationMatrix to explosion without
            // restarting the batch themselves.
            explosion.fnDrawExplosions(spriteBatch, translationMatrix);
        }

        /* Draw Dirt list dirt spots */
        public void fnDrawDirt(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            explosion.fnDrawDirts(spriteBatch, translationMatrix);
        }

        /* Draw Explosion list exploisons scrap */
        public void fnDrawScrap(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            explosion.fnDrawScraps(spriteBatch, translationMatrix);
        }

        /* Draw Impact list impacts */
        public void fnDrawImpact(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            explosion.fnDrawImpacts(spriteBatch, translationMatrix);
        }

        /* Draw Impact list laser impacts */
        public void fnDrawLazerImpact(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            explosion.fnDrawLazerImpacts(spriteBatch, translationMatrix);
        }

        /* Draw seconds before next wave */
        public void fnDrawWaveSeconds(SpriteBatch spriteBatch, Boolean blIsAllEnemiesDead)
        {
            // The countdown text is drawn by wawes, which gets the same all-enemies-dead flag as
            // the wave update.
            wawes.fnDrawSeconds(spriteBatch, blIsAllEnemiesDead);
        }

        /* Draw Mines */
        public void fnDrawMine(SpriteBatch spriteBatch)
        {
            // Mines are drawn without translationMatrix being passed on.
            mines.fnDrawMines(spriteBatch);
        }

    }
}
