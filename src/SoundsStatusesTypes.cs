/*
 * Names playback states; Stoped is 0 and therefore the default.
 */
namespace Legioner
{
    public enum SoundsStatusesTypes
    {
        Stoped,
        Playing,
        Paused,
    }
}
