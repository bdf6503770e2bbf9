/*
 * Holds one object type's settings; strOnDead and strOnChar are strings that stay null in a
 * default instance.
 */
namespace Legioner
{
    public struct ObjectsInfo
    {
        public byte btObjectType;
        public byte btType;
        public short shHP;
        public byte btArmor;
        public byte btBul;
        public byte btPass;
        public short shColR;
        public byte btColT;
        public string strOnDead;
        public string strOnChar;
    }
}
