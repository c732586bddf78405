namespace PrilaTro
{
    /// <summary>
    /// What smashing uncut dice gives: two shards a die; each shard has a rarePercentage chance
    /// of being rare (10% for one die, 2.5% more for each further die) and an
    /// ultraRarePercentage chance of being ultra rare (1% a die). Every third die guarantees a
    /// rare shard and every tenth an ultra rare one.
    /// </summary>
    public static class GameBalancing_DiceSmasher_PercentageChanceOfSuccess
    {
        public const int ShardsPerDie = 2;

        /// <summary>
        /// factorial is the number of orders the dice can be smashed in (NumberOfDice!).
        /// </summary>
        public static void GetPercentageChanceFromSmashV2(out int numShardsReceived, out int ultraRarePercentage, out float rarePercentage, int NumberOfDice,
            out int rareMinimum, out int ultraMinimum, out int factorial)
        {
            int dice = System.Math.Max(0, NumberOfDice);
            numShardsReceived = dice * ShardsPerDie;
            rarePercentage = dice == 0 ? 0f : 10f + 2.5f * (dice - 1);
            ultraRarePercentage = dice;
            rareMinimum = dice / 3;
            ultraMinimum = dice / 10;
            factorial = 1;
            for (int i = 2; i <= dice; i++)
            {
                factorial *= i;
            }
        }
    }
}
