/*
 * Kinds of loot: coins, items, several dice kinds, DNA, PhoenixUp, building materials and two
 * gems.
 */
namespace PrilaTro
{
    public enum LootType
    {
        Coin,
        Item,
        IventoryItem,
        DiceShard,
        UncutDice,
        TrophyDice,
        BonusTrophyDice,
        DNA,
        PhoenixUp,
        BuildingMaterials,
        Green_Diamond_Gem,
        Purple_Tanzanyte_Gem
    }
}
