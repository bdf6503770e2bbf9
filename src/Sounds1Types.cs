/*
 * Numbers 18 sound effects from 0 to 17. GunsTypeName.MachineGun is 0 but MachineGun here is 2,
 * and GranedLauncher shifts MineLauncher and the members after it by one more.
 */
namespace Legioner
{
    public enum Sounds1Types
    {
        Click,
        Cancel,
        MachineGun,
        Laser,
        RocketLauncher,
        GranedLauncher,
        MineLauncher,
        BFG,
        Tesla,
        MegaLaser,
        LevelUp,
        DoorOpening,
        DoorClosing,
        ItemTake,
        PlayerDies,
        EnemyDies,
        ExplosionS,
        ExplosionB,
    }
}
