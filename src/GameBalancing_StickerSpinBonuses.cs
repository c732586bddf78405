/*
 * Draws one number from 0 to 499 and turns it into a reward. Whether the reward is uncut dice,
 * coins or a shop button is reported through out values, and the amount is the return value. Uncut
 * dice take 6 of 500 draws, PheonixUp 148, and coins the remaining 346.
 */
namespace PrilaTro
{
    class GameBalancing_StickerSpinBonuses
    {
        internal static int GetStickerBonus(out ShopButtonType btn, out bool IsUncutDice, out bool IsCoins)
        {
            btn = ShopButtonType.None;
            int ReturnInt = 1;
            IsUncutDice = false;
            IsCoins = false;
            // A draw of 0 gives 3 uncut dice, 1–2 give 2 and 3–5 give 1; 6–149 give one PheonixUp,
            // 150–151 two and 152–153 three; from 154 up the reward is 20 to 399 coins.
            int lootdropnumber = Game1.Rnd.Next(0, 500);
            if (lootdropnumber == 0)
            {
                IsUncutDice = true;
                ReturnInt = 3;
            }
            else if (lootdropnumber < 3)
            {
                IsUncutDice = true;
                ReturnInt = 2;
            }
            else if (lootdropnumber < 6)
            {
                IsUncutDice = true;
                ReturnInt = 1;
            }
            else if (lootdropnumber < 150)
            {
                btn = ShopButtonType.PheonixUp;
                ReturnInt = 1;
            }
            else if (lootdropnumber < 152)
            {
                btn = ShopButtonType.PheonixUp;
                ReturnInt = 2;
            }
            else if (lootdropnumber < 154)
            {
                btn = ShopButtonType.PheonixUp;
                ReturnInt = 3;
            }
            else if (lootdropnumber < 150)
            {
                IsCoins = true;
                ReturnInt = Game1.Rnd.Next(400, 1000);
            }
            else
            {
                IsCoins = true;
                ReturnInt = Game1.Rnd.Next(20, 400);
            }

            return ReturnInt;
        }
    }
}
