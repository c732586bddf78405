/*
 * Kinds of dice shard; Count, placed last, equals the seven kinds before it.
 */
namespace PrilaTro
{
    public enum DiceShardType
    {
        normal,
        rare,
        Ultra_Rare,
        fire,
        water,
        Forest,
        Health,
        Count
    }
}
