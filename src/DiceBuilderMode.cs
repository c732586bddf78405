/*
 * What the dice builder is set to do with a die.
 */
namespace PrilaTro
{
    public enum DiceBuilderMode
    {
        Build,
        Enhance,
        Repair,
        Defrost
    }
}
