/*
 * Progress of a die from locked plans through built, smashed or frozen.
 */
namespace PrilaTro
{
    public enum DiceStatus
    {
        Locked,
        PlansAvailableTobuy,
        PlansAvailableToBuy_New,
        Unlocked_PlansPurchased,
        Unlocked_And_Built,
        Smashed,
        Frozen
    }
}
