/*
 * Names seven gun kinds, with None at 7; these values differ from the like-named Sounds1Types
 * members.
 */
namespace Legioner
{
    public enum GunsTypeName
    {
        MachineGun,
        Laser,
        RocketLauncher,
        MineLauncher,
        BFG,
        Tesla,
        MegaLaser,
        None,
    }
}
