/*
 * Kinds of shop icon button, with ShopButtonStatus telling whether each icon's item can be bought
 * or is already equipped.
 */
namespace PrilaTro
{
    /// <summary>
    /// What a shop icon button sells.
    /// </summary>
    public enum ShopButtonType
    {
        None,
        MonsterCatcher,
        MonsterCatcherLocked,
        MonsterCatcherUpgrade,
        XPFocus,
        XPShield,
        XPBoostSmall,
        XPBoostMedium,
        XPBoostLarge,
        PheonixUp,
        PheonixUp_Upgrade,
        GoldFabricatorTimes3,
        BuildingMaterials,
        PVPUpgradeTree_T1_BetterRolls,
        PVPUpgradeTree_T2_Discounts,
        PVPUpgradeTree_T3_MonsterSlots
    }
}
