/*
 * Groups one enemy type's settings as plain public fields with no behavior; a default instance has
 * every number at zero.
 */
namespace Legioner
{
    public struct  EnemiesInfo
    {
        public byte btScin;
        public byte btHueR;
        public byte btHueG;
        public byte btHueB;
        public byte btScale;
        public byte btWeapon;
        public float fltSpeed;
        public byte btAir;
        public byte btAI;
        /// <summary>
        /// shHP is a short, so hit points above 32767 cannot be stored.
        /// </summary>
        public short shHP;
        public byte btColR;
        public byte btArmor;
        public byte btMoney;
        public short shExp;
        public short shGunPointX1;
        public short shGunPointY1;
        public short shGunPointX2;
        public short shGunPointY2;
        public byte btOnDeadRadius;
        public byte btOnDeadDamage;
    }
}
