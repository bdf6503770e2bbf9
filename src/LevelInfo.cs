/*
 * Holds two byte sizes and two strings, which stay null in a default instance.
 */
namespace Legioner
{
    public struct LevelInfo
    {
        public byte Size1;
        public byte Size2;
        public string Tiles;
        public string Decors;
    }
}
