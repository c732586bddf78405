/*
 * Names the kinds of table row, with purchase rows first and leaderboard rows after them.
 */
namespace PrilaTro
{
    /// <summary>
    /// Kind of row in a purchase or leaderboard table.
    /// </summary>
    public enum TableEntryType
    {
        /// <summary>
        /// Rows of the same kind run in level order: gold from Lvl1 to Lvl5, and packs from Lvl1 to
        /// Lvl6.
        /// </summary>
        Gold_FromUncutDice_Lvl1,
        Gold_FromUncutDice_Lvl2,
        Gold_FromUncutDice_Lvl3,
        Gold_FromUncutDice_Lvl4,
        Gold_FromUncutDice_Lvl5,
        UncutDice_Pack_Lvl1,
        UncutDice_Pack_Lvl2,
        UncutDice_Pack_Lvl3,
        UncutDice_Pack_Lvl4,
        UncutDice_Pack_Lvl5,
        UncutDice_Pack_Lvl6,
        MonsterBargainPack1,
        Leaderboard,
        LeaderboardSelf,
        LeaderboardMainHeading,
        LeaderboardHeading,
        Leaderboard_RankUp
    }
}
