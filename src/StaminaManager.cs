/*
 * Runs two countdown timers for a player: single-player stamina regeneration and the return from a
 * PVP battle. Each update refreshes the clock, measures the time elapsed since the stored
 * timestamp, and writes the remaining time into the shared static Minutes and Seconds fields.
 * SetRefreshedTimeRamainingString then formats those fields into the player's display strings.
 * Stamina lives are kept in the static Player.StaminaLifeCount_SinglePlayer. Every full regen
 * period adds one life, up to StaminaLives. The battle-completion methods stamp the current time
 * as a timer's new start, while ForceResetStamina backdates it so the next update sees the timer
 * as expired.
 */
using Microsoft.Xna.Framework;
using PrilaTro;
using System;


namespace PrilaTro
{
    class StaminaManager
    {

        /// <summary>
        /// Only the formatter reads this, and it switches to an hours form when the value is above
        /// 0; this class never assigns it.
        /// </summary>
        internal static int Hours = 0;
        /// <summary>
        /// Minutes and Seconds are scratch values shared by both timers; each Set method overwrites
        /// them before it formats, so they hold only the last timer computed.
        /// </summary>
        internal static int Minutes;
        internal static int Seconds;

        static TimeSpan elapsedSpan = new TimeSpan();

        internal static void UpdateHeroStaminaTimerAndStatus(Player localplayer)
        {


            // The clock is refreshed first, so both timers compare against the same current time.
            TimeClockSystem.UptadeCurretTime();



            if (localplayer != null)
            {


                // The stamina timer is only advanced while the refreshed flag is false; once
                // SetRefreshedForHero sets the flag (feature disabled), later updates stop calling
                // it.
                if (!localplayer.Refreshed_WithBattleStamina)
                {
                    SetRefreshedForHero(localplayer);

                }


                // The PVP return timer is updated on every call, whatever the stamina state.
                SetReturnedHero(localplayer);
            }

        }

        private static void SetReturnedHero(Player localplayer)
        {
            // A timestamp in the future skips the update, and the previous string stays as it was.
            if (localplayer.TimeSinceLastPVPBattle <= TimeClockSystem.CurrentDateTime)
            {
                long ticks = (TimeClockSystem.CurrentDateTime.Ticks - localplayer.TimeSinceLastPVPBattle.Ticks);

                elapsedSpan = new TimeSpan(ticks);

                // elapsedSpan.Minutes is only the minutes component (0–59). Example with a
                // 10-minute period and 3m20s elapsed: Minutes = 10-3-1 = 6 and Seconds = 40,
                // giving "6m:40s". With 3m00s elapsed, Seconds is 60 and the formatter rolls it to
                // "7m:00s".
                Minutes = GameBalanceStats.TimeForReturningFromPVPBattle - elapsedSpan.Minutes - 1;
                Seconds = 60 - elapsedSpan.Seconds;



                // set the timer
                localplayer.TimeToReturnFromBattleFieldString = AllGameText.HeroReturning2 + SetRefreshedTimeRamainingString(localplayer);





                // The Hours and Days checks are needed because the minutes component wraps at 60;
                // any whole hour or day counts as returned, as does the disabled-PVP-stamina
                // switch.
                if (elapsedSpan.Minutes > (GameBalanceStats.TimeForReturningFromPVPBattle - 1) || elapsedSpan.Hours > 0 || elapsedSpan.Days > 0 || Game1.Feature_PVP_Stamina_Dasabled)
                {
                    localplayer.ReturnedFromPVPBattle = true;

                    localplayer.TimeToReturnFromBattleFieldString = AllGameText.Herorefreshed;


                }



            }
        }



        private static void SetRefreshedForHero(Player localplayer)
        {
            if (!localplayer.Refreshed_WithBattleStamina && localplayer.TimeLastBattleEnded <= TimeClockSystem.CurrentDateTime)
            {
                long ticks = (TimeClockSystem.CurrentDateTime.Ticks - localplayer.TimeLastBattleEnded.Ticks);

                elapsedSpan = new TimeSpan(ticks);

                // This is the same countdown formula as the PVP timer, using the regen period.
                Minutes = GameBalanceStats.TimeForStmainaRegen - elapsedSpan.Minutes - 1;
                Seconds = 60 - elapsedSpan.Seconds;



                // The result is discarded. When Seconds is 60 the call rolls it into Minutes once;
                // the two calls below find it rolled over and count it no more.
                SetRefreshedTimeRamainingString(localplayer);



                // set the timer
                localplayer.TimeToRefresh_StaminaString = AllGameText.HeroResting + SetRefreshedTimeRamainingString(localplayer);
                localplayer.TimeToRefresh_StaminaString_JustNumber = string.Empty + SetRefreshedTimeRamainingString(localplayer);




                // When a period has passed and lives are below the maximum, one life is added and
                // the timestamp moves forward by exactly one period, so leftover time is kept.
                // Example with a 10-minute period and 25 minutes elapsed: one life is added now,
                // 15 minutes remain elapsed, and the next update adds another.
                if (elapsedSpan.Minutes > (GameBalanceStats.TimeForStmainaRegen - 1) || elapsedSpan.Hours > 0 || elapsedSpan.Days > 0)
                {

                    if (Player.StaminaLifeCount_SinglePlayer < GameBalanceStats.StaminaLives)
                    {
                        Player.StaminaLifeCount_SinglePlayer++;
                        localplayer.TimeLastBattleEnded = localplayer.TimeLastBattleEnded.AddMinutes((double)GameBalanceStats.TimeForStmainaRegen);
                    }




                    // These strings show the refreshed text for this update whether or not a life
                    // was added.
                    localplayer.TimeToRefresh_StaminaString_JustNumber = AllGameText.Herorefreshed;
                    localplayer.TimeToRefresh_StaminaString = AllGameText.Herorefreshed;


                }

                // At full lives the countdown text is replaced even before a period completes.
                if (Player.StaminaLifeCount_SinglePlayer >= GameBalanceStats.StaminaLives)
                {
                    localplayer.TimeToRefresh_StaminaString_JustNumber = AllGameText.Herorefreshed;
                    localplayer.TimeToRefresh_StaminaString = AllGameText.Herorefreshed;
                }


            }


            if (Game1.Feature_SP_Stamina_Disabled)
            {
                localplayer.Refreshed_WithBattleStamina = true;
                localplayer.TimeToRefresh_StaminaString = AllGameText.Herorefreshed;
                localplayer.TimeToRefresh_StaminaString_JustNumber = AllGameText.Herorefreshed;
            }
        }





