/*
 * Numbers levels from 0 to 11; Campaign2 comes after the six missions as 7, which is not its
 * position in ButtonTypes.
 */
namespace Legioner
{
    public enum LevelType
    {
        Campaign1,
        Mission1,
        Mission2,
        Mission3,
        Mission4,
        Mission5,
        Mission6,
        Campaign2,
        Campaign3,
        MechBay,
        Survival,
        Duel,
    }
}
