/*
 * Holds one placed object's runtime state: it repeats the ObjectsInfo fields and adds existence,
 * position, rotation, maximum HP and strike data.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct ObjectsList
    {
        public bool blIsExist;
        public byte btObjectType;
        public short x;
        public short y;
        public float fltRot;
        public byte btType;
        public short shHPMax;
        public short shHP;
        public byte btArmor;
        public byte btBul;
        public byte btPass;
        public short shColR;
        public byte btColT;
        public string strOnDead;
        public string strOnChar;
        public bool blIsObjectStriked;
        /// <summary>
        /// This is an int, while EnemiesList keeps its strike length as a byte.
        /// </summary>
        public int intObjectStrikeLength;

    }
}
