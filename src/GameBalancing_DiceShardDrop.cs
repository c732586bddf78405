using System;

namespace PrilaTro
{
    /// <summary>
    /// A dice shard found in battle: ultra rare 2% of the time, rare 10%, otherwise one of the
    /// five common kinds. With the stamina modifier, the rare chances scale with the hero's
    /// stamina (in percent).
    /// </summary>
    static class GameBalancing_DiceShardDrop
    {
        internal const float UltraRareChance = 2f;
        internal const float RareChance = 10f;

        private static readonly DiceShardType[] CommonShards = { DiceShardType.normal, DiceShardType.fire, DiceShardType.water, DiceShardType.Forest, DiceShardType.Health };

        internal static DiceShardType GetRandomDiceShard(bool UseStaminaModifier, int StaminaPercent)
        {
            float scale = UseStaminaModifier ? Math.Max(0, StaminaPercent) / 100f : 1f;
            return PickShard(Game1.Rnd, UltraRareChance * scale, RareChance * scale);
        }

        /// <summary>
        /// One shard from chances in percent.
        /// </summary>
        internal static DiceShardType PickShard(Random Rnd, float UltraRarePercent, float RarePercent)
        {
            double roll = Rnd.NextDouble() * 100.0;
            if (roll < UltraRarePercent)
            {
                return DiceShardType.Ultra_Rare;
            }
            if (roll < UltraRarePercent + RarePercent)
            {
                return DiceShardType.rare;
            }
            return CommonShards[Rnd.Next(0, CommonShards.Length)];
        }
    }
}
