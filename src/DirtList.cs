/*
 * Holds one dirt mark: a short position, a number and a byte alpha from 0 to 255.
 */
namespace Legioner
{
    public struct DirtList
    {
        public bool IsExist;
        public short x;
        public short y;
        public short shDirtNumber;
        public byte btAlpha;
    }
}
