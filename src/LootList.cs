/*
 * Holds one loot drop: an existence flag, a short position and a byte type.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct LootList
    {
        public bool blIsExist;
        public short x;
        public short y;
        public byte btType;

    }
}
