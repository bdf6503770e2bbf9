/*
 * Lists 36 enemy variants in twelve groups of three, each group ordered Green, Blue, Red, so the
 * values run from 0 to 35.
 */
namespace Legioner
{
    public enum EnemyTypes
    {
        LegionerGreen,
        LegionerBlue,
        LegionerRed,

        FlyerGreen,
        FlyerBlue,
        FlyerRed,

        CenturionGreen,
        CenturionBlue,
        CenturionRed,

        MsTurretGreen,
        MsTurretBlue,
        MsTurretRed,

        LsTurretGreen,
        LsTurretBlue,
        LsTurretRed,

        AcTurretGreen,
        AcTurretBlue,
        AcTurretRed,

        KamikazeGreen,
        KamikazeBlue,
        KamikazeRed,

        SpartanGreen,
        SpartanBlue,
        SpartanRed,

        FSuiciderGreen,
        FSuiciderBlue,
        FSuiciderRed,

        /// <summary>
        /// Dividing a value by 3 gives its group and the remainder gives its color: MentorBlue is
        /// 28, 28 / 3 = 9 (the tenth group) and 28 % 3 = 1 (Blue).
        /// </summary>
        MentorGreen,
        MentorBlue,
        MentorRed,

        ProtectorGreen,
        ProtectorBlue,
        ProtectorRed,

        MaulerGreen,
        MaulerBlue,
        MaulerRed,
    }
}
