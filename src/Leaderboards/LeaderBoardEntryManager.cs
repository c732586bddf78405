namespace PrilaTro.Leaderboards
{
    /// <summary>
    /// The last leaderboard the server sent, kept for the rank shown after a PvP match.
    /// </summary>
    class LeaderBoardEntryManager
    {
        /// <summary>
        /// Ordered by trophy dice, highest first; empty until a board arrives.
        /// </summary>
        internal static LeaderboardEntry[] leaderboardentries = new LeaderboardEntry[0];

        /// <summary>
        /// Trophy dice needed for the next tier, -1 in the top tier.
        /// </summary>
        internal static int DiceRequiredForNextTeir = -1;

        internal static void SetLeaderboardEntries(LeaderboardEntry[] LeaderboardEntries, int DiceRequiredForNextRank_MinusOneForTopTeir)
        {
            leaderboardentries = LeaderboardEntries ?? new LeaderboardEntry[0];
            DiceRequiredForNextTeir = DiceRequiredForNextRank_MinusOneForTopTeir;
        }
    }
}
