/*
 * Holds one laser impact; its fields match ImpactList, but the two types do not convert into each
 * other.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct ImpactLaserList
    {
        public bool IsExist;
        public short x;
        public short y;
        public float flrRotation;
        public byte btImpactLength;
    }
}
