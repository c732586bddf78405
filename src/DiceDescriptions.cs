using System;

namespace PrilaTro
{
    /// <summary>
    /// Descriptions of the dice for the Diceopedia, the elemental form of a die, and a die's
    /// strength. The last two read the die's family and strength from its DiceType name:
    /// "Fire_AtDiceTimesThree" is a fire attack die whose roll counts three times,
    /// "Attack_GreaterThanTwo" always rolls above two, "Attack_Multiplier1_4" multiplies the other
    /// dice by 1 to 4, and a "Multi" die hits every enemy (or heals the whole party).
    /// </summary>
    static class DiceDescriptions
    {
        private static readonly string[] Numbers = { "One", "Two", "Three", "Four", "Five", "Six" };

        /// <summary>
        /// The fire, forest or water form of a plain attack die; any other die or element comes
        /// back unchanged.
        /// </summary>
        internal static DiceType GetDiceTypeFromBasicTypeAndElement(DiceType BasicType, Element_Or_AttackType element)
        {
            if (element != Element_Or_AttackType.Fire && element != Element_Or_AttackType.Forest && element != Element_Or_AttackType.Water)
            {
                return BasicType;
            }
            string name = BasicType.ToString();
            string el = element.ToString();
            string elemental = null;
            if (name.StartsWith("MultiAttack"))
            {
                elemental = "Multi" + el + "_Attack" + name.Substring("MultiAttack".Length);
            }
            else if (name.StartsWith("AttackDice"))
            {
                elemental = el + "_AtDice" + name.Substring("AttackDice".Length);
            }
            else if (name.StartsWith("Attack"))
            {
                elemental = el + "_At" + name.Substring("Attack".Length);
            }
            DiceType result;
            if (elemental != null && Enum.TryParse(elemental, out result))
            {
                return result;
            }
            return BasicType;
        }

        /// <summary>
        /// 1 for a plain die up to 6 for the strongest: the N of "TimesN", "GreaterThanN" (plus
        /// one) or "Multiplier1_N".
        /// </summary>
        internal static int GetDicePower(DiceType dicetype)
        {
            string name = dicetype.ToString();
            int power = 1;
            for (int i = 0; i < Numbers.Length; i++)
            {
                if (name.EndsWith("Times" + Numbers[i], StringComparison.OrdinalIgnoreCase) || name.EndsWith("Times_" + (i + 1)) || name.EndsWith("Times" + (i + 1)))
                {
                    power = i + 1;
                }
                if (name.EndsWith("GreaterThan" + Numbers[i]) || name.EndsWith("GreaterThan" + (i + 1)))
                {
                    power = Math.Min(6, i + 2);
                }
                if (name.EndsWith("1_" + (i + 1)))
                {
                    power = i + 1;
                }
            }
            return power;
        }

        internal static bool IsMultiDice(DiceType dicetype)
        {
            return dicetype.ToString().StartsWith("Multi");
        }

        /// <summary>
        /// The Diceopedia text of a die in its elemental form, as the dice's own table gives it.
        /// </summary>
        internal static string GetDiceDescription(DiceType dicetype, Element_Or_AttackType element)
        {
            string description;
            Dice.GetDiceTypeToSTring(GetDiceTypeFromBasicTypeAndElement(dicetype, element), out description);
            return description;
        }
    }
}
