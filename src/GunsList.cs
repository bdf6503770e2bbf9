/*
 * Holds one gun's runtime state: position and offset vectors, a rotation, a short reload value and
 * several byte numbers.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct GunsList
    {
        public Vector2 v2GunPosition;
        public Vector2 v2GunPositiondXdY;
        public byte btBooletsShooted;
        public byte btGunTypeName;
        public byte btGunTexturesNum;
        public byte btGunRobotType;

        public short shGunReloaded;
        public byte btGunMoved;
        public float fltRotationGuns;
        public byte btGunInfoNumber;
    }
}
