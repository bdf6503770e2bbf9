/*
 * Names playback commands; None is 0 and therefore the default.
 */
namespace Legioner
{
    public enum SoundsCommandsTypes
    {
        None,
        Play,
        Pause,
        Resume,
        Stop,
    }
}
