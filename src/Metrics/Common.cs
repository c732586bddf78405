using System;

namespace PrilaTro.Metrics
{
    /// <summary>
    /// Fields every analytics event carries. Call it right after KeenStart.
    /// </summary>
    class Common
    {
        /// <summary>
        /// Adds the player's id, the time and the player's currencies to the open event and returns
        /// the new event's own id. The player's id is made on first use and kept in the save.
        /// </summary>
        internal static string SetCommon(Player localplayer)
        {
            if (String.IsNullOrEmpty(Player.Metrics_UID))
            {
                Player.Metrics_UID = UniqueIdentifier.GenerateUniqueIdentifier();
            }

            string EventID = UniqueIdentifier.GenerateUniqueIdentifier();

            SollenexApple.mInstance.KeenAddEvent("uid", Player.Metrics_UID);
            SollenexApple.mInstance.KeenAddEvent("event_id", EventID);
            SollenexApple.mInstance.KeenAddEvent("utc_time", DateTime.UtcNow);
            SollenexApple.mInstance.KeenAddEvent("soft_currency", localplayer.Coins);
            SollenexApple.mInstance.KeenAddEvent("hard_currency", Player.UncutDiceCount);
            SollenexApple.mInstance.KeenAddEvent("trophy_dice", Player.TrophyDiceCount);
            SollenexApple.mInstance.KeenAddEvent("levels_played", Player.LevelsPlayed);

            return EventID;
        }
    }
}
