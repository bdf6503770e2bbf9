/*
 * Holds four PlayerIndex values; each is PlayerIndex.One, the zero value, until assigned.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct GamePadsIndexesType
    {
        public PlayerIndex One;
        public PlayerIndex Two;
        public PlayerIndex Three;
        public PlayerIndex Four;
    }
}
