/*
 * Names four loot kinds; none is 0 and therefore the default.
 */
namespace Legioner
{
    public enum LootType
    {
        none,
        hp,
        item,
        up,

    }
}
