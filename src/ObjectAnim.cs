/*
 * Holds four bytes: object type and number, an animation number and its maximum.
 */
namespace Legioner
{
    public struct ObjectAnim
    {
        public byte btObjectType;
        public byte btObjectNum;
        public byte btAnimNum;
        public byte btAnimNumMax;
    }
}
