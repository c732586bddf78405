/*
 * Holds what the store's packs grant and what the uncut-dice exchange charges and pays. Lookup
 * methods map each store or exchange table entry to these amounts. Each lookup is a switch that
 * returns 0 for any entry type it does not list, so an unlisted entry grants nothing and costs
 * nothing. GetCostForThisIAP builds the price label from what the retrieve observer reports for
 * the product.
 */
namespace PrilaTro
{
    /// <summary>
    /// What the store's uncut-dice packs and bargain packs give, and the uncut-dice to coins
    /// exchange. Pack sizes follow the product identifiers (a "15-uncutdice" pack gives 15).
    /// </summary>
    static class GameBalancing_UncutDiceToGold
    {
        /// <summary>
        /// These are the uncut dice each pack level grants, returned by
        /// GetUncutDiceCountForThisIAP, so changing one of them changes what that pack adds.
        /// </summary>
        internal static int UnctDiceIAPLvl1 = 5;
        internal static int UnctDiceIAPLvl2 = 15;
        internal static int UnctDiceIAPLvl3 = 35;
        internal static int UnctDiceIAPLvl4 = 75;
        internal static int UnctDiceIAPLvl5 = 200;
        internal static int UnctDiceIAPLvl6 = 500;

        /// <summary>
        /// Of bargain pack 1's contents, only the uncut dice count is returned by
        /// GetUncutDiceCountForThisIAP.
        /// </summary>
        internal static int MonsterBargain01_UncutDice = 20;
        internal static int MonsterBargain01_coins = 2000;
        internal static int MonsterBargain01_PhoenixUps = 3;
        internal static int MonsterBargain01_Ultra = 1;

        internal static int MonsterBargain02_UncutDice = 30;
        internal static int MonsterBargain02_coins = 3000;
        internal static int MonsterBargain02_PhoenixUps = 5;
        internal static int MonsterBargain02_Ultra = 2;
        internal static int MonsterBargain02_buildingMeterials = 5;

        // Uncut dice spent for each exchange row, and the coins it returns; bigger rows give a
        // better rate.
        internal static int UnctDiceToCoins_DiceCountLvl1 = 1;
        internal static int UnctDiceToCoins_DiceCountLvl2 = 5;
        internal static int UnctDiceToCoins_DiceCountLvl3 = 10;
        internal static int UnctDiceToCoins_DiceCountLvl4 = 25;
        internal static int UnctDiceToCoins_DiceCountLvl5 = 50;

        /// <summary>
        /// These are the coins each exchange row pays, paired by level with the dice counts above.
        /// One die gives 100 coins, 5 dice give 550 (110 a die), 10 give 1200 (120), 25 give 3250
        /// (130) and 50 give 7000 (140).
        /// </summary>
        internal static int UncutTransaltesToThisMuchGold_Lvl1 = 100;
        internal static int UncutTransaltesToThisMuchGold_Lvl2 = 550;
        internal static int UncutTransaltesToThisMuchGold_Lvl3 = 1200;
        internal static int UncutTransaltesToThisMuchGold_Lvl4 = 3250;
        internal static int UncutTransaltesToThisMuchGold_Lvl5 = 7000;

        /// <summary>
        /// The store's price of a product, with its currency, e.g. "50 KREDS".
        /// </summary>
        internal static string GetCostForThisIAP(string ProductID, Game1.InAppRetrieveObserver retrieveObserver)
        {
            // Price and currency symbol are joined with no separator, so any space in the label
            // has to come from the observer's strings.
            return retrieveObserver.GetProductPrice(ProductID) + retrieveObserver.GetProductCurrencySymbol(ProductID);
        }

        internal static int GetUncutDiceCountForThisIAP(TableEntryType IAP_Type)
        {
            // Only the six pack levels and bargain pack 1 have cases here. Every other entry type
            // falls to default and grants 0 uncut dice.
            switch (IAP_Type)
            {
                case TableEntryType.UncutDice_Pack_Lvl1: return UnctDiceIAPLvl1;
                case TableEntryType.UncutDice_Pack_Lvl2: return UnctDiceIAPLvl2;
                case TableEntryType.UncutDice_Pack_Lvl3: return UnctDiceIAPLvl3;
                case TableEntryType.UncutDice_Pack_Lvl4: return UnctDiceIAPLvl4;
                case TableEntryType.UncutDice_Pack_Lvl5: return UnctDiceIAPLvl5;
                case TableEntryType.UncutDice_Pack_Lvl6: return UnctDiceIAPLvl6;
                case TableEntryType.MonsterBargainPack1: return MonsterBargain01_UncutDice;
                default: return 0;
            }
        }

        /// <summary>
        /// This method has the same case list as GetGoldReturnForThisButton. A new exchange row
        /// needs a case in both methods, or its cost or its payout reads as 0.
        /// </summary>
        internal static int GetUncutDiceCostForThisButton(TableEntryType ExchangeType)
        {
            switch (ExchangeType)
            {
                case TableEntryType.Gold_FromUncutDice_Lvl1: return UnctDiceToCoins_DiceCountLvl1;
                case TableEntryType.Gold_FromUncutDice_Lvl2: return UnctDiceToCoins_DiceCountLvl2;
                case TableEntryType.Gold_FromUncutDice_Lvl3: return UnctDiceToCoins_DiceCountLvl3;
                case TableEntryType.Gold_FromUncutDice_Lvl4: return UnctDiceToCoins_DiceCountLvl4;
                case TableEntryType.Gold_FromUncutDice_Lvl5: return UnctDiceToCoins_DiceCountLvl5;
                default: return 0;
            }
        }

        /// <summary>
        /// Keeps the case order of GetUncutDiceCostForThisButton, so for each row the dice spent
        /// and the coins paid come from the same level.
        /// </summary>
        internal static int GetGoldReturnForThisButton(TableEntryType ExchangeType)
        {
            switch (ExchangeType)
            {
                case TableEntryType.Gold_FromUncutDice_Lvl1: return UncutTransaltesToThisMuchGold_Lvl1;
                case TableEntryType.Gold_FromUncutDice_Lvl2: return UncutTransaltesToThisMuchGold_Lvl2;
                case TableEntryType.Gold_FromUncutDice_Lvl3: return UncutTransaltesToThisMuchGold_Lvl3;
                case TableEntryType.Gold_FromUncutDice_Lvl4: return UncutTransaltesToThisMuchGold_Lvl4;
                case TableEntryType.Gold_FromUncutDice_Lvl5: return UncutTransaltesToThisMuchGold_Lvl5;
                default: return 0;
            }
        }
    }
}
