/*
 * Maps physical gamepad indexes to player slots one to four, in the order the pads are registered.
 * AddGamepad fills the next free slot, GetPlayerFromGamepadIndex looks a pad up among the filled
 * slots, and ReturnStartParams clears them. All three share the static slot record and the
 * filled-slot count.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public static class GamePads
    {
        /// <summary>
        /// Until a slot is filled it holds its own player index: slot One holds One, slot Two holds
        /// Two, and so on.
        /// </summary>
        private static GamePadsIndexesType cg_GamePadsIndexes;
        /// <summary>
        /// Number of filled slots, from zero to four. Slots past this count hold only their start
        /// values.
        /// </summary>
        private static byte cg_Count;


        static GamePads()
        {
            cg_Count = 0;
            SetStartGamepadsIndexes();
        }


        /// <summary>
        ///     GamePadsIndexes
        /// </summary>
        public static GamePadsIndexesType GamePadsIndexes
        {
            get
            {
                return cg_GamePadsIndexes;
            }
        }


        /// <summary>
        ///     Count
        /// </summary>
        public static byte Count
        {
            get
            {
                return cg_Count;
            }
        }


        private static void SetStartGamepadsIndexes()
        {
            cg_GamePadsIndexes.One = PlayerIndex.One;
            cg_GamePadsIndexes.Two = PlayerIndex.Two;
            cg_GamePadsIndexes.Three = PlayerIndex.Three;
            cg_GamePadsIndexes.Four = PlayerIndex.Four;
        }

        
        /// <summary>
        /// Puts the pad in the first empty slot and returns true. Returns false if the pad is
        /// already registered or all four slots are full. The tests are not chained with else, yet
        /// a pad never fills two slots: once slot One takes pad Three, the count-1 test sees One
        /// equal to Three and skips.
        /// </summary>
        public static bool AddGamepad(PlayerIndex player_index)
        {
            bool bl = false;

            if (cg_Count == 0)
            {
                cg_GamePadsIndexes.One = player_index;
                cg_Count++;
                bl = true;
            }
            if (cg_Count == 1)
            {
                if (cg_GamePadsIndexes.One != player_index)
                {
                    cg_GamePadsIndexes.Two = player_index;
                    cg_Count++;
                    bl = true;
                }
            }
            if (cg_Count == 2)
            {
                if (cg_GamePadsIndexes.One != player_index && cg_GamePadsIndexes.Two != player_index)
                {
                    cg_GamePadsIndexes.Three = player_index;
                    cg_Count++;
                    bl = true;
                }
            }
            if (cg_Count == 3)
            {
                if (cg_GamePadsIndexes.One != player_index && cg_GamePadsIndexes.Two != player_index && cg_GamePadsIndexes.Three != player_index)
                {
                    cg_GamePadsIndexes.Four = player_index;
                    cg_Count++;
                    bl = true;
                }
            }

            return bl;
        }


        /// <summary>
        /// Returns the slot that holds the pad, or player One when no slot does. The count guards
        /// matter because unfilled slots keep their start values. With count 1 and slot One holding
        /// pad Three, slot Three still holds Three, but the count below 3 blocks it, so the result
        /// is One.
        /// </summary>
        public static PlayerIndex GetPlayerFromGamepadIndex(PlayerIndex gamepad_index)
        {
            PlayerIndex player_index = PlayerIndex.One;

            if(gamepad_index == cg_GamePadsIndexes.One)
            {
                player_index = PlayerIndex.One;
            }
            if (gamepad_index == cg_GamePadsIndexes.Two && cg_Count >= 2)
            {
                player_index = PlayerIndex.Two;
            }
            if (gamepad_index == cg_GamePadsIndexes.Three && cg_Count >= 3)
            {
                player_index = PlayerIndex.Three;
            }
            if (gamepad_index == cg_GamePadsIndexes.Four && cg_Count >= 4)
            {
                player_index = PlayerIndex.Four;
            }

            return player_index;
        }


        /// <summary>
        /// Restores the start values and sets the count to zero, so every pad must be added again.
        /// </summary>
        public static void ReturnStartParams()
        {
            cg_Count = 0;
            SetStartGamepadsIndexes();
        }
    }
}
