/*
 * Holds four byte settings for one mine type.
 */
namespace Legioner
{
    public struct MinesInfo
    {
        public byte btType;
        public byte btColR;
        public byte btOnDeadRadius;
        public byte btOnDeadDamage;
    }
}
