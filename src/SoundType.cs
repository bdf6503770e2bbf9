/*
 * Splits audio into Sound (0) and Music (1).
 */
namespace Legioner
{
    public enum SoundType
    {
        Sound,
        Music,
    }
}
