/*
 * Holds PVP rules for trophy and frozen dice: how many dice defrost over elapsed time, a frozen
 * baseline from the trophy count, and how many more dice can be frozen. After a battle, one method
 * writes the player's clamped frozen count, trophy counts and timestamp into
 * SignInController.PlayerDiceData. Another deducts the opponent's vulnerable dice and may push the
 * opponent forward through a network call.
 */
using System;
using System.Linq;

namespace PrilaTro
{
    class GameBalancing_PVPDiceVallidator
    {
        internal static int HoursPerDefrostCycle = 6;
        /// <summary>
        /// Evaluates to 160; it is passed to PushOpponentToNewTime when the opponent has no trophy
        /// dice left, while HoursPerDefrostCycle is passed in the other case.
        /// </summary>
        internal static int OpponentHasZeroDice_PushThemThisFarInToTheFuture = 4 *40;
        internal static int CostForFreezningADice = 1;

        /// <summary>
        /// The result depends only on the total: under 20 gives 1, 20–99 gives 2, and 100 or more
        /// gives 3.
        /// </summary>
        internal static int GetDefrostRate(int TotalDice, int FrozenDice)
        {
            if (TotalDice < 20)
            {
                return 1;
            }
            else if (TotalDice < 100)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }
        /// <summary>
        /// Allows freezing up to 90% of the trophy count minus the dice already frozen, truncated;
        /// 50 trophy dice with 30 frozen gives 45 − 30 = 15, and the result goes negative once more
        /// than 90% is frozen.
        /// </summary>
        internal static int GetNumberOfExtraTrophyDiceThatCanBeFrozen()
        {
            float FreezeMaximum = (float)Player.TrophyDiceCount * .90f;

            int numbertoReturn = (int)(FreezeMaximum - PVP_GameManager.PlayerNewFrozenDice);
            return numbertoReturn;
        }


        internal static void GetDefrostedDice(int OriginalFrozenDice, int CurrentTrophyDice, DateTime OriginalTime, DateTime DateTimeNow, out float Hours, out int TotalDiceDefrostedSInceLastTimeStamp, out bool InvalidData)
        {
            InvalidData = false;
            if (OriginalTime == new DateTime())
            {
                InvalidData = true;
            }

            TotalDiceDefrostedSInceLastTimeStamp = 0;
            TimeSpan span = DateTimeNow.Subtract(OriginalTime);
            Hours = (float)span.TotalHours;

            //cap on Hours
            int HoursInt = (int)Hours;
            if (Hours > 999)
            {
                Hours = 999;
            }
            // Counts whole cycles strictly past the first boundary. With 6-hour cycles, 13 hours
            // runs twice (13, 7), 12 hours runs once, and 6 hours or fewer not at all. With 50
            // trophy dice, 13 hours defrosts 2 × 2 = 4.
            for (; HoursInt > HoursPerDefrostCycle; HoursInt -= HoursPerDefrostCycle)
            {
                TotalDiceDefrostedSInceLastTimeStamp += GetDefrostRate(CurrentTrophyDice, OriginalFrozenDice);

            }
        }

        /// <summary>
        /// Takes 70% of the trophy count, truncated, except for counts 1–4, which are set
        /// explicitly; 10 gives 7, 4 gives 3 where 70% alone would give 2, and 0 gives 0.
        /// </summary>
        internal static int GetFrozenDiceBaseLineValue(int TrophyDice)
        {
            int ReturnInt = (int)((float)TrophyDice * .70f);

            if (TrophyDice == 1)
            {
                ReturnInt = 1;
            }
            else if (TrophyDice == 2)
            {
                ReturnInt = 2;
            }
            else if (TrophyDice == 3)
            {
                ReturnInt = 3;
            }
            else if (TrophyDice == 4)
            {
                ReturnInt = 3;
            }
            return ReturnInt;
        }

        internal static void SetUpPlayerDiceDataForUploadAfterBattle()
        {
            // Copied before the frozen count is recalculated, so it keeps the value from before
            // this update.
            PVP_GameManager.PlayerOldFrozenDiceForFreezingScreen = PVP_GameManager.PlayerNewFrozenDice;

            int baseLineFrozenDice = GetFrozenDiceBaseLineValue(Player.TrophyDiceCount);
            SignInController.PlayerDiceData.FrozenDice = Math.Max(baseLineFrozenDice, PVP_GameManager.PlayerNewFrozenDice);
            // Max is applied before min, so the result stays between the baseline and the trophy
            // count; 10 trophy dice with 4 newly frozen gives max(7, 4) = 7.
            SignInController.PlayerDiceData.FrozenDice = Math.Min(Player.TrophyDiceCount, SignInController.PlayerDiceData.FrozenDice);

            //update time stamp if we got a new time stamp from the server
            if (ServerDateTime.ServerDataTime != new DateTime())
            {
                SignInController.PlayerDiceData.TimeStamp = ServerDateTime.ServerDataTime;
            }
            PVP_GameManager.PlayerNewFrozenDice = SignInController.PlayerDiceData.FrozenDice;
            PVP_GameManager.ShowUpdatedFreezingMode = true;
            SignInController.PlayerDiceData.PrivateDice = Player.TrophyDiceCount;
            SignInController.PlayerDiceData.TrophyDice = Player.TrophyDiceCount;
        }

        internal static void SetUpOpponentDataAfterBattle()
        {
            // The zero check below reads OpponentNewTrophyDice, while the frozen comparison uses
            // the count just reduced here.
            PVP_GameManager.OpponentDataDice.TrophyDice = PVP_GameManager.OpponentDataDice.TrophyDice - PVP_GameManager.OponentVulnerableDice;
            if (PVP_GameManager.OpponentNewTrophyDice == 0)
            {
                PVP_Mode.PVP_NetworkEvents.PushOpponentToNewTime(OpponentHasZeroDice_PushThemThisFarInToTheFuture);
            }
            else if (PVP_GameManager.OponentNewFrozenDice >= PVP_GameManager.OpponentDataDice.TrophyDice)
            {
                PVP_Mode.PVP_NetworkEvents.PushOpponentToNewTime(HoursPerDefrostCycle);
            }


        }

    }
}
