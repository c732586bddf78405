/*
 * Picks a random index into ItemArray.itemsArray by rejection sampling: it keeps drawing indices
 * until one passes a rarity test, then returns that index. The requested rarity class sets a
 * minimum rarity, and an optional flag replaces the test with an upper rarity bound.
 */
namespace PrilaTro
{
    class GameBalancing_RandomItems
    {
        public static int GetRandomItem(RarityOfItemToFind itemrarity, int CharacterStaminaMod, bool UseCharacterStamina, bool GetItemRarityOrLower = false, int UseThisRarityValue = -1)
        {
            int returnint = 0;

            // Minimum rarity is 1 for RareOrBetter, 2 for VeryRareOrBetter and 4 for
            // UltraRareOrBetter; both Any values, and any other value, leave it at 0.
            int DestroyRarity = 0;
            if (itemrarity == RarityOfItemToFind.Any_NotModifiedByStamina)
            {
            }
            else if (itemrarity == RarityOfItemToFind.Any_StaminaModified)
            {
            }
            else if (itemrarity == RarityOfItemToFind.RareOrBetter)
            {
                DestroyRarity = 1;
            }
            else if (itemrarity == RarityOfItemToFind.VeryRareOrBetter)
            {
                DestroyRarity = 2;
            }
            else if (itemrarity == RarityOfItemToFind.UltraRareOrBetter)
            {
                DestroyRarity = 4;
            }

            bool ValidItem = false;
            while (!ValidItem)
            {
                // Next's upper bound is exclusive and its lower bound is 1, so index 0 is never
                // returned.
                int RandomValue = Game1.Rnd.Next(1, ItemArray.itemsArray.Length);
                if (ItemArray.itemsArray[RandomValue].Rarity >= DestroyRarity)
                {
                    int AutoFailValue = 0;

                    if (DestroyRarity == 0)
                    {
                        // With no minimum, an item of rarity r passes only when Next(0, r) returns
                        // 0, one time in r, so rarity 4 is accepted a quarter as often as rarity
                        // 1; rarity 0 passes on every draw.
                        AutoFailValue = Game1.Rnd.Next(0, ItemArray.itemsArray[RandomValue].Rarity);
                    }
                    else if (DestroyRarity == 1)
                    {
                        // Together with the >= test above, the item must exceed the minimum, so
                        // RareOrBetter accepts rarity 2 and up but never exactly 1.
                        AutoFailValue = 1;
                        if (ItemArray.itemsArray[RandomValue].Rarity > 1)
                        {
                            AutoFailValue = 0;
                        }
                    }
                    else if (DestroyRarity == 2)
                    {
                        AutoFailValue = 1;
                        if (ItemArray.itemsArray[RandomValue].Rarity > 2)
                        {
                            AutoFailValue = 0;
                        }
                    }
                    else
                    {
                        AutoFailValue = 1;
                        if (ItemArray.itemsArray[RandomValue].Rarity > 4)
                        {
                            AutoFailValue = 0;
                        }
                    }
                    // This branch ignores AutoFailValue and accepts any rarity from the minimum up
                    // to UseThisRarityValue; the loop only ends once such an item is drawn.
                    if (GetItemRarityOrLower)
                    {
                        if (UseThisRarityValue < 0)
                        {
                            UseThisRarityValue = 0;
                        }
                        if (ItemArray.itemsArray[RandomValue].Rarity <= UseThisRarityValue)
                        {
                            returnint = RandomValue;
                            ValidItem = true;
                        }
                    }
                    else if (AutoFailValue == 0)
                    {
                        returnint = RandomValue;
                        ValidItem = true;
                    }

                }
            }

            return returnint;
        }



    }
}
