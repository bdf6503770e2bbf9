/*
 * Plays 18 one-shot effects and 3 looped music tracks from request flags kept in static arrays, so
 * any code can queue a sound. fnUpdateAndPlay, called once per frame on the instance that loaded
 * the content, carries out the requests. A Sound must be constructed before the static methods are
 * used, because its constructor creates the shared arrays, and fnLoadContent must run before the
 * first update. Each effect has a cooldown equal to its own length. Each music track moves between
 * stopped, playing and paused, tracked in btSounds2Statuses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Legioner
{
    public class Sound
    {
        ////
        ////Values
        ////
        public static byte[] btSounds2Statuses;

        /// <summary>
        /// Indexed 0 to 17 in the load order of fnLoadContent; the same index is used for the
        /// effect's commands and its cooldown.
        /// </summary>
        SoundEffect[] soundEffect;
        /// <summary>
        /// Music tracks 0 to 2, made as instances of loaded effects so they can be paused, resumed
        /// and looped.
        /// </summary>
        SoundEffectInstance[] soundEffectInstance;

        /// <summary>
        /// Pending request for each effect: 1 means play on the next update, 0 means nothing.
        /// </summary>
        public static byte[] btSounds1Commands;    
        /// <summary>
        /// Pending music command per track: 1 play, 2 pause, 3 resume, 4 stop, 0 none. There is one
        /// slot per track, so a later command replaces one not yet carried out.
        /// </summary>
        public static byte[] btSounds2Commands;

        public static bool blIsSoundsOn;
        public static bool blIsMusicOn;

        /// <summary>
        /// Milliseconds left before the same effect may start again; 0 means it may start now.
        /// </summary>
        static float[] fltSound1DurationLeft;

        
        ////
        ////Constructors
        ////
        public Sound()
        {
            // Creates the shared static arrays and turns both sound types on. Building a second
            // instance replaces the arrays and drops any pending requests.
            soundEffect = new SoundEffect[18];
            soundEffectInstance = new SoundEffectInstance[3];

            btSounds2Statuses = new byte[3];
            btSounds1Commands = new byte[18];
            btSounds2Commands = new byte[3];

            blIsSoundsOn = true;
            blIsMusicOn = true;

            fltSound1DurationLeft = new float[18];
        }


       
        ////
        ////Methods
        ////
        public void fnLoadContent(ContentManager content)
        {
            soundEffect[0] = content.Load<SoundEffect>("Sound/click");
            soundEffect[1] = content.Load<SoundEffect>("Sound/cancel");
            soundEffect[2] = content.Load<SoundEffect>("Sound/shot_machinegun");
            soundEffect[3] = content.Load<SoundEffect>("Sound/shot_lazer");
            soundEffect[4] = content.Load<SoundEffect>("Sound/shot_rocketluncher");
            soundEffect[5] = content.Load<SoundEffect>("Sound/shot_graned_launcher");
            soundEffect[6] = content.Load<SoundEffect>("Sound/shot_mine_launcher");
            soundEffect[7] = content.Load<SoundEffect>("Sound/shot_bfg");
            soundEffect[8] = content.Load<SoundEffect>("Sound/shot_tesla");
            soundEffect[9] = content.Load<SoundEffect>("Sound/shot_mega_lazer");
            soundEffect[10] = content.Load<SoundEffect>("Sound/level_up");
            soundEffect[11] = content.Load<SoundEffect>("Sound/door_open");
            soundEffect[12] = content.Load<SoundEffect>("Sound/door_close");
            soundEffect[13] = content.Load<SoundEffect>("Sound/item_take");
            soundEffect[14] = content.Load<SoundEffect>("Sound/player_death");
            soundEffect[15] = content.Load<SoundEffect>("Sound/enemy_death");
            soundEffect[16] = content.Load<SoundEffect>("Sound/explosion_small");
            soundEffect[17] = content.Load<SoundEffect>("Sound/explosion_big");
            

            soundEffectInstance[0] = content.Load<SoundEffect>("Music/Intro_for_game").CreateInstance();
            soundEffectInstance[1] = content.Load<SoundEffect>("Music/Intro_one").CreateInstance();
            soundEffectInstance[2] = content.Load<SoundEffect>("Music/Main_background").CreateInstance();

            // All three tracks play at 0.7 volume and loop until they are paused or stopped.
            soundEffectInstance[0].Volume = 0.7f;
            soundEffectInstance[2].Volume = 0.7f;
            soundEffectInstance[1].Volume = 0.7f;

            soundEffectInstance[0].IsLooped = true;
            soundEffectInstance[2].IsLooped = true;
            soundEffectInstance[1].IsLooped = true;
        }


        ////
        ////
        ////
        public static void fnSendCommandToSoundsType1(byte btSound1Number, byte btCommand)
        {
            // Only command 1 is recorded; other values are ignored. An index above 17 throws
            // IndexOutOfRangeException.
            if (btCommand == 1)         btSounds1Commands[btSound1Number] = btCommand;
        }


        public static void fnSendCommandToSoundsType2(byte btSound2Number, byte btCommand)
        {
            // Track status is 0 stopped, 1 playing, 2 paused. Each command is accepted from one
            // status only and changes the status at once, before the update acts on it: play goes
            // from 0 to 1, pause from 1 to 2, resume from 2 to 1, stop from 1 to 0. A paused track
            // must be resumed before it can be stopped, and commands sent from the wrong status
            // are ignored.
            if (btCommand == 1)
            {
                if (btSounds2Statuses[btSound2Number] == 0)  
                {
                    btSounds2Statuses[btSound2Number]   = 1;          
                    btSounds2Commands[btSound2Number]   = btCommand;
                }                             
            }
            else if (btCommand == 2)
            {
                if (btSounds2Statuses[btSound2Number] == 1)
                {
                    btSounds2Statuses[btSound2Number]   = 2;
                    btSounds2Commands[btSound2Number]   = btCommand;
                }
            }
            else if (btCommand == 3)
            {
                if (btSounds2Statuses[btSound2Number] == 2)
                {
                    btSounds2Statuses[btSound2Number]   = 1;
                    btSounds2Commands[btSound2Number]   = btCommand;
                }
            }
            else if (btCommand == 4)
            {
                if (btSounds2Statuses[btSound2Number] == 1)
                {
                    btSounds2Statuses[btSound2Number]   = 0;
                    btSounds2Commands[btSound2Number]   = btCommand;
                }
            }
        }


        ////
        ////
        ////
        public static bool blfnIsEnabled(byte btSoundType)
        {
            // Type 0 is effects and type 1 is music. Any other type gives false both here and in
            // blfnIsDisabled, so the two methods are not opposites for unknown types.
            if (btSoundType == 0)
            {
                if (blIsSoundsOn == true) return true;
                else return false;
            }
            else if (btSoundType == 1)
            {
                if (blIsMusicOn == true) return true;
                else return false;
            }
            else return false;           
        }


        public static bool blfnIsDisabled(byte btSoundType)
        {
            if (btSoundType == 0)
            {
                if (blIsSoundsOn == false) return true;
                else return false;
            }
            else if (btSoundType == 1)
            {
                if (blIsMusicOn == false) return true;
                else return false;
            }
            else return false;
        }


        /// <summary>
        /// Unknown types change nothing, and the same holds for fnDisable.
        /// </summary>
        public static void fnEnable(byte btSoundType)
        {
            if (btSoundType == 0)
            {
                blIsSoundsOn = true;
            }
            if (btSoundType == 1)
            {
                blIsMusicOn = true;
            }
        }


        public static void fnDisable(byte btSoundType)
        {
            if (btSoundType == 0)
            {
                blIsSoundsOn = false;
            }
            if (btSoundType == 1)
            {
                blIsMusicOn = false;
            }
        }
        
        ////
        ////Sound animation
        ////
        public void fnUpdateAndPlay()
        {
            // While effects are off, their requests are neither consumed nor counted down, so
            // queued requests play once effects are turned back on.
            if (blIsSoundsOn == true)
            {
                for (byte btCounter1 = 0; btCounter1 < 18; btCounter1++)
                {
                    if (btSounds1Commands[btCounter1] == 1)
                    {
                        // The request is cleared even when the cooldown blocks it, so a request
                        // made during the cooldown is dropped, not delayed.
                        btSounds1Commands[btCounter1] = 0;
                        if (fltSound1DurationLeft[btCounter1] == 0)
                        {
                            soundEffect[btCounter1].Play();
                            fltSound1DurationLeft[btCounter1] = (float)(soundEffect[btCounter1].Duration.TotalMilliseconds);           
                        }
                    }
                    if (fltSound1DurationLeft[btCounter1] > 0)
                    {
                        // The countdown takes one step of about 1000/30 ms per call, so it assumes
                        // 30 calls a second. A 500 ms effect is free again after about 15 calls,
                        // and the first step is taken in the same call that starts it.
                        fltSound1DurationLeft[btCounter1] -= 33.333332f; 
                        if (fltSound1DurationLeft[btCounter1] < 0)
                        {
                            fltSound1DurationLeft[btCounter1] = 0;
                        }              
                    }
                }
            }
            for (byte btCounter2 = 0; btCounter2 < 3; btCounter2++)
            {               
                if (btSounds2Commands[btCounter2] != 0)
                {
                    // When music is off, a play command is not consumed, and none of the later
                    // checks match it. The track therefore starts on the first update after music
                    // is turned on, unless another command replaces it first.
                    if (btSounds2Commands[btCounter2] == 1 && blIsMusicOn)
                    {
                        btSounds2Commands[btCounter2] = 0;
                        soundEffectInstance[btCounter2].Play();
                    }
                    // Each branch clears the command, so at most one of these checks acts on a
                    // track per call.
                    if (btSounds2Commands[btCounter2] == 2)
                    {
                        btSounds2Commands[btCounter2] = 0;
                        soundEffectInstance[btCounter2].Pause();
                    }
                    if (btSounds2Commands[btCounter2] == 3)
                    {
                        btSounds2Commands[btCounter2] = 0;
                        soundEffectInstance[btCounter2].Resume();
                    }
                    if (btSounds2Commands[btCounter2] == 4)
                    {
                        btSounds2Commands[btCounter2] = 0;
                        soundEffectInstance[btCounter2].Stop();
                    }
                }
            }            
        }
    }
}
