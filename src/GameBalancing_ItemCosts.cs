/*
 * Holds shop prices and upgrade parameters as mutable static fields, plus two methods that turn a
 * player's stored upgrade level into the price of the next level. Both methods read static Player
 * upgrade counters directly, so their result follows any change to those counters.
 */
namespace PrilaTro
{
    class GameBalancing_ItemCosts
    {
        /*
         * Item Cost Changes
         */
        internal static int ItemCost_XPBoost_Light = 150;
        internal static int ItemCost_XPBoost_Medium = 400;
        internal static int ItemCost_XPBoost_HIGH = 900;

        internal static int ItemCost_XPProtectorForMonsters = 150;
        internal static int ItemCost_XPFocus = 250;

        internal static int ItemCosts_MonsterCatcher = 250;
        internal static int ItemCosts_PheonixUp = 500;

        internal static int ItemCosts_BuildingMaterials = 500;

        internal static int PVP_ShuffleCostInUncutDice = 2;



        //# phoenix
        internal static int ItemCosts_PheonixUp_UpgardeBase = 500;
        internal static float ItemCosts_PheonixUp_BaseCostMultiplier = 2;
        internal static int PhoenixUp_StartingHealthPerItemLevel = 25;

        internal static int ItemCosts_MonsterCatcher_upgradeBaseCost = 1000;
        internal static float ItemCosts_MonsterCatcher_BaseCostMultiplier = 2;
        internal static int PhoenixUp_MonsterCatcher_OverRollPointsPerLevel = 25;


        internal static int CostToResetStaminaPerHero = 1;
        internal static int CostToResetMultiPlayerStaminaPerHero = 1;

        /// <summary>
        /// Level 1 or below costs the flat base of 500. Above that the cost is base × multiplier ×
        /// (level − 1); for example, level 3 gives 500 × 2 × 2 = 2000.
        /// </summary>
        internal static int GetCostOfNextLevelOfPhoenixUp()
        {
            int ReturnInt = ItemCosts_PheonixUp_UpgardeBase; ;
            if (Player.ShopItems_PheonixUp_UpgradeLevelLevel > 1)
            {
                // The product is computed as a float and then truncated to int; level 2 gives 500
                // × 2 × 1 = 1000, double the flat price used at level 1 or below.
                ReturnInt = (int)((ItemCosts_PheonixUp_UpgardeBase) *(  ItemCosts_PheonixUp_BaseCostMultiplier  * ((int)Player.ShopItems_PheonixUp_UpgradeLevelLevel - 1)));
            }
            
          

            return ReturnInt;
        }

        /// <summary>
        /// Starts from the base of 1000 and, for a level L above 0, adds 1000 × i for i = 0..L,
        /// giving 1000 × (1 + L(L+1)/2); level 2 costs 1000 + 0 + 1000 + 2000 = 4000, and level 0
        /// or below costs 1000.
        /// </summary>
        internal static int GetCostOfNextMonsterCatcherLevel()
        {
            int ReturnInt = ItemCosts_MonsterCatcher_upgradeBaseCost;
            if (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel > 0)
            {
                for (int i = 0; i < Player.ShopItems_MonsterCatcher_UpgradeLevelLevel +1; i++)
                {
                    ReturnInt += (i * ItemCosts_MonsterCatcher_upgradeBaseCost);
                }
            }

            return ReturnInt;
        }
    }
}
