/*
 * Names 13 skins valued 0 to 12; Communist is 0 and therefore the default.
 */
namespace Legioner
{
    public enum EnemySkinName
    {
        Communist,
        Flyer,
        Patriot,
        Turrets1,
        Turrets2,
        Turrets3,
        Pioneer,
        Kamikaze1,
        Mentor,
        Kamikaze2,
        Mauler,
        Type12,
        Protector,
    }

}
