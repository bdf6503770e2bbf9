/*
 * Holds one placed decor: a short position, an angle, a byte scale and a texture number.
 */
namespace Legioner
{
    public struct LevelDecor
    {
        public short x;
        public short y;
        public float fltAngle;
        public byte btScale;
        public byte btTextureNumber;
    }
}
