/*
 * Returns a random XP value from 450 to 699, raised by 30% and truncated when the purchase tier
 * exceeds the monster's rarity; a roll of 600 becomes 780.
 */
namespace PrilaTro
{
    class GameBalancing_MonsterFromHunter
    {

        internal static int GetMonsterXP(int monsterrarity, int PurchaseTeir)
        {

            int ReturnInt = Game1.Rnd.Next(450, 700);
            if (PurchaseTeir > monsterrarity)
            {

                ReturnInt = (int)(ReturnInt * 1.3f);
            }

            return ReturnInt;
        }
    }
}
