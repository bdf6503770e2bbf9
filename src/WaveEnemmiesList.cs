/*
 * Holds one wave enemy entry: an added flag, a byte type, a float position and a rotation.
 */
namespace Legioner
{
    public struct WaveEnemmiesList
    {
        public bool blIsAdded;
        public byte btType;
        public float X;
        public float Y;
        public float fltRotation;
    }
}
