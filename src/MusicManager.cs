/*
 * Plays background music through the XNA MediaPlayer, with all state held in static fields.
 * playsong stops the current track and loads and plays a new one only when the title changes or a
 * restart is asked for. The random battle title picks one of four tracks and avoids the previous
 * two picks. BeginFadeOut records a fade, and UpdateMusic lowers the volume each frame until it
 * hits 0. Then it stops playback and, if a follow-up title was given, calls playsong for it.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;





using System.Linq;
using Microsoft.Xna.Framework;


namespace PrilaTro
{
     static class MusicManager
    {
        /// <summary>
        /// Lets playsong skip reloading when the same title is asked for again. It is set to None
        /// when a fade finishes.
        /// </summary>
        internal static SongTitle CurrentlyPlayingSong = SongTitle.None;
        private static SongTitle SongToPlayNextAfterFade = SongTitle.None;

        private static Song song;

        private static float fadetime;
        private static bool FadeOut;

        private static float OriginalVolume;



        internal static bool PlayingCaptureGameMusic;
        internal static bool CustomSoundtrack = false;

        private static bool resumedFromBackground = false;

        /// <summary>
        /// The last two random battle picks (0 to 3), both -1 at start so the first pick can be any
        /// of the four.
        /// </summary>
        private static int LastRandomBattleSong = -1;
        private static int SecondLastRandomBattleSOng = -1;

        internal static void SetUpCustomSOundtrack()
        {
        }


        public static void onResumedFromBackground()
        {
        }
        
        
        /// <summary>
        /// Does nothing when SongToPlay is already playing and restart is false. Otherwise it
        /// records the new title even if no track loads for it, and plays on repeat.
        /// </summary>
        public static void playsong(SongTitle SongToPlay, ref ContentManager MusicMngr, bool restart)
        {            
            bool GoAndAttemptToPlaySong = true;

            bool NewSongPlayed = false;
            // A matching title with no restart leaves playback and volume untouched.
            if (CurrentlyPlayingSong != SongToPlay || restart)
            {
                MediaPlayer.Stop();
                NewSongPlayed = true;                

                CurrentlyPlayingSong = SongToPlay;
            }


            if (NewSongPlayed == true)
            {
                float songVolumeMod = 1f;
                
                    MediaPlayer.Stop();
                


                    // Each loaded song loops until it is stopped.
                    MediaPlayer.IsRepeating = true;    

                song = null;
                if (SongToPlay == SongTitle.IntroTrack)
                {
                    song = MusicMngr.Load<Song>("Music/AnIntroductionToTheSlayer");
                }
                else if (SongToPlay == SongTitle.CaptureDice)
                {
                    song = MusicMngr.Load<Song>("Music/TheRiseOfTheMastodon");
                }
                else if (SongToPlay == SongTitle.VictoryTune)
                {
                    song = MusicMngr.Load<Song>("Music/TheVictoriousAnnihilator");
                }
                else if (SongToPlay == SongTitle.Train)
                {
                    song = MusicMngr.Load<Song>("Music/TrainOfConsequences");
                    GoAndAttemptToPlaySong = false;
                }
                else if (SongToPlay == SongTitle.SadTune)
                {
                    song = MusicMngr.Load<Song>("Music/SleepOfIsis");
                }
                else if (SongToPlay == SongTitle.BocBoc)
                {
                    song = MusicMngr.Load<Song>("Music/TheDemiseOfBocBoc");
                }
                else if (SongToPlay == SongTitle.Spa)
                {
                    song = MusicMngr.Load<Song>("Music/Spa");
                }
                else if (SongToPlay == SongTitle.Town)
                {
                    song = MusicMngr.Load<Song>("Music/Town");
                }
                else if (SongToPlay == SongTitle.RandomBattleMusic)
                {
                    bool foundone = false;
                    while (!foundone)
                    {
                        // Retries until the pick is neither of the last two. For example, with
                        // last 2 and second-last 0, only 1 or 3 is accepted.
                        int nerw = Game1.Rnd.Next(0, 4);
                        if (nerw != LastRandomBattleSong && nerw != SecondLastRandomBattleSOng)
                        {
                            foundone = true;

                            // Shifts the history so the next random pick avoids both this track
                            // and the one before it.
                            SecondLastRandomBattleSOng = LastRandomBattleSong;
                            LastRandomBattleSong = nerw;

                            if (nerw == 0)
                            {
                                song = MusicMngr.Load<Song>("Music/Dungeons_Of_Doom_Metal");
                            }
                            else if (nerw == 1)
                            {
                                song = MusicMngr.Load<Song>("Music/Hall_Of_The_Death_Angel");
                            }
                            else if (nerw == 2)
                            {
                                // Picks 2 and 3 reuse the BocBoc and intro tracks.
                                song = MusicMngr.Load<Song>("Music/TheDemiseOfBocBoc");
                            }
                            else
                            {
                                song = MusicMngr.Load<Song>("Music/AnIntroductionToTheSlayer");
                            }
                        }
                    }
                }


                // A title with no branch loads nothing, so nothing is played.
                if (song != null)
                {
                    MediaPlayer.Stop();
                    MediaPlayer.Play(song);
                    // Uses the global music volume (the modifier is 1), which also restores the
                    // volume after a fade.
                    MediaPlayer.Volume = Game1.MusicVolume * songVolumeMod;
                    

                }
            }
        }
        /// <summary>
        /// Ignored when CustomSoundtrack is true. The current volume is saved so that UpdateMusic
        /// removes an equal share of it each frame.
        /// </summary>
        public static void BeginFadeOut(float FadeOutTime,SongTitle nextsongtoplay = SongTitle.None)
        {
            if (CustomSoundtrack == false)
            {
                FadeOut = true;
                fadetime = FadeOutTime;
                OriginalVolume = MediaPlayer.Volume;
                SongToPlayNextAfterFade = nextsongtoplay;
            }
        }

        internal static void SetVolumeForOptions(float MusicVol)
        {
           
                MediaPlayer.Volume = MusicVol;
           
            
        }

        public static bool CheckForCustomSoundTrack()
        {
            bool ReturnBool = false;

            return ReturnBool;
        }

        /// <summary>
        /// Must run every frame for a fade to progress. Once started, a fade cannot be cancelled
        /// from the code here.
        /// </summary>
        public static void UpdateMusic(float DeltaTime, ref ContentManager MusicMngr)
        {
            if (CustomSoundtrack == false)
            {
                if (FadeOut)
                {
                    float ValueToTakeOff = 0;
                    if (fadetime == 0)
                    {
                        // A zero fade time removes 1.0 in one step. After clamping, this takes any
                        // volume up to 1 straight to 0.
                        ValueToTakeOff = 1.0f;
                    }
                    else
                    {
                        // A linear fade lasting fadetime in DeltaTime's units. For example, with
                        // original 0.8, fadetime 2 and delta 0.5, each update removes 0.2, so four
                        // updates reach 0.
                        ValueToTakeOff = OriginalVolume * DeltaTime * (1 / fadetime);
                    }

                    float VolumeAfterFade = MediaPlayer.Volume;
                    VolumeAfterFade -= ValueToTakeOff;
                    // Clamps at 0, so the exact equality check below is reliable.
                    VolumeAfterFade = MathHelper.Max(VolumeAfterFade, 0);

                    MediaPlayer.Volume = VolumeAfterFade;
                    if (VolumeAfterFade == 0)
                    {
                        FadeOut = false;                        
                        // Clearing the title before playsong ensures the follow-up track always
                        // reloads. Restart is also passed as true.
                        CurrentlyPlayingSong = SongTitle.None;
                        MediaPlayer.Stop();
                        if(SongToPlayNextAfterFade != SongTitle.None)
                        {
                            playsong(SongToPlayNextAfterFade, ref MusicMngr,true);
                        }
                    }
                }
            }
        }
        

        


    }
}
