using System;

namespace PrilaTro
{
    /// <summary>
    /// Tunables and rolls for treasure rooms, the crate-smashing offer and the monsterpedia's
    /// buy-a-monster button.
    /// </summary>
    static class GameBalancing
    {
        /// <summary>Chance, in percent, that a treasure chest rolls one rarity above the room's.</summary>
        internal static int PercentChanceOfRareCrate = 25;
        /// <summary>Most dice shards one smash can give.</summary>
        internal static int totalPossibleNumberOfShardsObtainedFromSmashing = 20;
        /// <summary>Coins the first crate smash costs; each later smash costs this much more.</summary>
        internal static int CrateSmashBaseCostInCoins = 100;
        /// <summary>Uncut dice the last smash (three crates left) costs.</summary>
        internal static int CrateSmashFinalCostInUncutDice = 1;

        /// <summary>
        /// One content per chest. A chest is the room's rarity, or one above it
        /// (PercentChanceOfRareCrate); half the chests hold coins, 50 times (rarity + 1) times
        /// 1 to 3 with the upgrade tree's treasure bonus, the rest an item of that rarity or better.
        /// </summary>
        internal static TreasureContents[] SetTreasureChestContents(int NumberOfChests, int Rarity_0To4, Random Rnd)
        {
            TreasureContents[] contents = new TreasureContents[NumberOfChests];
            for (int i = 0; i < NumberOfChests; i++)
            {
                int Rarity = Math.Max(0, Math.Min(4, Rarity_0To4));
                if (Rnd.Next(0, 100) < PercentChanceOfRareCrate)
                {
                    Rarity = Math.Min(4, Rarity + 1);
                }

                if (Rnd.Next(0, 2) == 0)
                {
                    contents[i] = new TreasureContents(true, PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.GetTreasureContents(Game1.g_self, 50 * (Rarity + 1) * Rnd.Next(1, 4)), Rarity);
                }
                else
                {
                    RarityOfItemToFind find = RarityOfItemToFind.Any_NotModifiedByStamina;
                    if (Rarity >= 4) { find = RarityOfItemToFind.UltraRareOrBetter; }
                    else if (Rarity >= 2) { find = RarityOfItemToFind.VeryRareOrBetter; }
                    else if (Rarity >= 1) { find = RarityOfItemToFind.RareOrBetter; }
                    contents[i] = new TreasureContents(false, GameBalancing_RandomItems.GetRandomItem(find, 0, false), Rarity);
                }
            }
            return contents;
        }

        /// <summary>
        /// Crates can be smashed in every treasure room except the risky tower's.
        /// </summary>
        internal static bool IsDealNoDealEnabled()
        {
            return !Game1.RiskyTowerActive;
        }

        /// <summary>
        /// The price of smashing the worst crate: coins, rising by the base cost with each crate
        /// already smashed, until only three crates are left, when the last smash costs uncut
        /// dice. Returns the offer's text.
        /// </summary>
        internal static string GetTreasureChestSmashingStringandCost(int ChestsLeft, int TotalChests, out bool CostIsCoins, out int Cost)
        {
            int Smashed = TotalChests - ChestsLeft;
            CostIsCoins = ChestsLeft > 3;
            Cost = CostIsCoins ? CrateSmashBaseCostInCoins * (Smashed + 1) : CrateSmashFinalCostInUncutDice;
            return AllGameText.DealNoDeal_Worst + " " + Cost + (CostIsCoins ? " coins" : " uncut dice");
        }

        /// <summary>
        /// Picks a monster from the monsterpedia grid for the buy-a-monster offer: one the player
        /// has not captured yet where there is one. GridIndex gets its place in the grid, counted
        /// row by row.
        /// </summary>
        internal static int IAPForMonster(Player localplayer, Random Rnd, Monster[,] Monsters, out int GridIndex)
        {
            int Columns = Monsters.GetLength(1);
            int Count = Monsters.GetLength(0) * Columns;
            GridIndex = Rnd.Next(0, Count);
            for (int tries = 0; tries < Count; tries++)
            {
                int Index = (GridIndex + tries) % Count;
                Monster monster = Monsters[Index / Columns, Index % Columns];
                if (monster != null && localplayer.MonstersSeenOrCaptured[monster.TemplateCharacterArrayIndexID] <= 0)
                {
                    GridIndex = Index;
                    break;
                }
            }
            return Monsters[GridIndex / Columns, GridIndex % Columns].TemplateCharacterArrayIndexID;
        }
    }
}
