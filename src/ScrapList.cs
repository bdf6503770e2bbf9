/*
 * Holds one scrap piece: a float position, float dx and dy, and byte move steps, number and alpha.
 */
namespace Legioner
{
    public struct ScrapList
    {
        public bool IsExist;
        public float x;
        public float y;
        public float dx;
        public float dy;
        public byte btMoveSteps;
        public byte btScrapNumber;
        public byte btAlpha;
    }
}
