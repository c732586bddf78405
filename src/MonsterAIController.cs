using System;
using System.Collections.Generic;

namespace PrilaTro
{
    /// <summary>
    /// Drives one monster's dice turn. At the start of a turn it settles how many dice stops to make
    /// (NumberOfDiceRollsToMake, drawn between MinNumberOfDiceRolls and MaxNumberOfDiceRolls unless
    /// already set), then acts once every ActionInterval seconds: while stops remain it asks the game
    /// loop to stop a die; when none remain, or when the rolled attack already matches the target's
    /// health, it reports that it is done rolling so the loop picks a target and attacks.
    /// </summary>
    public class MonsterAIController
    {
        const float ActionInterval = 0.6f;

        public int NumberOfDiceRollsToMake;
        public int MinNumberOfDiceRolls = 1;
        public int MaxNumberOfDiceRolls = 3;

        bool TurnStarted;
        float ActionTimer;

        /// <summary>
        /// StopADie is set on a frame where the loop should stop one rolling die (or bring on new
        /// dice when none roll); DoneRolling is set once, on the frame the turn's rolling ends.
        /// </summary>
        public void UpdateAIController(float DeltaTime, Random Rnd, out bool StopADie, out bool DoneRolling, Hero hero, int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue, int Health, int MaxHealth, int TemplateCharacterArrayIndexID)
        {
            StopADie = false;
            DoneRolling = false;

            if (!TurnStarted)
            {
                TurnStarted = true;
                ActionTimer = 0;
                if (NumberOfDiceRollsToMake <= 0)
                {
                    NumberOfDiceRollsToMake = Rnd.Next(MinNumberOfDiceRolls, Math.Max(MinNumberOfDiceRolls, MaxNumberOfDiceRolls) + 1);
                }
            }

            ActionTimer += DeltaTime;
            if (ActionTimer < ActionInterval)
            {
                return;
            }
            ActionTimer = 0;

            bool EnoughToFinishHero = hero != null && CurrentAttackValue + CurrentPoisonAttackValue >= hero.battledata.Health;
            if (NumberOfDiceRollsToMake > 0 && !EnoughToFinishHero)
            {
                NumberOfDiceRollsToMake--;
                StopADie = true;
            }
            else
            {
                NumberOfDiceRollsToMake = 0;
                TurnStarted = false;
                DoneRolling = true;
            }
        }

        /// <summary>
        /// Marks one living member of the hero's side (the hero or a party monster) as the attack
        /// target, chosen at random, and clears the mark on the others.
        /// </summary>
        public void SelectTargetEnemy(Random Rnd, Hero hero)
        {
            List<SmartObject> candidates = new List<SmartObject>();
            hero.HiddenSelectedForAttack = false;
            hero.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
            if (hero.battledata.Health > 0)
            {
                candidates.Add(hero);
            }

            if (hero.PetMonstersAssignToParty_IndexFromPetMonsters != null)
            {
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    int index = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    if (index < 0 || hero.PetMonsters[index] == null || hero.PetMonsters[index].petmonster == null)
                    {
                        continue;
                    }
                    SmartObject pet = hero.PetMonsters[index].petmonster;
                    pet.HiddenSelectedForAttack = false;
                    pet.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = false;
                    if (pet.battledata.Health > 0)
                    {
                        candidates.Add(pet);
                    }
                }
            }

            SmartObject target = candidates.Count > 0 ? candidates[Rnd.Next(0, candidates.Count)] : hero;
            // The attack set-up finds its defender by the battle flag; the camera by the hidden mark.
            target.HiddenSelectedForAttack = true;
            target.battledata.HasBeenTargettedForAttack_CurrentlyOnlyUsedForEnemyV_Player = true;
        }
    }
}
