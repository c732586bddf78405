/*
 * Both fields are set by static initialisers when the class is first used, so unlike the hero
 * table no set-up call is needed. Every entry is an ItemData built from a name, a description, a
 * third string, its icon rectangle, a special effect, a run of modifier values, an element and two
 * closing integers. Each of the twelve kinds appears once per tier in the same order, so tier t (0
 * to 3) and kind k (0 to 11) give ID 1 + 12t + k; Grand Healing Herb, tier 2 and kind 10, is ID
 * 35. The empty entry's icon is the same rectangle as BaseItemRectangle.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// The item table, indexed by item ID. ID 0 is the empty slot every character starts with.
    /// Each of the twelve kinds of item comes in four tiers, each better and rarer than the last:
    /// IDs 1-12 (rarity 1), 13-24 (rarity 2), 25-36 (rarity 3) and 37-48 (rarity 5). ID 49, the
    /// last the cinema's item preview (DNALoot) picks, is a keepsake with no effect. Modifiers
    /// are whole percentage points, so 10 is ten percent.
    /// </summary>
    static class ItemArray
    {
        /// <summary>
        /// Size and place of an item icon on the HUD sheet.
        /// </summary>
        internal static Rectangle BaseItemRectangle = new Rectangle(0, 700, 16, 16);

        /// <summary>
        /// Icons are 16 by 16 cells on a 17-pixel grid, sixteen to a row from y 700, so ID n sits
        /// at x 17 times (n mod 16) and y 700 plus 17 times (n div 16); ID 49 gives 1 and 3, so
        /// (17, 751). Every entry has SpecialItemEffect.None, a Neutral element and a zero in the
        /// value after the effect, and each of IDs 1 to 48 sets exactly one of the twelve modifiers
        /// after it, to 5, 10, 20 or 35 by tier. The closing pair runs 1 and 1, 2 and 5, 3 and 12,
        /// then 5 and 25 across the tiers.
        /// </summary>
        internal static ItemData[] itemsArray = new ItemData[]
        {
            new ItemData(string.Empty, string.Empty, string.Empty, new Rectangle(0, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 0, 0),
            new ItemData("Wooden Sword", "A plain blade. Attack up.", string.Empty, new Rectangle(17, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Ember Charm", "Warm to the touch. Fire attack up.", string.Empty, new Rectangle(34, 700, 16, 16), SpecialItemEffect.None, 0f,
                5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Leaf Amulet", "Smells of moss. Forest attack up.", string.Empty, new Rectangle(51, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Tide Ring", "Always damp. Water attack up.", string.Empty, new Rectangle(68, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Leather Shield", "Stops a few knocks. Defence up.", string.Empty, new Rectangle(85, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 5f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Ash Cloak", "Shrugs off flames. Fire defence up.", string.Empty, new Rectangle(102, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 5f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Bark Vest", "Tough as a tree. Forest defence up.", string.Empty, new Rectangle(119, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 5f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Shell Guard", "Sheds the spray. Water defence up.", string.Empty, new Rectangle(136, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 5f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Venom Fang", "Drips poison. Poison attack up.", string.Empty, new Rectangle(153, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 5f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Antidote Flask", "Keeps poison out. Poison defence up.", string.Empty, new Rectangle(170, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 5f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Healing Herb", "Mends small wounds. Healing up.", string.Empty, new Rectangle(187, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 5f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Vital Stone", "Hard to wear down. Health defence up.", string.Empty, new Rectangle(204, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 5f, 0, Element_Or_AttackType.Neutral, 1, 1),
            new ItemData("Fine Wooden Sword", "A plain blade. Attack up.", string.Empty, new Rectangle(221, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 10f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Ember Charm", "Warm to the touch. Fire attack up.", string.Empty, new Rectangle(238, 700, 16, 16), SpecialItemEffect.None, 0f,
                10f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Leaf Amulet", "Smells of moss. Forest attack up.", string.Empty, new Rectangle(255, 700, 16, 16), SpecialItemEffect.None, 0f,
                0f, 10f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Tide Ring", "Always damp. Water attack up.", string.Empty, new Rectangle(0, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 10f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Leather Shield", "Stops a few knocks. Defence up.", string.Empty, new Rectangle(17, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 10f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Ash Cloak", "Shrugs off flames. Fire defence up.", string.Empty, new Rectangle(34, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 10f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Bark Vest", "Tough as a tree. Forest defence up.", string.Empty, new Rectangle(51, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 10f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Shell Guard", "Sheds the spray. Water defence up.", string.Empty, new Rectangle(68, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 10f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Venom Fang", "Drips poison. Poison attack up.", string.Empty, new Rectangle(85, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 10f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Antidote Flask", "Keeps poison out. Poison defence up.", string.Empty, new Rectangle(102, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 10f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Healing Herb", "Mends small wounds. Healing up.", string.Empty, new Rectangle(119, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 10f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Fine Vital Stone", "Hard to wear down. Health defence up.", string.Empty, new Rectangle(136, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 10f, 0, Element_Or_AttackType.Neutral, 2, 5),
            new ItemData("Grand Wooden Sword", "A plain blade. Attack up.", string.Empty, new Rectangle(153, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 20f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Ember Charm", "Warm to the touch. Fire attack up.", string.Empty, new Rectangle(170, 717, 16, 16), SpecialItemEffect.None, 0f,
                20f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Leaf Amulet", "Smells of moss. Forest attack up.", string.Empty, new Rectangle(187, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 20f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Tide Ring", "Always damp. Water attack up.", string.Empty, new Rectangle(204, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 20f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Leather Shield", "Stops a few knocks. Defence up.", string.Empty, new Rectangle(221, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 20f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Ash Cloak", "Shrugs off flames. Fire defence up.", string.Empty, new Rectangle(238, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 20f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Bark Vest", "Tough as a tree. Forest defence up.", string.Empty, new Rectangle(255, 717, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 20f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Shell Guard", "Sheds the spray. Water defence up.", string.Empty, new Rectangle(0, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 20f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Venom Fang", "Drips poison. Poison attack up.", string.Empty, new Rectangle(17, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 20f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Antidote Flask", "Keeps poison out. Poison defence up.", string.Empty, new Rectangle(34, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 20f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Healing Herb", "Mends small wounds. Healing up.", string.Empty, new Rectangle(51, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 20f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Grand Vital Stone", "Hard to wear down. Health defence up.", string.Empty, new Rectangle(68, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 20f, 0, Element_Or_AttackType.Neutral, 3, 12),
            new ItemData("Mythic Wooden Sword", "A plain blade. Attack up.", string.Empty, new Rectangle(85, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 35f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Ember Charm", "Warm to the touch. Fire attack up.", string.Empty, new Rectangle(102, 734, 16, 16), SpecialItemEffect.None, 0f,
                35f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Leaf Amulet", "Smells of moss. Forest attack up.", string.Empty, new Rectangle(119, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 35f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Tide Ring", "Always damp. Water attack up.", string.Empty, new Rectangle(136, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 35f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Leather Shield", "Stops a few knocks. Defence up.", string.Empty, new Rectangle(153, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 35f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Ash Cloak", "Shrugs off flames. Fire defence up.", string.Empty, new Rectangle(170, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 35f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Bark Vest", "Tough as a tree. Forest defence up.", string.Empty, new Rectangle(187, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 35f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Shell Guard", "Sheds the spray. Water defence up.", string.Empty, new Rectangle(204, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 35f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Venom Fang", "Drips poison. Poison attack up.", string.Empty, new Rectangle(221, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 35f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Antidote Flask", "Keeps poison out. Poison defence up.", string.Empty, new Rectangle(238, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 35f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Healing Herb", "Mends small wounds. Healing up.", string.Empty, new Rectangle(255, 734, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 35f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Mythic Vital Stone", "Hard to wear down. Health defence up.", string.Empty, new Rectangle(0, 751, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 35f, 0, Element_Or_AttackType.Neutral, 5, 25),
            new ItemData("Lucky Charm", "A keepsake. No effect.", string.Empty, new Rectangle(17, 751, 16, 16), SpecialItemEffect.None, 0f,
                0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, Element_Or_AttackType.Neutral, 5, 25)
        };
    }
}
