/*
 * Names 36 buttons, valued 0 to 35 in declaration order.
 */
namespace Legioner
{
    public enum ButtonTypes
    {
        A,
        ASmall,
        Y,
        YSmall,
        Game,
        Options,
        Sound_on,
        Sound_off,
        /// <summary>
        /// Campaign1 is 8 here but LevelType.Campaign1 is 0, so casting a number between the two
        /// enums does not match like-named members.
        /// </summary>
        Campaign1,
        Campaign2,
        Campaign3,
        MechBay,
        Survival,
        Duel,
        Mission1,
        Mission2,
        Mission3,
        Mission4,
        Mission5,
        Mission6,
        Intro,
        Outro,
        OK,
        Cancel,
        Previos,
        Next,
        Exit,
        Inventory,
        MissionInfo,
        Input,
        SoundOnBig,
        SoundOffBig,
        MusicOnBig,
        MusicOffBig,
        Authors,
        BuyGame,
    }
}
