/*
 * Holds one gun's settings as plain fields: names, texture and sprite numbers, speeds, costs,
 * flags and clip data.
 */
namespace Legioner
{
    public struct GunsInfo
    {
        public byte btGunType;
        public byte btFlags;
        public byte btTypeName;
        /// <summary>
        /// strName and strRate are strings and stay null in a default instance.
        /// </summary>
        public string strName;
        public byte btGunTextureNumber;
        public byte btGunsRadiusesNumbeer;
        public byte btGunsAngelesNumbeer;
        public byte btBulletsRadiusesNumbeer;
        public byte btBulletsAngelesNumbeer;
        public float fltBulletSpeed;
        public short shReloadSpeed;
        public short shLoss;
        public string strRate;
        public byte btLevel;
        public byte btExplRadius;
        public byte btDisorderRate;
        /// <summary>
        /// shCost and shReloadSpeed are shorts, so neither can exceed 32767.
        /// </summary>
        public short shCost;
        public byte btFeedback;
        public byte btType;
        public byte btBulletNumber;
        public byte btBulletSpritesCount;
        public byte gauss;
        public byte fof;
        public byte flack;
        public byte mortier;
        public byte btClip;
        public short shClipReload;
    }
}
