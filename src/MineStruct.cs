/*
 * Holds one mine's state flags and settings; x and y are bytes, so positions are limited to 0 to
 * 255.
 */
namespace Legioner
{
    public struct MineStruct
    {
        public bool blIsExist;
        public bool blIsVisible;
        public bool blIsActivated;
        public bool blIsExploded;
        public byte x;
        public byte y;
        public byte btColR;
        public float flrRotation;
        public byte btTime;
        public byte btType;
        public byte btNumAct;
    }
}
