#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Legioner
{
    public partial class Enemy
    {
        /// <summary>
        /// Caps how many enemies may be alive on the location at once. Per the existing note, it
        /// also serves so that enemies outside the screen still die. As a byte, the cap cannot
        /// exceed 255.
        /// </summary>
        public byte btEnemyCount; //Максимальное кол-во живых врагов на локации + решения проблемы, когда враги не умирают, если нет в экране

        /// <summary>
        /// Per the existing note, new enemies are switched on and added only after all the old ones
        /// have died.
        /// </summary>
        public byte btEnemyExistingStatus; //Включение и добавление врагов в игру, когда все старые умрут

        Texture2D[] ShadowsTextures;
        /// <summary>
        /// Leg sprites use a two-dimensional array.
        /// </summary>
        Texture2D[,] LegsTextures;
        Texture2D[] BodyTextures;
        Texture2D[] FlyerTextures;
        Texture2D[] DronTextures;
        Texture2D[] MentorTextures;

        Texture2D TurretsShadowTexture;
        Texture2D TurretsLegTexture;
        Texture2D[] TurretsBodyTextures;
        Texture2D EnemyRamBodyTexture;
        //Загрузка врагов
        EnemiesScins[] enemiesScins;
        public EnemiesInfo[] enemiesInfo;
         public EnemiesList[] enemiesList;

    }
}
