/*
 * Holds the player robot's runtime state: positions and size, level and experience counters,
 * health limits, rotations and a kill count.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public struct PlayerRobot
    {
        public bool blIsExist;
        public bool blIsRobotStriked;
        public Vector2 v2PlayerPosition;
        public Vector2 v2PlayerPositionPrev;
        public Vector2 v2PlayerSize;
        public byte btLevel;
        public int intHp;
        public int intHpMax;
        public int intHpUpggradedMax;
        public byte btUpgradeItemsMax;
        /// <summary>
        /// Experience, the next-level threshold and upgrade points are uint, so none of them can be
        /// negative.
        /// </summary>
        public uint uintExperience;
        public uint uintExpForNextLevel;
        public uint uintUpgratePoints;
        public byte btScale;
        public float fltRotationLegs;
        public float fltRotationBody;
        public byte btGunsCount;
        public byte btPlayerRobotType;
        public byte btLegsSpriteNumber;
        public ulong ulngEnemiesKilled;
    }
}
