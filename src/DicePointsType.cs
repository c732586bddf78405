/*
 * Kinds of points a die roll can give.
 */
namespace PrilaTro
{
    public enum DicePointsType
    {
        None,
        Plain,
        Attack,
        Heal,
        Poison,
        SingleMultiplier,
        Double,
        Triple,
        Quadruple
    }
}
