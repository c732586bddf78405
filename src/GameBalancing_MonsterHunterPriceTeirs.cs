/*
 * Maps a price tier to an uncut-dice cost: tier 1 costs 10 and tier 2 costs 30; any other tier,
 * including 0, costs 5.
 */
namespace PrilaTro
{
    class GameBalancing_MonsterHunterPriceTeirs
    {
        internal static int GetUncutDiceCostFromMonsterHunterProiceTeir(int tier)
        {
            int ReturnInt = 5;
            if (tier == 1)
            {
                ReturnInt = 10;
            }
            else if (tier == 2)
            {
                ReturnInt = 30;
            }
            return ReturnInt;
        }
    }
}
