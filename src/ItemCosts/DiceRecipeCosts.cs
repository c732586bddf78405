/*
 * Works out a dice recipe's price in gold from a base cost and the dice's backup slot ID.
 * GetDiceRecipeCostinGold asks GetBaseCostForDiceType for the base and then scales it by the slot.
 * The base lookup starts Cost at 100, and no case in its switch changes it, so every dice type
 * currently gets the same base. Tuning one type means assigning Cost inside that type's case.
 */
namespace PrilaTro.ItemCosts
{
    internal static class DiceRecipeCosts
    {
        /// <summary>
        /// Returns Cost, which starts at 100. Types that are not listed go to the default case and
        /// also get 100.
        /// </summary>
        private static int GetBaseCostForDiceType(DiceType dicetype)
        {
            int Cost = 100;
            switch (dicetype)
            {
                case DiceType.Attack:
                    break;
                case DiceType.Attack_GreaterThanOne:
                    break;
                case DiceType.Attack_GreaterThanThree:
                    break;
                case DiceType.Attack_GreaterThanTwo:
                    break;
                case DiceType.Attack_Multiplier_GreaterThanOne:
                    break;
                case DiceType.Attack_Multiplier_GreaterThanTwo:
                    break;
                case DiceType.Attack_Multiplier_GreaterThanThree:
                    break;
                case DiceType.Attack_Multiplier1_2:
                    break;
                case DiceType.Attack_Multiplier1_3:
                    break;
                case DiceType.Attack_Multiplier1_4:
                    break;
                case DiceType.Attack_Multiplier1_5:
                    break;
                case DiceType.Attack_Multiplier1_6:
                    break;
                case DiceType.AttackDiceTimestwo:
                    break;
                case DiceType.AttackDiceTimesThree:
                    break;
                case DiceType.AttackDiceTimesFour:
                    break;
                case DiceType.AttackDiceTimesFive:
                    break;
                case DiceType.AttackDiceTimesSix:
                    break;
                case DiceType.BlockStun_Roll_1:
                    break;
                case DiceType.BlockStun_Roll_2:
                    break;
                case DiceType.BlockStun_Roll_3:
                    break;
                case DiceType.BlockStun_Roll_4:
                    break;
                case DiceType.BlockStun_Roll_5:
                    break;
                case DiceType.BlockStun_Roll_6:
                    break;
                case DiceType.BlockStun_Roll_10:
                    break;
                case DiceType.DefenceDice:
                    break;
                case DiceType.DigitDiceA:
                    break;
                case DiceType.DigitDiceB:
                    break;
                case DiceType.Health:
                    break;
                case DiceType.Health_GreaterThanOne:
                    break;
                case DiceType.Health_GreaterThanTwo:
                    break;
                case DiceType.HealthMult_GreaterThanOne:
                    break;
                case DiceType.HealthMult_GreaterThanTwo:
                    break;
                case DiceType.HealthMult_GreaterThanThree:
                    break;
                case DiceType.HealthMult1_2:
                    break;
                case DiceType.HealthMult1_3:
                    break;
                case DiceType.HealthMult1_4:
                    break;
                case DiceType.HealthMult1_5:
                    break;
                case DiceType.HealthMult1_6:
                    break;
                case DiceType.PoisonDice:
                    break;
                case DiceType.PoisonDiceTimesTwo:
                    break;
                case DiceType.PoisonDiceTimesThree:
                    break;
                case DiceType.PoisonDiceTimesFour:
                    break;
                case DiceType.PoisonDiceTimesFive:
                    break;
                case DiceType.PoisonDieceTimesSix:
                    break;
                default:
                    break;
            }
            return Cost;
        }

        /// <summary>
        /// The price is 100 plus base times slot. With the base of 100, slot 0 costs 100, slot 1
        /// costs 200 and slot 3 costs 400. A negative slot ID lowers the price below 100, so slot
        /// -2 gives -100.
        /// </summary>
        internal static int  GetDiceRecipeCostinGold(int BackUpSlotIDForThisDice, DiceType dicetype)
        {
            int cost = -1;
            //get the base cost
            cost=GetBaseCostForDiceType(dicetype);
            // The sum is done in float and then cast back, so a fractional result would be
            // truncated toward zero. With whole-number bases the product is exact for ordinary
            // slot values.
            float SlotBasedPart = 100.0f + ((float) cost * (float) BackUpSlotIDForThisDice);
            cost = (int)SlotBasedPart;
            return cost;
        }

    }
}
