/*
 * Decides whether a defeated enemy yields loot, and what kind, by drawing one random number and
 * matching it against ascending bands. The draw range shrinks as the hero's stamina modifier rises
 * above 100. A static count of consecutive misses forces a 0–999 range once it passes a threshold.
 * A PVP upgrade-tree check may change two band limits first, and the filled LootObject comes back
 * through the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaTro
{
    class GameBalancing_LootDrop
    {
        /// <summary>
        /// Shared by every call; ResetLootList leaves it untouched, so a miss streak is kept until
        /// a drop succeeds.
        /// </summary>
        static int NumberOfLootDropsSkippedInA_Row = 0;

        static List<LootObject> LootObjectsCollectedThisBattle;
        internal static void ResetLootList()
        {
            LootObjectsCollectedThisBattle = new List<LootObject>();
            LootDropList.ResetLootDropResultsListForGame();
        }

        public static bool GenerateLootDrop(SmartObject KilledEnemy, Player localplayer, int SelectedLocalPlayerID, ref LootObject lootitem, Game1 Game1Instance)
        {
            bool lootdropisvalid = false;

            int playersstamina = -KilledEnemy.battledata.Health;

            int monsterrarity = 0;
            if (KilledEnemy is Monster)
            {
                monsterrarity = MonsterData.monstersdataobjects[KilledEnemy.TemplateCharacterArrayIndexID].Rarity;

            }
            else
            {
                monsterrarity = 1;
            }
            //GET RANDOM NUMBER

            float playerHeroChanceMultiplierBasedOnStamina = localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod;
            // Modifiers below 100 are raised to 100, so the factor 100/modifier is at most 1. A
            // modifier of 200 halves the range: if ChanceOfMidBattleLootDrop were 1000, the draw
            // would span 0–499, making the low bands likelier and 800 unreachable.
            playerHeroChanceMultiplierBasedOnStamina = Math.Max(100,playerHeroChanceMultiplierBasedOnStamina);
            playerHeroChanceMultiplierBasedOnStamina = 100 / playerHeroChanceMultiplierBasedOnStamina;
            int ChanceForALootDrop = (int)(GameBalanceStats.ChanceOfMidBattleLootDrop * playerHeroChanceMultiplierBasedOnStamina);

            // Uses strictly greater than, so the range is forced only once the streak exceeds
            // LootDropForcedDropValue; the draw then falls in 0–999, where any value below 800
            // produces loot.
            if (NumberOfLootDropsSkippedInA_Row > GameBalanceStats.LootDropForcedDropValue)
            {
                ChanceForALootDrop = 1000;
            }


            // Random.Next excludes its upper bound; a range of 0 makes it return 0, which lands in
            // the first band.
            int lootdropnumber = Game1.Rnd.Next(0, ChanceForALootDrop);

            lootitem = new LootObject();


            int multiplelootDrop_ConsumableDropChanceMax = 2;
            int multiLootDrop_UncutDiceCountMax = 10;
            int multiLootDropDiceShard_CountMax = 400;

            // Must run before the comparisons below, since it may rewrite the uncut-dice and shard
            // band limits through ref.
            PrilaTro.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckDrop(localplayer, Game1Instance, ref multiLootDrop_UncutDiceCountMax, ref multiLootDropDiceShard_CountMax);


            if (lootdropnumber <= multiplelootDrop_ConsumableDropChanceMax)
            {

                lootitem.SetUpLootItem(LootType.UncutDice, -1, DiceShardType.Count, Game1.Rnd.Next(GameBalanceStats.MultiLootDropUncutDiceShardsMin, GameBalanceStats.MultiLootDropUncutDiceShardsMax));
                lootdropisvalid = true;

            }
            else if (lootdropnumber <= multiLootDrop_UncutDiceCountMax)
            {

                lootitem.SetUpLootItem(LootType.UncutDice, -1, DiceShardType.Count, 1);

                lootdropisvalid = true;

            }
            else if (lootdropnumber <= multiLootDropDiceShard_CountMax)
            {
                lootitem.SetUpLootItem(LootType.DiceShard, -1, GameBalancing_DiceShardDrop.GetRandomDiceShard(true, localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod));
                lootdropisvalid = true;

            }
            else if (lootdropnumber < 800)
            {
                lootitem.SetUpLootItem(LootType.Item, GameBalancing_RandomItems.GetRandomItem(RarityOfItemToFind.Any_StaminaModified, localplayer.heroes[SelectedLocalPlayerID].StaminaMultiplerForTextDIsplayAndChanceMod, true, false));
                lootdropisvalid = true;
            }
            else if (lootdropnumber >= 800)
            {
                // Draws from 800 to 999 assign nothing, so they count as a miss.
                if (lootdropnumber < 1000)
                {

                }
                else if (lootdropnumber < 1100 && Architect_BuildingAvailable.CanSpawnBuildingMaterials())
                {
                    lootitem.SetUpLootItem(LootType.BuildingMaterials, -1, DiceShardType.Count);
                    lootdropisvalid = true;

                }
            }

            if (!lootdropisvalid)
            {
                NumberOfLootDropsSkippedInA_Row++;
            }
            else
            {
                NumberOfLootDropsSkippedInA_Row = 0;
            }


            return lootdropisvalid;

        }



    }
}
