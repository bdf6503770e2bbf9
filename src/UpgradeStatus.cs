/*
 * Holds an upgrade flag and increments for experience, upgrade points and kills; the kill
 * increment is a byte.
 */
namespace Legioner
{
    public struct UpgradeStatus
    {
        public bool blIsUpgradeNeeds;
        public uint uintExperienceAdd;
        public uint uintUpgradePointsAdd;
        public byte btEnemiesKilledAdd;
    }
}
