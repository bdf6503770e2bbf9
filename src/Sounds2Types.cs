/*
 * Numbers three music tracks from 0 to 2.
 */
namespace Legioner
{
    public enum Sounds2Types
    {
        MainMenuMusic,
        MainMenuMusic2,
        GameMusic,
    }
}
