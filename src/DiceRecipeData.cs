using System;

namespace PrilaTro
{
    /// <summary>
    /// The shards it takes to build a die. A die of strength P (1 to 6, one more for a die that
    /// hits every enemy) needs 2 + P shards of its own kind (health, its element, or normal),
    /// plus P - 2 rare shards from strength 3 and P - 4 ultra rare shards from strength 5.
    /// Multiplier dice need one more rare shard.
    /// </summary>
    static class DiceRecipeData
    {
        internal static DiceRecipe_InventoryCount GetDiceRecipe(DiceType dicetype, Element_Or_AttackType element)
        {
            DiceType die = DiceDescriptions.GetDiceTypeFromBasicTypeAndElement(dicetype, element);
            int power = DiceDescriptions.GetDicePower(die);
            if (DiceDescriptions.IsMultiDice(die))
            {
                power = Math.Min(6, power + 1);
            }

            DiceRecipe_InventoryCount recipe = new DiceRecipe_InventoryCount();
            int main = 2 + power;
            if (Dice.IsThisAHealthDice(die))
            {
                recipe.HealthShardCount = main;
            }
            else if (Dice.IsThisAFireDice(die))
            {
                recipe.FireShardCount = main;
            }
            else if (Dice.IsThisAForestDice(die))
            {
                recipe.ForestShardCount = main;
            }
            else if (Dice.IsThisAWaterDice(die))
            {
                recipe.WaterShardCount = main;
            }
            else
            {
                recipe.NormalShardCount = main;
            }
            recipe.RareShardCount = Math.Max(0, power - 2);
            recipe.VeryRareShardCount = Math.Max(0, power - 4);
            if (Dice.IsThisAMultiplierDice(die))
            {
                recipe.RareShardCount++;
            }
            return recipe;
        }
    }
}