        /// <summary>
        /// Backdates the chosen timestamp by the period plus 5 minutes. With a 10-minute period the
        /// start lands 15 minutes ago, so 15 &gt; 9 and the next update treats the timer as done.
        /// </summary>
        internal static void ForceResetStamina(bool PVPStamina, Player localplayer)
        {
            TimeClockSystem.UptadeCurretTime();



            if (PVPStamina)
            {
                localplayer.TimeSinceLastPVPBattle = TimeClockSystem.CurrentDateTime;

                localplayer.TimeSinceLastPVPBattle = localplayer.TimeSinceLastPVPBattle.AddMinutes(-(GameBalanceStats.TimeForReturningFromPVPBattle + 5));


            }
            else
            {
                localplayer.TimeLastBattleEnded = TimeClockSystem.CurrentDateTime;

                localplayer.TimeLastBattleEnded = localplayer.TimeLastBattleEnded.AddMinutes(-(GameBalanceStats.TimeForStmainaRegen + 5));


                // The single-player branch also marks the player refreshed and fills lives
                // directly, so no update is needed to show the result.
                localplayer.Refreshed_WithBattleStamina = true;
                localplayer.TimeToRefresh_StaminaString = AllGameText.Herorefreshed;
                localplayer.TimeToRefresh_StaminaString_JustNumber = AllGameText.Herorefreshed;

                // The byte cast keeps only the low 8 bits, so StaminaLives has to lie within
                // 0–255.
                Player.StaminaLifeCount_SinglePlayer = (byte)GameBalanceStats.StaminaLives;


            }
        }

        /// <summary>
        /// Called after a level's results close. It clears the refreshed flag so the stamina timer
        /// runs again, starts a new period now, and spends one life.
        /// </summary>
        internal static void LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(Hero hero, Player localplayer)
        {

            localplayer.Refreshed_WithBattleStamina = false;

            TimeClockSystem.UptadeCurretTime();

            localplayer.TimeLastBattleEnded = TimeClockSystem.CurrentDateTime;

            // -- they used some stamina
            int staminaCount = Player.StaminaLifeCount_SinglePlayer;

            staminaCount -= 1;

            // Flooring at 0 matters because -1 cast to byte would become 255 lives.
            staminaCount = Math.Max(0, staminaCount);

            Player.StaminaLifeCount_SinglePlayer = (byte)staminaCount;

            // Progress is saved only when autosave is on.
            if (Game1.g_autoSave)
                SaveLoad.SaveScores(localplayer, 0);







        }

        /// <summary>
        /// Clears the returned flag and stamps the current time, so the next update counts down a
        /// full PVP return period.
        /// </summary>
        internal static void PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(Player localplayer)
        {
            localplayer.ReturnedFromPVPBattle = false;


            TimeClockSystem.UptadeCurretTime();

            localplayer.TimeSinceLastPVPBattle = TimeClockSystem.CurrentDateTime;




            localplayer.ReturnedFromPVPBattle = false;






        }

        /// <summary>
        /// Formats the shared Minutes and Seconds fields. When Seconds is 60 it rolls over into
        /// Minutes and becomes 0, so later calls do not count the same minute again.
        /// </summary>
        private static string SetRefreshedTimeRamainingString(Player localplayer)
        {
            string seconds = string.Empty + Seconds;

            if (Seconds == 60)
            {
                Minutes++;
                Seconds = 0;
                seconds = "00";

            }
            // add the 0s
            else if (Seconds < 10)
            {

                // Single digits are padded, so 7 becomes "07" as in "5m:07s".
                seconds = "0" + Seconds;
            }




            string time = (string.Empty + Minutes + "m:" + seconds + "s");



            if (Hours > 0)
            {
                time = (string.Empty + Hours + "h:" + Minutes + "s:" + seconds + "s");

            }

            return string.Empty + time;
        }








    }



}
