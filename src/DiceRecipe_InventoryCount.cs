/*
 * Serializable per-type shard counts, with a total, adding by shard type, and adding or
 * subtracting another whole count. Subtraction lets very rare shards cover shortfalls. Any other
 * counter pushed below zero is reset to zero, and its deficit is taken from VeryRareShardCount.
 */
using System;

namespace PrilaTro
{
    [Serializable]
    public class DiceRecipe_InventoryCount
    {
        public int NormalShardCount;
        public int RareShardCount;
        public int VeryRareShardCount;

        public int HealthShardCount;
        public int FireShardCount;
        public int ForestShardCount;
        public int WaterShardCount;
        /// <summary>
        /// Returns the plain sum of all seven counters, very rare included.
        /// </summary>
        public int GetNumberOfShardsInInventory()
        {
            int InventorySize = 0;

            InventorySize += NormalShardCount;
            InventorySize += RareShardCount;
            InventorySize += VeryRareShardCount;

            InventorySize += HealthShardCount;
            InventorySize += FireShardCount;
            InventorySize += ForestShardCount;
            InventorySize += WaterShardCount;

            return InventorySize;
        }
        /// <summary>
        /// Ultra_Rare adds to VeryRareShardCount. A shard type not listed changes nothing, and a
        /// negative Number subtracts with no floor.
        /// </summary>
        public  void AddByDiceShardType(DiceShardType shardtype, int Number)
        {
            switch (shardtype)
            {
                case DiceShardType.normal:
                    NormalShardCount += Number;
                    break;
                case DiceShardType.rare:
                    RareShardCount += Number;
                    break;
                case DiceShardType.Health:
                    HealthShardCount += Number;
                    break;
                case DiceShardType.Forest:
                    ForestShardCount += Number;
                    break;
                case DiceShardType.fire:
                    FireShardCount += Number;
                    break;
                case DiceShardType.water:
                    WaterShardCount += Number;
                    break;
                case DiceShardType.Ultra_Rare:
                    VeryRareShardCount+= Number;break;
                            


            }
        }
        /// <summary>
        /// ShardsWon is only read. Very rare is adjusted along with the rest before the deficits
        /// are moved onto it, so its own cost is paid first.
        /// </summary>
        public void SubtractRecipe(DiceRecipe_InventoryCount ShardsWon, bool AddInsteadOfSubtract)
        {
            // A value of -1 subtracts and 1 adds; each incoming count is multiplied by it.
            int PositiveOrNegative = -1;
            if (AddInsteadOfSubtract == true)
            {
                PositiveOrNegative = 1;
            }

            NormalShardCount += ShardsWon.NormalShardCount * PositiveOrNegative;
            RareShardCount += ShardsWon.RareShardCount * PositiveOrNegative;
            HealthShardCount += ShardsWon.HealthShardCount * PositiveOrNegative;
            ForestShardCount += ShardsWon.ForestShardCount * PositiveOrNegative;
            FireShardCount += ShardsWon.FireShardCount * PositiveOrNegative;
            WaterShardCount += ShardsWon.WaterShardCount * PositiveOrNegative;
            VeryRareShardCount += ShardsWon.VeryRareShardCount * PositiveOrNegative;
            // For example, 2 normal and 3 very rare minus 4 normal: normal goes to -2 and is reset
            // to 0, and very rare drops to 1.
            if (NormalShardCount < 0)
            {
                VeryRareShardCount += NormalShardCount;
                NormalShardCount = 0;
            }
            if (RareShardCount < 0)
            {
                VeryRareShardCount += RareShardCount;
                RareShardCount = 0;
            }
            if (HealthShardCount < 0)
            {
                VeryRareShardCount += HealthShardCount;
                HealthShardCount = 0;
            }
            if (ForestShardCount < 0)
            {
                VeryRareShardCount += ForestShardCount;
                ForestShardCount= 0;
            }
            if (FireShardCount < 0)
            {
                VeryRareShardCount += FireShardCount;
                FireShardCount = 0;
            }
            if (WaterShardCount < 0)
            {
                VeryRareShardCount += WaterShardCount;
                WaterShardCount = 0;
            }
            // This only logs, and the negative value is kept. For example, 3 normal and 1 very
            // rare minus 5 normal leaves very rare at -1.
            if (VeryRareShardCount < 0)
            {
                System.Console.WriteLine("THERE HAS BEEN AN ERROR-LESS THAN ZERO RARE DICE SHARDS");
            }
                
        }
        
       
    }
}
