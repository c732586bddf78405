/*
 * Heading kinds for a table row; None means no heading.
 */
namespace PrilaTro
{
    public enum Table_NattleResults_HaedingType
    {
        None,
        MainHeading,
        PreviousREVENGE
    }
}
