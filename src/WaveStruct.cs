using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Legioner
{
    /// <summary>
    /// Contents of one wave on a map: its objects, its enemies, start delays and enemy groups.
    /// </summary>
    public struct WaveStruct
    {
        // количество объектов на одной волне
        public byte btObjectCount;
        // количество врагов на одной волне
        public byte btEnemiesCount;
        // задержка перед стартом волны
        public short[] shDelay;
        // группа проигрываемых врагов на данной волне
        public byte[] btEnemiesGroup;
        // массив строк, в котором хранятся тайлы
        public WaveObjectsList[] ObjectsList;
        // массив строк, в котором хранятся враги
        public WaveEnemmiesList[] EnemiesList;
        
        /// <summary>
        /// i is the number of object rows and j the number of enemy rows. The counts start at 0 and
        /// the arrays start with default entries.
        /// </summary>
        public WaveStruct(byte i, byte j)
        {
            btObjectCount = 0;
            btEnemiesCount = 0;
            // Sized from j: for j = 10 there are 4 delays and 5 groups. A j of 0 or 1 gives a size
            // of -1, so creating the array throws.
            shDelay = new short[j/2 - 1];
            btEnemiesGroup = new byte[j/2];
            ObjectsList = new WaveObjectsList[i];
            EnemiesList = new WaveEnemmiesList[j];
        }
	
    } // WaveStruct
}
