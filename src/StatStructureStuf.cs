/*
 * Two plain data holders with public fields: a dice shard type paired with a count, and an array
 * of shard types.
 */
namespace PrilaTro
{
    class DiceShardAndCount
    {
        public DiceShardType diceshardtype;
        public int Number;
    }

    class DicePrectionHolder
    {
        public DiceShardType[] shardsforsmash;
    }
}
