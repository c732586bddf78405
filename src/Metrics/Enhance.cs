namespace PrilaTro.Metrics
{
    /// <summary>
    /// Builds the "enhance" event for a monster fused with a stored monster's DNA.
    /// </summary>
    class Enhance
    {
        /// <summary>
        /// The new level is read from the monster at call time, so call it after the XP is given.
        /// </summary>
        internal static void SetEnhance(Player localplayer, Monster monster, int XPGained, int OldLevel, int DNAMonsterID, int Rank)
        {
            bool active = true;

            if (active)
            {
                string eventname = "enhance";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                SollenexApple.mInstance.KeenAddEvent("monster_name", monster.CharacterName);

                SollenexApple.mInstance.KeenAddEvent("dna_monster_name", MonsterData.monstersdataobjects[DNAMonsterID].Name);

                SollenexApple.mInstance.KeenAddEvent("xp_gained", XPGained);

                SollenexApple.mInstance.KeenAddEvent("old_level", OldLevel);

                SollenexApple.mInstance.KeenAddEvent("new_level", monster.battledata.CurrentXPLevel);

                SollenexApple.mInstance.KeenAddEvent("rank", Rank);

                SollenexApple.mInstance.KeenClose();
            }
        }
    }
}
