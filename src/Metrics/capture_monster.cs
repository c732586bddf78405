namespace PrilaTro.Metrics
{
    /// <summary>
    /// Builds the "capture_monster" event when the capture game ends or is skipped.
    /// </summary>
    class capture_monster
    {
        /// <summary>
        /// Sends the monster, whether it was captured, the capture dice the party had and whether
        /// the game was skipped for lack of capture dice. The battle is the current run of fights.
        /// </summary>
        internal static void SetCapture_Monster(Player localplayer, SmartObject monster, bool Captured, int CaptureDiceCount, bool SkippedForNoCaptureDice)
        {
            bool active = true;

            if (active)
            {
                string eventname = "capture_monster";
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                SollenexApple.mInstance.KeenAddEvent("battle_all_fight_id", fight.AllFightBattleID);

                SollenexApple.mInstance.KeenAddEvent("monster_name", monster.CharacterName);

                if (monster.battledata != null)
                {
                    SollenexApple.mInstance.KeenAddEvent("monster_level", monster.battledata.CurrentXPLevel);
                }

                SollenexApple.mInstance.KeenAddEvent("is_captured", Captured);

                SollenexApple.mInstance.KeenAddEvent("capture_dice", CaptureDiceCount);

                SollenexApple.mInstance.KeenAddEvent("is_skipped_no_capture_dice", SkippedForNoCaptureDice);

                SollenexApple.mInstance.KeenAddEvent("num_map_location", Game1.ActiveLevel);

                SollenexApple.mInstance.KeenClose();
            }
        }
    }
}
