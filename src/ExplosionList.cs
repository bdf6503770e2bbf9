/*
 * Holds one explosion: a flag, short coordinates and three byte settings.
 */
namespace Legioner
{
    public struct ExplosionList
    {
        public bool IsExist;
        public short x;
        public short y;
        public byte btScale;
        public byte btExplosionType;
        public byte btExplosionLength;
    }
}
