/*
 * Sends one analytics event for a dice smash. It opens the event, adds the shared player fields
 * through Common.SetCommon, then adds the smash count, each kind of shard won and the all-time
 * smash stat, and closes the event.
 */
namespace PrilaTro.Metrics
{
    /// <summary>
    /// Builds the "smash_dice" event for uncut dice smashed into shards.
    /// </summary>
    class SmashDice
    {
        /// <summary>
        /// Sends the number of dice smashed and the shards won by kind, as passed in.
        /// </summary>
        internal static void SetSmashDice(int NumberOfDiceToSmash, DiceRecipe_InventoryCount ShardsWon, Player localplayer)
        {
            bool active = true;

            if (active)
            {
                string eventname = "smash_dice";
                // KeenStart comes first and KeenClose last, the same order the other event
                // builders keep; each KeenAddEvent between them joins this event.
                SollenexApple.mInstance.KeenStart(eventname);

                string style1 = Common.SetCommon(localplayer);

                SollenexApple.mInstance.KeenAddEvent("uncut_dice_smashed", NumberOfDiceToSmash);

                SollenexApple.mInstance.KeenAddEvent("normal_shards_won", ShardsWon.NormalShardCount);
                SollenexApple.mInstance.KeenAddEvent("rare_shards_won", ShardsWon.RareShardCount);
                SollenexApple.mInstance.KeenAddEvent("very_rare_shards_won", ShardsWon.VeryRareShardCount);
                SollenexApple.mInstance.KeenAddEvent("health_shards_won", ShardsWon.HealthShardCount);
                SollenexApple.mInstance.KeenAddEvent("fire_shards_won", ShardsWon.FireShardCount);
                SollenexApple.mInstance.KeenAddEvent("forest_shards_won", ShardsWon.ForestShardCount);
                SollenexApple.mInstance.KeenAddEvent("water_shards_won", ShardsWon.WaterShardCount);
                // The total is read from ShardsWon itself, not from the player's inventory.
                SollenexApple.mInstance.KeenAddEvent("total_shards_won", ShardsWon.GetNumberOfShardsInInventory());

                // This static counter is read at call time, so it includes this smash only if the
                // caller raised it before calling.
                SollenexApple.mInstance.KeenAddEvent("all_time_dice_smashed", Player.Stat_NumSmashDice);

                SollenexApple.mInstance.KeenClose();
            }
        }
    }
}
