/*
 * Sets how rare an item to be found must be.
 */
namespace PrilaTro
{
    public enum RarityOfItemToFind
    {
        Any_NotModifiedByStamina,
        Any_StaminaModified,
        RareOrBetter,
        VeryRareOrBetter,
        UltraRareOrBetter
    }
}
