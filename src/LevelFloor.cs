/*
 * Holds one floor tile: a short position and a short texture number.
 */
namespace Legioner
{
    public struct LevelFloor
    {
        public short x;
        public short y;
        public short shTextureNumber;
    }
}
