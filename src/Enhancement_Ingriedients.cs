/*
 * Keeps running static tallies of what the player has gathered for an enhancement: items by rarity
 * band, dice shards by kind, uncut dice, coins and a list of monsters. It turns these into one
 * weighted total in CurrentEnhancementsCalueValue. ResetEnhancmentIngriedients must run before any
 * Add method, because it is the only place that creates the monster list, and every recalculation
 * walks that list. Each Add method bumps its counter and then recomputes the whole total from
 * scratch, except AddUncutDice, which changes only its counter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class Enhancement_Ingriedients
    {
        #region items
        internal static int CommonItems = 0;
        internal static int NormalItems = 0;
        internal static int RareItems = 0;
        internal static int UltraRareItems = 0;
        #endregion

        #region shards
        internal static int NomalDiceShards = 0;
        internal static int RareDiceShards = 0;
        internal static int UltraRareDiceShards = 0;
        internal static int ElementalDiceShards = 0;
        #endregion

        internal static int UncutDice = 0;

        internal static int Coins = 0;

        #region monster data
        /// <summary>
        /// Each entry packs one monster as X = monster ID and Y = that monster's rarity, looked up
        /// when the monster is added.
        /// </summary>
        internal static List<Vector2> MonsterList_MonsterID_withRarity;
        #endregion

        /// <summary>
        /// Weighted sum of every tally, rebuilt by SetEnhancementValue. The reset method does not
        /// clear it, so it keeps its last value until the next recalculation.
        /// </summary>
        internal static 
            int CurrentEnhancementsCalueValue;




        static public void ResetEnhancmentIngriedients()
        {
            CommonItems = 0;
            NormalItems = 0;
            RareItems = 0;
            UltraRareItems = 0;
            NomalDiceShards = 0;
            RareDiceShards = 0;
            UltraRareDiceShards = 0;
            ElementalDiceShards = 0;
            UncutDice = 0;
            Coins = 0;
            // A fresh empty list replaces any previous one, so monsters gathered earlier are
            // dropped.
            MonsterList_MonsterID_withRarity = new List<Vector2>();
        }

        public static void AddMonster(int MonsterID)
        {
            // Rarity is read from MonsterData when the monster is added and stored as a float in
            // Y. SetEnhancementValue truncates it back to an int.
            Vector2 NewMonster = new Vector2(MonsterID, MonsterData.monstersdataobjects[MonsterID].Rarity);

            MonsterList_MonsterID_withRarity.Add(NewMonster);

            

            SetEnhancementValue();
        }

        public static void AddDiceShard(DiceShardType diceshardType)
        {
            if (diceshardType == DiceShardType.normal)
            {
                NomalDiceShards++;
            }
            else if (diceshardType == DiceShardType.rare)
            {
                RareDiceShards++;
            }
            else if (diceshardType == DiceShardType.Ultra_Rare)
            {
                UltraRareDiceShards++;
            }
            else if (diceshardType == DiceShardType.Forest ||
                diceshardType == DiceShardType.Health ||
                diceshardType == DiceShardType.fire ||
                diceshardType == DiceShardType.water)
            {
                ElementalDiceShards++;
            }


            SetEnhancementValue();
        }

        public static void AddCoins(int CoinCount)
        {
            Coins += CoinCount;


            SetEnhancementValue();
        }



        public static void AddItem(int ItemID)
        {
            // Each item counts in one band: rarity 1 or less Common, 2 to 3 Normal, 4 to 5 Rare,
            // 6 or more UltraRare.
            if(ItemArray.itemsArray[ItemID].Rarity <= 1)
            {
                CommonItems += 1;
            }
            else if (ItemArray.itemsArray[ItemID].Rarity < 4)
            {
                NormalItems += 1;
            }
            else if (ItemArray.itemsArray[ItemID].Rarity < 6)
            {
                RareItems += 1;
            }
            else if (ItemArray.itemsArray[ItemID].Rarity > 5)
            {
                UltraRareItems += 1;
            }

            SetEnhancementValue();


        }

        public static void AddUncutDice(int NumberOfUncutDice)
        {
            // The total is not recomputed here. Uncut dice only enter
            // CurrentEnhancementsCalueValue at the next Add call that runs SetEnhancementValue.
            UncutDice += NumberOfUncutDice;

        }


        static void SetEnhancementValue()
        {
            int _CommonItems = 10;
            int _NormalItems = 25;
            int _RareItems = 100;
            int _UltraRareItems = 500;
            int _NormalDiceShards = 150;
            int _RareDiceShards = 400;
            int _UltraRareDiceShards = 800;
            int _ElementalDiceShards = 450;
            int _UncutDice = 2000;
            int _Coins = 1;
            int _Monsters = 150;
            int _MonsterTimes = 150;
            // The total is rebuilt from zero on every call, so repeated calls never double-count.
            // Example: 2 common items, 1 rare shard and 30 coins give 2*10 + 400 + 30 = 450.
            CurrentEnhancementsCalueValue = 0;

            CurrentEnhancementsCalueValue += CommonItems * _CommonItems;
            CurrentEnhancementsCalueValue += NormalItems * _NormalItems;
            CurrentEnhancementsCalueValue += RareItems * _RareItems;
            CurrentEnhancementsCalueValue += UltraRareItems * _UltraRareItems;
            CurrentEnhancementsCalueValue += NomalDiceShards * _NormalDiceShards;
            CurrentEnhancementsCalueValue += RareDiceShards * _RareDiceShards;
            CurrentEnhancementsCalueValue += UltraRareDiceShards * _UltraRareDiceShards;
            CurrentEnhancementsCalueValue += ElementalDiceShards * _ElementalDiceShards;
            CurrentEnhancementsCalueValue += UncutDice * _UncutDice;
            CurrentEnhancementsCalueValue += Coins * _Coins;


            foreach (Vector2 Monster in MonsterList_MonsterID_withRarity)
            {
                //CalculatdMonsterBoost
                CurrentEnhancementsCalueValue += _Monsters + ((int)Monster.Y * 2 )* _MonsterTimes;
            }

        }
    }
}
