/*
 * Counts dice-plan slots for a hero or for a pet monster: plans available whose level requirement
 * is met, whether any are newly available, how many the player's coins cover, and, for heroes, how
 * many are already purchased. Level requirements come from DiceUnlockingCalculator and plan costs
 * from ItemCosts.DiceRecipeCosts through CanAffordThesePlans. Every method is static and keeps no
 * state between calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class DIcePlansUnlockingCalculator
    {
        public DIcePlansUnlockingCalculator()
        {

        }
        /// <summary>
        /// Walks every sDiceStatus slot. Only the return value is gated by level. The new flag and
        /// the affordable count include plans above the hero's level, so a slot needing level 5 on
        /// a level-4 hero is still counted as affordable if the coins cover it.
        /// </summary>
        static internal int GetNumberOfPlansReadyForPurchaseForThisHero(SmartObject hero, HeroType herotype,
            out bool HasSOmePlansThatAreNew, out int PlandPurchased, out int DicePlansAvailableToBuyThatPlayerCanAFford, Player localplayer)
        {
            PlandPurchased = 0;
            DicePlansAvailableToBuyThatPlayerCanAFford = 0;
            int returnvalue = 0;
            HasSOmePlansThatAreNew = false;
            for (int i = 0; i < hero.battledata.sDiceStatus.Length; i++)
            {
                // A hero type's custom level is used when it is non-zero. A result of 0 falls back
                // to the default unlock level for that slot index.
                int LevelRequirementForDice = DiceUnlockingCalculator.DoesThisHeroHaveCustomLevels(herotype, i);
                if (LevelRequirementForDice == 0)
                {
                    LevelRequirementForDice = DiceUnlockingCalculator.GetDefaultBackUpDIceSlotsUlockLevelsForHero(i);
                }

                if (hero.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableToBuy_New || hero.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    if (LevelRequirementForDice <= hero.battledata.CurrentXPLevel)
                    {
                        returnvalue++;
                    }

                    if (hero.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableToBuy_New)
                    {
                        HasSOmePlansThatAreNew = true;
                    }

                    if (CanAffordThesePlans(i, localplayer, hero.battledata.AvalableBackUpDiceTypesList[i]) == true)
                    {
                        DicePlansAvailableToBuyThatPlayerCanAFford += 1;
                    }
                }
                else if (hero.battledata.sDiceStatus[i].dicestatus == DiceStatus.Unlocked_PlansPurchased ||
                    hero.battledata.sDiceStatus[i].dicestatus == DiceStatus.Unlocked_And_Built)
                {
                    PlandPurchased += 1;
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Same counting as for heroes, except that the loop runs over AvalableBackUpDiceTypesList,
        /// skips slots typed InactiveDice_LockedForever and returns no purchased count. Slot levels
        /// derive from the monster's own unlock level plus the slot index.
        /// </summary>
        static internal int getNumberOfPlansReadyToBuyForThisMonster(Hero_PetMonsterController petmonstercontroller, out bool HasSomeThatAreNew,
            out int DicePlansAvailableToBuyThatPlayerCanAFford, Player localplayer)
        {
            HasSomeThatAreNew = false;
            DicePlansAvailableToBuyThatPlayerCanAFford = 0;
            int UnlockLevelForMonster = DiceUnlockingCalculator.GetUnlockLevelForMonster(petmonstercontroller);
            int returnvalue = 0;
            for (int i = 0; i < petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList.Length; i++)
            {
                if (petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList[i] == DiceType.InactiveDice_LockedForever)
                {
                    continue;
                }

                int level = DiceUnlockingCalculator.GetDefaultBackUpDIceSlotsUlockLevelsForMonster(UnlockLevelForMonster, i);
                if (petmonstercontroller.petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableToBuy_New
                    || petmonstercontroller.petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    if (level <= petmonstercontroller.petmonster.battledata.CurrentXPLevel)
                    {
                        returnvalue++;
                    }
                    if (petmonstercontroller.petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableToBuy_New)
                    {
                        HasSomeThatAreNew = true;
                    }

                    if (CanAffordThesePlans(i, localplayer, petmonstercontroller.petmonster.battledata.AvalableBackUpDiceTypesList[i]) == true)
                    {
                        DicePlansAvailableToBuyThatPlayerCanAFford += 1;
                    }
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// The cost depends on both the slot index and the dice type. Coins exactly equal to the
        /// cost count as affordable.
        /// </summary>
        static bool CanAffordThesePlans(int SlotIndex, Player localplayer, DiceType dicetype)
        {
            bool returnvalue = false;

            int PlansCost = ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(SlotIndex, dicetype);
            if (localplayer.Coins >= PlansCost)
            {
                returnvalue = true;
            }

            return returnvalue;
        }

    }
}
