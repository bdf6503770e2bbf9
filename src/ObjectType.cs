/*
 * Starts at obj = 1 and ends at factory = 10, so the default value 0 matches no name.
 */
namespace Legioner
{
    public enum ObjectType
    {
        obj = 1,
        key,
        loot,
        shop,
        lift,
        generator,
        mainframe,
        plant,
        trap,
        factory
    }
}
