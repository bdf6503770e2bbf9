/*
 * Holds one robot type's settings; strTypeName and strGunPoints are strings that stay null until
 * assigned.
 */
namespace Legioner
{
    public struct RobotsInfo
    {
        public byte btType;
        public string strTypeName;
        public byte btGuns;
        public short shDelay;
        public byte btUpgrades;
        public float fltSpeed;
        public short shHP;
        public byte btDlina;
        public byte btArmor;
        public byte btEvade;
        public string strGunPoints;
    }
}
