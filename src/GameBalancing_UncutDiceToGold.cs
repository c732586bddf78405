namespace PrilaTro
{
    /// <summary>
    /// What uncut dice buy and what they cost. Coins from uncut dice: the more dice traded at once,
    /// the more coins each. Uncut dice packs: the store ids carry the dice count up front
    /// ("15-uncutdice-t05_hard" is the 15 dice pack), and the price comes from the store observer
    /// under the game's own product id. The two monster bargains bundle dice, coins, phoenix
    /// ups and ultra rare shards.
    /// </summary>
    static class GameBalancing_UncutDiceToGold
    {
        internal const int UnctDiceToCoins_DiceCountLvl1 = 1;
        internal const int UnctDiceToCoins_DiceCountLvl2 = 5;
        internal const int UnctDiceToCoins_DiceCountLvl3 = 10;
        internal const int UnctDiceToCoins_DiceCountLvl4 = 25;
        internal const int UnctDiceToCoins_DiceCountLvl5 = 50;
        internal const int UncutTransaltesToThisMuchGold_Lvl1 = 100;
        internal const int UncutTransaltesToThisMuchGold_Lvl2 = 550;
        internal const int UncutTransaltesToThisMuchGold_Lvl3 = 1200;
        internal const int UncutTransaltesToThisMuchGold_Lvl4 = 3250;
        internal const int UncutTransaltesToThisMuchGold_Lvl5 = 7000;

        internal const int UnctDiceIAPLvl1 = 5;
        internal const int UnctDiceIAPLvl2 = 15;
        internal const int UnctDiceIAPLvl3 = 35;
        internal const int UnctDiceIAPLvl4 = 75;
        internal const int UnctDiceIAPLvl5 = 200;
        internal const int UnctDiceIAPLvl6 = 500;

        internal const int MonsterBargain01_UncutDice = 20;
        internal const int MonsterBargain01_coins = 2000;
        internal const int MonsterBargain01_PhoenixUps = 3;
        internal const int MonsterBargain01_Ultra = 2;
        internal const int MonsterBargain02_UncutDice = 40;
        internal const int MonsterBargain02_coins = 5000;
        internal const int MonsterBargain02_PhoenixUps = 5;
        internal const int MonsterBargain02_Ultra = 4;
        internal const int MonsterBargain02_buildingMeterials = 10;

        internal static int GetUncutDiceCostForThisButton(TableEntryType entry)
        {
            switch (entry)
            {
                case TableEntryType.Gold_FromUncutDice_Lvl2: return UnctDiceToCoins_DiceCountLvl2;
                case TableEntryType.Gold_FromUncutDice_Lvl3: return UnctDiceToCoins_DiceCountLvl3;
                case TableEntryType.Gold_FromUncutDice_Lvl4: return UnctDiceToCoins_DiceCountLvl4;
                case TableEntryType.Gold_FromUncutDice_Lvl5: return UnctDiceToCoins_DiceCountLvl5;
                default: return UnctDiceToCoins_DiceCountLvl1;
            }
        }

        internal static int GetGoldReturnForThisButton(TableEntryType entry)
        {
            switch (entry)
            {
                case TableEntryType.Gold_FromUncutDice_Lvl2: return UncutTransaltesToThisMuchGold_Lvl2;
                case TableEntryType.Gold_FromUncutDice_Lvl3: return UncutTransaltesToThisMuchGold_Lvl3;
                case TableEntryType.Gold_FromUncutDice_Lvl4: return UncutTransaltesToThisMuchGold_Lvl4;
                case TableEntryType.Gold_FromUncutDice_Lvl5: return UncutTransaltesToThisMuchGold_Lvl5;
                default: return UncutTransaltesToThisMuchGold_Lvl1;
            }
        }

        internal static int GetUncutDiceCountForThisIAP(TableEntryType entry)
        {
            switch (entry)
            {
                case TableEntryType.UncutDice_Pack_Lvl2: return UnctDiceIAPLvl2;
                case TableEntryType.UncutDice_Pack_Lvl3: return UnctDiceIAPLvl3;
                case TableEntryType.UncutDice_Pack_Lvl4: return UnctDiceIAPLvl4;
                case TableEntryType.UncutDice_Pack_Lvl5: return UnctDiceIAPLvl5;
                case TableEntryType.UncutDice_Pack_Lvl6: return UnctDiceIAPLvl6;
                default: return UnctDiceIAPLvl1;
            }
        }

        /// <summary>
        /// The game's product id for a store id, or null for an id it does not sell.
        /// </summary>
        internal static string GetProductIdentifier(string StoreID)
        {
            switch (StoreID)
            {
                case "5-uncutdice-t02_hard": return Game1.IdentifierUncutDice_Pack_Lvl1;
                case "15-uncutdice-t05_hard": return Game1.IdentifierUncutDice_Pack_Lvl2;
                case "35-uncutdice-t10_hard": return Game1.IdentifierUncutDice_Pack_Lvl3;
                case "75-uncutdice-t20_hard": return Game1.IdentifierUncutDice_Pack_Lvl4;
                case "200-uncutdice-t50_hard": return Game1.IdentifierUncutDice_Pack_Lvl5;
                case "500-uncutdice-t60_hard": return Game1.IdentifierUncutDice_Pack_Lvl6;
                case "bargain-t05_nbp": return Game1.IdentifierMonsterBargain_01;
                case "bargain-t07_nbp2": return Game1.IdentifierMonsterBargain_02;
                default: return null;
            }
        }

        /// <summary>
        /// The price to show for a store id, with its currency, e.g. "50 KREDS"; empty when the
        /// store does not sell it.
        /// </summary>
        internal static string GetCostForThisIAP(string StoreID, Game1.InAppRetrieveObserver observer)
        {
            string product = GetProductIdentifier(StoreID);
            if (product == null || observer == null || !Game1.g_kredsLookup.ContainsKey(product))
            {
                return string.Empty;
            }
            return observer.GetProductPrice(product) + observer.GetProductCurrencySymbol(product);
        }
    }
}
