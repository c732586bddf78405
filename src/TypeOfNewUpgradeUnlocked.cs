/*
 * Kinds of unlock; NeartoUnlockingOnly is the default value.
 */
namespace PrilaTro
{
    public enum TypeOfNewUpgradeUnlocked
    {
        NeartoUnlockingOnly,
        NewDicePlans,
        NewMonsterSlot,
        NewPlayDiceLevel
    }
}
