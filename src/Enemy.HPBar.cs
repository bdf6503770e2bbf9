/*
 * Draws a thin health bar above each existing enemy whose strike counter is still positive. Each
 * call builds a one-pixel-high texture per enemy, draws it on two adjacent rows, and counts the
 * counter down, so the bar shows only for a limited number of calls. The caller's sprite batch
 * must already be begun; it is ended, reopened here and left open in immediate additive mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//敵
namespace Legioner
{
    public partial class Enemy
    {
        public void fnDrawEnemiesHPBar(SpriteBatch spriteBatch, GraphicsDeviceManager graphics, Matrix translationMatrix)
        {
            byte btLen = 0;

            for (int i = 0; i < btEnemyCount; i++)
            {
                if (!enemiesList[i].blIsExist) continue;
                if (enemiesList[i].btObjectStrikeLength <= 0) continue;

                btLen = (byte)(enemiesInfo[enemiesList[i].btType].btColR * 2);
                Texture2D bulletsBlockYellow = new Texture2D(graphics.GraphicsDevice, btLen, 1);

                Color[] datayellow = new Color[btLen];

                for (int j = 0; j < btLen; j++)
                {
                    // The red span is centred and shrinks toward the middle as HP falls; with
                    // radius 10 and HP 5 of 10 the open range is 5 to 15, so pixels 6 to 14 are
                    // red.
                    if (j > enemiesInfo[enemiesList[i].btType].btColR - enemiesInfo[enemiesList[i].btType].btColR * enemiesList[i].shHP / enemiesList[i].shHPMax &&
                        j < enemiesInfo[enemiesList[i].btType].btColR * enemiesList[i].shHP / enemiesList[i].shHPMax + enemiesInfo[enemiesList[i].btType].btColR)
                    {
                        datayellow[j] = Color.Red;
                    }
                    else
                    {
                        datayellow[j] = Color.Black;
                    }
                }

                bulletsBlockYellow.SetData<Color>(datayellow);


                spriteBatch.End();
                // Immediate mode lets the texture be disposed right after drawing, and additive
                // blending makes the black pixels invisible.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                spriteBatch.Draw(bulletsBlockYellow, new Vector2(enemiesList[i].v2RobotPosition.X - enemiesInfo[enemiesList[i].btType].btColR, enemiesList[i].v2RobotPosition.Y - enemiesInfo[enemiesList[i].btType].btColR - 3), Color.White);
                spriteBatch.Draw(bulletsBlockYellow, new Vector2(enemiesList[i].v2RobotPosition.X - enemiesInfo[enemiesList[i].btType].btColR, enemiesList[i].v2RobotPosition.Y - enemiesInfo[enemiesList[i].btType].btColR - 2), Color.White);
                bulletsBlockYellow.Dispose();

                enemiesList[i].btObjectStrikeLength--;

            }
        }
    }

}
