/*
 * Declares a static GetRewards method that takes the total number of risky dice rolled.
 */
namespace PrilaTro
{
    class GameBalancing_RiskyDice
    {
        internal static void GetRewards(int TotalRiskyDiceRolled)
        {
        }
    }
}
