namespace PrilaTro
{
    /// <summary>
    /// The shards each possible smash (one die up to the machine's most) will give are rolled in
    /// advance and saved, so reloading cannot change a smash. A smash hands out its prediction
    /// and a new one is rolled for that number of dice.
    /// </summary>
    static class GameBalancing_UncutDiceShatter
    {
        /// <summary>
        /// Entry i holds the shards for smashing i + 1 dice.
        /// </summary>
        internal static DicePrectionHolder[] DiceSMashPredictor;

        /// <summary>
        /// Rolls every prediction when ResetAll (or none exist yet), else only missing ones.
        /// </summary>
        internal static void SetFreshPredcitions(bool ResetAll)
        {
            if (ResetAll || DiceSMashPredictor == null)
            {
                DiceSMashPredictor = new DicePrectionHolder[DiceMachineClass.MaxDiceThatCanBeSmashed];
            }
            for (int i = 0; i < DiceSMashPredictor.Length; i++)
            {
                if (DiceSMashPredictor[i] == null)
                {
                    DiceSMashPredictor[i] = RollSmash(i + 1);
                }
            }
        }

        /// <summary>
        /// The guaranteed rare and ultra rare shards first, then one roll for each other shard.
        /// </summary>
        internal static DicePrectionHolder RollSmash(int NumberOfDice)
        {
            int shards, ultraPercent, rareMinimum, ultraMinimum, factorial;
            float rarePercent;
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out shards, out ultraPercent, out rarePercent, NumberOfDice, out rareMinimum, out ultraMinimum, out factorial);
            DicePrectionHolder holder = new DicePrectionHolder();
            holder.shardsforsmash = new DiceShardType[shards];
            for (int i = 0; i < shards; i++)
            {
                if (i < ultraMinimum)
                {
                    holder.shardsforsmash[i] = DiceShardType.Ultra_Rare;
                }
                else if (i < ultraMinimum + rareMinimum)
                {
                    holder.shardsforsmash[i] = DiceShardType.rare;
                }
                else
                {
                    holder.shardsforsmash[i] = GameBalancing_DiceShardDrop.PickShard(Game1.Rnd, ultraPercent, rarePercent);
                }
            }
            return holder;
        }

        /// <summary>
        /// The predicted shards for smashing NumberOfDice; unless KeepPrediction, a new prediction
        /// takes its place.
        /// </summary>
        internal static DiceShardType[] GetDiceShardsFromSmash_V2(int NumberOfDice, bool KeepPrediction)
        {
            if (NumberOfDice < 1)
            {
                return new DiceShardType[0];
            }
            SetFreshPredcitions(false);
            int index = System.Math.Min(NumberOfDice, DiceSMashPredictor.Length) - 1;
            DiceShardType[] shards = DiceSMashPredictor[index].shardsforsmash;
            if (!KeepPrediction)
            {
                DiceSMashPredictor[index] = RollSmash(index + 1);
            }
            return shards;
        }
    }
}
