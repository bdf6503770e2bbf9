/*
 * Holds one bullet's state as public fields; a new instance has blIsBulletExist false and every
 * vector at zero.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    /// <summary>
    /// Being a struct, assigning it to another variable copies every field, so edits to the copy
    /// leave the original unchanged.
    /// </summary>
    public struct BulletsList
    {
        public bool blIsBulletExist;
        public byte btExistTime;

        public Vector2 v2BulletPosition;
        public Vector2 v2BulletPositionBegin;
        public Vector2 v2BulletPositionEnd;
        public Vector2 v2BulletdXdY;
        public float fltRotationBullet;
        public byte btAnimationCount;
        public byte btAnimationNumber;

        public byte btBulletTextureNum;
        public short shBulletDamage;

        public byte btExplRadius;
        public byte btBulletTypeName;
        public byte btGunInfoNumber;
        public byte fof;
        public byte gauss;

    }
}
