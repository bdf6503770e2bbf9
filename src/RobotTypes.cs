/*
 * Four robot kinds take 0 to 3; None is set to 5, which leaves 4 unnamed.
 */
namespace Legioner
{
    public enum RobotTypes
    {
        Thunder,
        Revenant,
        Furi,
        Punisher,
        None=5,
    }
}
