/*
 * Numbers gun variants. The first 36 members take implicit values 0 to 35. Later groups restart
 * from explicit values, so declaration order is not numeric order.
 */
namespace Legioner
{
    public enum GunTypes
    {
        L_Ac_T1,
        L_Ac_T2,
        L_Art_T1,
        L_Art_T2,
        M_Ac_T1,
        M_Ac_T2,
        M_Art_T1,
        M_Art_T2,
        H_Ac_T1,
        H_Ac_T2,
        H_Art_T1,
        H_Art_T2,

        L_Laser_T1,
        L_Laser_T2,
        L_Hyper_Laser_T1,
        L_Hyper_Laser_T2,
        M_Laser_T1,
        M_Laser_T2,
        M_Hyper_Laser_T1,
        M_Hyper_Laser_T2,
        H_Laser_T1,
        H_Laser_T2,
        H_Hyper_Laser_T1,
        H_Hyper_Laser_T2,

        L_Missle_T1,
        L_Missle_T2,
        L_FOF_Missle_T1,
        L_FOF_Missle_T2,
        M_Missle_T1,
        M_Missle_T2,
        M_FOF_Missle_T1,
        M_FOF_Missle_T2,
        H_Missle_T1,
        H_Missle_T2,
        H_FOF_Missle_T1,
        H_FOF_Missle_T2,

        /// <summary>
        /// Setting 59 explicitly makes the flack and mortar group run from 59 to 70.
        /// </summary>
        L_Flack_T1 = 59,
        L_Flack_T2,
        M_Flack_T1,
        M_Flack_T2,
        H_Flack_T1,
        H_Flack_T2,
        L_Mortar_T1,
        L_Mortar_T2,
        M_Mortar_T1,
        M_Mortar_T2,
        H_Mortar_T1,
        H_Mortar_T2,

        /// <summary>
        /// The group restarts at 49, so these tesla and BFG members cover 49 to 54, below the group
        /// declared above them.
        /// </summary>
        L_Pioneer_Tesla_T1 = 49,
        M_Pioneer_Tesla_T1,
        H_Pioneer_Tesla_T1,

        L_Mentor_BFG_T1_1,
        M_Mentor_BFG_T1_1,
        H_Mentor_BFG_T1_1,

        /// <summary>
        /// Gun_BFG, Gun_Tesla and Gun_Mega_Laser are 36, 37 and 38. No two members share a value,
        /// and 39 to 48, 55 to 58 and 71 have no name.
        /// </summary>
        Gun_BFG = 36,
        Gun_Tesla,
        Gun_Mega_Laser,
        None = 72,
    }
}
