using UnityEngine;
using System.IO; //Needed to access file data
using System.IO.Compression;
using PrilaTro;

namespace PrilaTro.Leaderboards
{
    class SubmitLeaderboardEntry
    {
        /// <summary>
        /// Submit a leaderboard score for this player.
        /// </summary>
        internal static void SubmitScore()
        {
            string tempPlayerName = SignInController.mInstance.GetDisplayName() as string;
            string tempPlayerID = SignInController.mInstance.GetPlayerID() as string;
            int tempTrophyCount = Player.TrophyDiceCount;

            // Only positive counts are queued; with zero trophies, any earlier queued count stays
            // as it was.
            if (Player.TrophyDiceCount > 0)
                {
                Game1.g_trophyDiceToUpload = Player.TrophyDiceCount;
            }
        }
    }
}
