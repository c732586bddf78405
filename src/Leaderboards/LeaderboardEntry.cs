namespace PrilaTro.Leaderboards
{
    /// <summary>
    /// One row of a retrieved leaderboard: the player, their place and their trophy dice.
    /// </summary>
    class LeaderboardEntry
    {
        public int Rank;
        public string UID;
        public string DisplayName;
        public int TrophyDiceCount;
    }
}
