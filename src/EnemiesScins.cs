/*
 * Holds four byte numbers: shadow, legs and body numbers, and a sprite count.
 */
namespace Legioner
{
    public struct EnemiesScins
    {
        public byte btShadowNumber;
        public byte btLegsNumbers;
        public byte btBodyNumber;
        public byte btSpritesCount;
    }
}
