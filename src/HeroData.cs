/*
 * Builds the fixed data of every hero in one call, which must run before anything reads
 * herodataarray, since the field stays null until then. Each entry is a HeroDataObject whose
 * constructor works out the sprite's width, height, attack origin and weak point from the
 * rectangle given here. Callers find a hero's entry by its HeroType value, so the order of the
 * array is part of the data: the twelve entries run in enum order from Adventurer at 0 to Roboto
 * at 11. Calling the set-up again replaces the array with new objects, so references taken from
 * the old array no longer belong to the table.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// The hero table. Entry i is hero type i and the template of Player.heroes[i].
    /// </summary>
    static class HeroData
    {
        /// <summary>
        /// Once built, every index from 0 to 11 holds a hero and no HeroType value is above 11, so
        /// a HeroType cast to int is a valid index. A new hero needs its entry added here at the
        /// index equal to its new enum value, or every later hero would read the wrong entry.
        /// </summary>
        public static HeroDataObject[] herodataarray;

        /// <summary>
        /// Each hero stands in a row of its own on the sprite sheet, its walking frames to the
        /// right of the standing frame and its damage frames one row below.
        /// </summary>
        public static void SetUpHeroArray()
        {
            // All twelve heroes start with 100 health, a level-up bonus of 10, two Attack dice of
            // which the first is locked, and fifteen backup dice. The five Neutral heroes share
            // one backup list that ends its poison line with PoisonDiceTimesThree; the Fire, Water
            // and Forest heroes follow a second pattern built on their element's attack dice, with
            // PoisonDiceTimesTwo as their strongest poison. Every sprite rectangle starts at x
            // 189, each hero 40 pixels below the last. For the Wizard's 16 by 18 frame the
            // constructor puts the attack origin at (12, 7.2) and the weak point at (8, 9).
            herodataarray = new HeroDataObject[]
            {
                new HeroDataObject("Adventurer", HeroType.Adventurer, new Rectangle(189, 0, 18, 17), 100, 10f, Element_Or_AttackType.Neutral,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.AttackDiceTimestwo, DiceType.Health, DiceType.PoisonDice, DiceType.Attack_Multiplier1_2, DiceType.AttackDiceTimesThree, DiceType.MultiAttack, DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo, DiceType.Attack_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.AttackDiceTimesFour, DiceType.MultiAttackTimes2, DiceType.PoisonDiceTimesThree, DiceType.AttackDiceTimesSix }),
                new HeroDataObject("Wizard", HeroType.Wizard, new Rectangle(189, 40, 16, 18), 100, 10f, Element_Or_AttackType.Fire,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Fire_At, DiceType.Fire_AtDiceTimestwo, DiceType.Health, DiceType.Fire_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Fire_AtDiceTimesThree, DiceType.MultiFire_Attack, DiceType.Health_GreaterThanOne, DiceType.Fire_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Fire_AtDiceTimesFour, DiceType.MultiFire_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Fire_AtDiceTimesSix }),
                new HeroDataObject("Ninja", HeroType.Ninja, new Rectangle(189, 80, 15, 17), 100, 10f, Element_Or_AttackType.Water,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Water_At, DiceType.Water_AtDiceTimestwo, DiceType.Health, DiceType.Water_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Water_AtDiceTimesThree, DiceType.MultiWater_Attack, DiceType.Health_GreaterThanOne, DiceType.Water_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Water_AtDiceTimesFour, DiceType.MultiWater_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Water_AtDiceTimesSix }),
                new HeroDataObject("Hunter", HeroType.Hunter, new Rectangle(189, 120, 17, 17), 100, 10f, Element_Or_AttackType.Forest,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Forest_At, DiceType.Forest_AtDiceTimestwo, DiceType.Health, DiceType.Forest_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Forest_AtDiceTimesThree, DiceType.MultiForest_Attack, DiceType.Health_GreaterThanOne, DiceType.Forest_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Forest_AtDiceTimesFour, DiceType.MultiForest_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Forest_AtDiceTimesSix }),
                new HeroDataObject("Kung Fu Master", HeroType.KungFuMaster, new Rectangle(189, 160, 16, 16), 100, 10f, Element_Or_AttackType.Neutral,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.AttackDiceTimestwo, DiceType.Health, DiceType.PoisonDice, DiceType.Attack_Multiplier1_2, DiceType.AttackDiceTimesThree, DiceType.MultiAttack, DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo, DiceType.Attack_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.AttackDiceTimesFour, DiceType.MultiAttackTimes2, DiceType.PoisonDiceTimesThree, DiceType.AttackDiceTimesSix }),
                new HeroDataObject("Sorceress", HeroType.Sorceress, new Rectangle(189, 200, 15, 18), 100, 10f, Element_Or_AttackType.Water,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Water_At, DiceType.Water_AtDiceTimestwo, DiceType.Health, DiceType.Water_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Water_AtDiceTimesThree, DiceType.MultiWater_Attack, DiceType.Health_GreaterThanOne, DiceType.Water_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Water_AtDiceTimesFour, DiceType.MultiWater_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Water_AtDiceTimesSix }),
                new HeroDataObject("Mage", HeroType.Mage, new Rectangle(189, 240, 16, 19), 100, 10f, Element_Or_AttackType.Fire,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Fire_At, DiceType.Fire_AtDiceTimestwo, DiceType.Health, DiceType.Fire_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Fire_AtDiceTimesThree, DiceType.MultiFire_Attack, DiceType.Health_GreaterThanOne, DiceType.Fire_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Fire_AtDiceTimesFour, DiceType.MultiFire_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Fire_AtDiceTimesSix }),
                new HeroDataObject("Knight", HeroType.Knight, new Rectangle(189, 280, 18, 18), 100, 10f, Element_Or_AttackType.Neutral,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.AttackDiceTimestwo, DiceType.Health, DiceType.PoisonDice, DiceType.Attack_Multiplier1_2, DiceType.AttackDiceTimesThree, DiceType.MultiAttack, DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo, DiceType.Attack_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.AttackDiceTimesFour, DiceType.MultiAttackTimes2, DiceType.PoisonDiceTimesThree, DiceType.AttackDiceTimesSix }),
                new HeroDataObject("Scientist", HeroType.Scientist, new Rectangle(189, 320, 15, 17), 100, 10f, Element_Or_AttackType.Neutral,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.AttackDiceTimestwo, DiceType.Health, DiceType.PoisonDice, DiceType.Attack_Multiplier1_2, DiceType.AttackDiceTimesThree, DiceType.MultiAttack, DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo, DiceType.Attack_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.AttackDiceTimesFour, DiceType.MultiAttackTimes2, DiceType.PoisonDiceTimesThree, DiceType.AttackDiceTimesSix }),
                new HeroDataObject("Barbarian", HeroType.Barbarian, new Rectangle(189, 360, 19, 18), 100, 10f, Element_Or_AttackType.Forest,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Forest_At, DiceType.Forest_AtDiceTimestwo, DiceType.Health, DiceType.Forest_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Forest_AtDiceTimesThree, DiceType.MultiForest_Attack, DiceType.Health_GreaterThanOne, DiceType.Forest_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Forest_AtDiceTimesFour, DiceType.MultiForest_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Forest_AtDiceTimesSix }),
                new HeroDataObject("Hippy", HeroType.Hippy, new Rectangle(189, 400, 16, 17), 100, 10f, Element_Or_AttackType.Forest,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.Forest_At, DiceType.Forest_AtDiceTimestwo, DiceType.Health, DiceType.Forest_At_Multiplier1_2, DiceType.PoisonDice, DiceType.Forest_AtDiceTimesThree, DiceType.MultiForest_Attack, DiceType.Health_GreaterThanOne, DiceType.Forest_At_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.Forest_AtDiceTimesFour, DiceType.MultiForest_AttackTimes2, DiceType.PoisonDiceTimesTwo, DiceType.Forest_AtDiceTimesSix }),
                new HeroDataObject("Roboto", HeroType.Roboto, new Rectangle(189, 440, 17, 19), 100, 10f, Element_Or_AttackType.Neutral,
                    new DiceType[] { DiceType.Attack, DiceType.Attack }, 1,
                    new DiceType[] { DiceType.Attack, DiceType.AttackDiceTimestwo, DiceType.Health, DiceType.PoisonDice, DiceType.Attack_Multiplier1_2, DiceType.AttackDiceTimesThree, DiceType.MultiAttack, DiceType.Health_GreaterThanOne, DiceType.PoisonDiceTimesTwo, DiceType.Attack_GreaterThanTwo, DiceType.HealthMult1_2, DiceType.AttackDiceTimesFour, DiceType.MultiAttackTimes2, DiceType.PoisonDiceTimesThree, DiceType.AttackDiceTimesSix })
            };
        }
    }
}
