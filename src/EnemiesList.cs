/*
 * Holds one enemy's runtime state as public fields: several Vector2 positions and sizes, a path,
 * health, rotations and flags.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct EnemiesList
    {
        public bool blIsExist;
        public bool blIsWithObstacle;
        public bool blIsLightOn; 
        public Vector2 v2RobotPosition;
        public Vector2 v2RobotPositionPrev;
        public Vector2 v2RobotPositiondXdY;
        public Vector2 v2RobotPoint;
        public Vector2 v2RobotSize;
        /// <summary>
        /// path is a reference, so copying the struct copies only the reference and both copies
        /// share one List; in a default instance it is null.
        /// </summary>
        public List<Vector2> path;

        public short shHP;
        public short shHPMax;
        public byte btType;
        public byte btAI;
        public byte btAIOld;
        public byte btMoney;
        public short shExp;
        public byte btGunsCount;
        public float fltLegsRotation;
        public float fltBodyRotation;
        public float fltRotation;
        public byte btSpriteNumber;
        public bool blIsRobotStriked;
        public byte btObjectStrikeLength;
    }
}
