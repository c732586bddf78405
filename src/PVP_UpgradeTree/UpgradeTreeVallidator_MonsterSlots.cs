namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// Ownership of the monster slot ladder of the upgrade tree. The ladder's progress is the
    /// count of owned entries, kept in Player.Progress_PVP_Tree_Ladder2 and saved with the player.
    /// </summary>
    class UpgradeTreeVallidator_MonsterSlots
    {
        /// <summary>
        /// With Apply false, returns true when the entry is already owned. With Apply true, marks
        /// the entry and every entry below it as owned and returns true.
        /// </summary>
        internal static bool CheckMonsterSlot_OrApply(int EntryIndex, Player localplayer, bool Apply)
        {
            if (Apply && Player.Progress_PVP_Tree_Ladder2 < EntryIndex + 1)
            {
                Player.Progress_PVP_Tree_Ladder2 = (byte)(EntryIndex + 1);
            }
            return Player.Progress_PVP_Tree_Ladder2 > EntryIndex;
        }
    }
}
