/*
 * Holds one wave object entry like WaveEnemmiesList, but its coordinates are bytes limited to 0 to
 * 255.
 */
namespace Legioner
{
    public struct WaveObjectsList
    {
        public bool blIsAdded;
        public byte btType;
        public byte btX;
        public byte btY;
        public float fltRotation;
    }
}
