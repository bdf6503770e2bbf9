/*
 * Holds one impact mark: a flag, short coordinates, a rotation and a byte length.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct ImpactList
    {
        public bool IsExist;
        public short x;
        public short y;
        public float flrRotation;
        public byte btImpactLength;
    }
}
