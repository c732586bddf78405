/*
 * Works out the unlock level of each primary or backup dice slot for a hero or one of its pet
 * monsters, and turns it into the two text strings shown for that slot. Primary slots go through
 * GetDiceSlotUnlockLevel, which asks the hero or monster balancing classes and, for heroes only,
 * falls back to a small default table. Backup slots go through
 * GetDefaultBackUpDiceSlotUnlockLevel. There heroes try a per-hero-type table and then a shared
 * one, while monsters derive a cost set from their ID and rarity and read one of six tables. Every
 * table in this class answers 0 for a dice level it does not list.
 */
namespace PrilaTro
{
    //Determine What Levels Each Dice Cell Unlocks At for theis Particular Hero Or monster 
    internal static class DiceUnlockingCalculator
    { 

        /// <summary>
        /// Fills st with the shared available text and st2 with the level text followed by the
        /// slot's unlock level, so an unlock level of 10 gives the level text then 10. For a pet
        /// monster, SelectedMonsterControllerID indexes hero.PetMonsters and that controller's
        /// petmonster object is passed on, so the index must lie inside that collection.
        /// </summary>
        internal static void CheckDiceSlotsUnlocked(BattleData battledata,out string st, out string st2, Hero hero, bool isHero, int SelectedMonsterControllerID, int DiceSlotLevel)
        {
            int UnlockLevel = 0;

            // Both branches call the same lookup, which picks hero or monster rules from the
            // runtime type of the object it receives rather than from isHero.
            if(isHero == true)
            {
                UnlockLevel = GetDiceSlotUnlockLevel(DiceSlotLevel,isHero,hero,SelectedMonsterControllerID);

            }
            else
            {
                UnlockLevel = GetDiceSlotUnlockLevel(DiceSlotLevel,isHero,hero.PetMonsters[SelectedMonsterControllerID].petmonster,SelectedMonsterControllerID);
            }

            st = AllGameText.DiceUnlockingCalculator_Available;
            // Appending the empty string leaves the text unchanged; the int is already turned into
            // text by the concatenation.
            st2 = AllGameText.DiceUnlockingCalculator_Level + UnlockLevel + "";

        }

        /// <summary>
        /// Backup-slot counterpart of the method above. It passes -100 as the controller index, so
        /// the lookup uses CharacterSelect.SelectedPetMonsterControllerID rather than the
        /// SelectedMonsterControllerID argument. It also plays the MenuBtn_Wrong sound on every
        /// call before filling the two strings.
        /// </summary>
        internal static void CheckBackUpDiceUnlcoked(BattleData battledata,out string st, out string st2, Hero hero, bool isHero, int SelectedMonsterControllerID, int DiceSlotLevel)
        {
            int UnlockLevel = 0;

            UnlockLevel = GetDefaultBackUpDiceSlotUnlockLevel(DiceSlotLevel, isHero, hero, -100);


            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
            st = AllGameText.DiceUnlockingCalculator_Available;
            st2 = AllGameText.DiceUnlockingCalculator_Level + UnlockLevel;

        }

        //isHero for reserved and one time slots
        public static int GetDefaultBackUpDiceSlotUnlockLevel(int DiceLevel, bool isHero, Hero hero, int SeletectedPetMonsterController = -100)
        {

            // Returns the unlock level of a backup slot. A result of 0 means no table covered the
            // dice level; for heroes that is only after both the custom and the shared table have
            // been tried.
            int UnlockValue = 0;


            //Load Default Cell Generation For
            if(SeletectedPetMonsterController == -100)
            {
                // -100 is the sentinel default. It is replaced by the controller index currently
                // stored in CharacterSelect, so callers that omit the argument read whichever pet
                // monster that screen has selected.
                SeletectedPetMonsterController = CharacterSelect.SelectedPetMonsterControllerID;
            }

            if (isHero == true)
            {
                //Hero Cell Costs
                //None Unlock Costs
                UnlockValue = DoesThisHeroHaveCustomLevels(hero.herotype,DiceLevel);

                // Only 0 triggers the fallback, so a custom -1 (Hero1 at dice levels 0 and 1) is
                // returned as it is. Example: Hero1 at dice level 3 gets 6 from its custom table;
                // any other hero type gets 0 there and then 8 from the shared table.
                if(UnlockValue == 0)
                {
                    UnlockValue = GetDefaultBackUpDIceSlotsUlockLevelsForHero(DiceLevel);
                }
            
            }
            else
            {
                //Monster Cell Costs
                //Monster Unlock Costs
                //Pet Monster
                int SharedRarityDictionaryValue = GetUnlockLevelForMonster(hero.PetMonsters[SeletectedPetMonsterController]);

                // The cost set depends only on the pet monster's ID and rarity, so monsters with
                // the same ID parity and rarity band share one table.
                // SeletectedPetMonsterController must index hero.PetMonsters.
                UnlockValue = GetDefaultBackUpDIceSlotsUlockLevelsForMonster(SharedRarityDictionaryValue, DiceLevel);
                
            }

            return UnlockValue;
        }

        //Dice Cost to Unlock = Dice Slot Cost To Use
        internal static int GetDefaultBackUpDIceSlotsUlockLevelsForHero(int DiceLevel)
        {
            // Shared backup table for heroes covering dice levels 0 to 14. It climbs in steps of 2
            // up to 12 at level 5, then gives 15, 20, 25, 30, 40, 50, 65, 80 and 99. Any other
            // level, negatives included, leaves Value at 0, which the caller passes on unchanged.
            int Value = 0;

            if (DiceLevel == 0)
            {
                Value = 2; 
            }
            else if (DiceLevel == 1)
            {
                Value = 4;
            }
            else if (DiceLevel == 2)
            {
                Value = 6;
            }
            else if (DiceLevel == 3)
            {
                Value = 8; 
            }
            else if (DiceLevel == 4)
            {
                Value = 10;
            }
            else if (DiceLevel == 5)
            {
                Value = 12; 
            }
            else if (DiceLevel == 6)
            {
                Value = 15; 
            }
            else if (DiceLevel == 7)
            {
                Value = 20; 
            }
            else if (DiceLevel == 8)
            {
                Value = 25; 
            }
            else if (DiceLevel == 9)
            {
                Value = 30; 
            }
            else if (DiceLevel == 10)
            {
                Value = 40; 
            }
            else if (DiceLevel == 11)
            {
                Value = 50; 
            }
            else if (DiceLevel == 12)
            {
                Value = 65; 
            }
            else if (DiceLevel == 13)
            {
                Value = 80; 
            }
            else if (DiceLevel == 14)
            {
                Value = 99; 
            }

            return Value;
        }

        //First hero ever
        internal static int DoesThisHeroHaveCustomLevels(HeroType herotype, int DiceLevel)
        {
            // Custom backup table that only HeroType.Hero1 has. Every other hero type, and Hero1
            // at a level outside 0 to 14, gets 0, which the caller reads as no custom value. For
            // Hero1, levels 2 to 5 sit two below the shared table (4, 6, 8, 10 against 6, 8, 10,
            // 12), and levels 6 to 14 match it.
            int Value = 0;
            if(herotype == HeroType.Hero1)
            {
                if (DiceLevel == 0)
                {
                    Value = -1;
                }
                else if (DiceLevel == 1)
                {
                    Value = -1;
                }
                else if (DiceLevel == 2)
                {
                    Value = 4;
                }
                else if (DiceLevel == 3)
                {
                    Value = 6;
                }
                else if (DiceLevel == 4)
                {
                    Value = 8;
                }
                else if (DiceLevel == 5)
                {
                    Value = 10;
                }
                else if (DiceLevel == 6)
                {
                    Value = 15;
                }
                else if (DiceLevel == 7)
                {
                    Value = 20;
                }
                else if (DiceLevel == 8)
                {
                    Value = 25;
                }
                else if (DiceLevel == 9)
                {
                    Value = 30;
                }
                else if (DiceLevel == 10)
                {
                    Value = 40;
                }
                else if (DiceLevel == 11)
                {
                    Value = 50;
                }
                else if (DiceLevel == 12)
                {
                    Value = 65;
                }
                else if (DiceLevel == 13)
                {
                    Value = 80;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }
            }

            return Value;
        }


        //Utility
        internal static int GetUnlockLevelForMonster(Hero_PetMonsterController monsterontroller)
        {
            //Monster Unlock Unlock Level Lists



            int CostsetNumber = 0;



            // Each branch below assigns its own Max, so this starting value is not what the
            // arithmetic uses.
            int  Max = 5;
            // Rarity is looked up in the shared monster data by the controller's MonsterID, so
            // MonsterID must be a valid index there. As an index it is also non-negative, which
            // keeps every modulo result below non-negative.
            int rarity = MonsterData.monstersdataobjects[monsterontroller.MonsterID].Rarity;
            // Each branch computes ((ID mod range) times ID) mod range, plus Min, where range is
            // Max - Min; this equals ID squared mod range, plus Min. Squares are only 0 or 1
            // modulo 4 and modulo 2, so even IDs get Min and odd IDs get Min + 1.
            if(rarity == 1)
            {
                int Min = 0;
                Max = 4;

                // Rarity 1 gives set 0 or 1. Example: ID 7 gives 7 mod 4 = 3, 3 * 7 = 21, 21 mod 4
                // = 1, plus 0 = set 1. ID 6 gives 2 * 6 = 12, and 12 mod 4 = 0, so set 0.
                CostsetNumber = (monsterontroller.MonsterID % (Max - Min));
                CostsetNumber *= (monsterontroller.MonsterID);
                CostsetNumber %= (Max - Min);
                CostsetNumber += Min;
            }
            else if(rarity < 4)
            {
                // Any rarity below 4 other than 1, including 0 and negatives, lands here and gives
                // set 2 or 3. Example: ID 7 gives 7 mod 2 = 1, 1 * 7 = 7, 7 mod 2 = 1, plus 2 =
                // set 3.
                int Min = 2;
                Max = 4;

                CostsetNumber = (monsterontroller.MonsterID % (Max - Min));
                CostsetNumber *= (monsterontroller.MonsterID);
                CostsetNumber %= (Max - Min);
                CostsetNumber += Min;
            }
            else
            {
                // Rarity 4 and above gives set 3 or 4, so set 3 is shared by odd IDs of the middle
                // rarities and even IDs of the high ones.
                int Min = 3;
                  Max = 5;

                CostsetNumber = (monsterontroller.MonsterID % (Max - Min));
                CostsetNumber *= (monsterontroller.MonsterID);
                CostsetNumber %= (Max - Min);
                CostsetNumber += Min;
            }



            // For any valid ID the result lies between 0 and 4.
            return CostsetNumber;
        }


        //Create THe monster Unlock costs
        internal static int GetDefaultBackUpDIceSlotsUlockLevelsForMonster(int CostSet, int DiceLevel)
        {
            // Six backup cost tables chosen by CostSet, each indexed by dice level 0 to 14; an
            // unknown CostSet or dice level returns 0. Sets 1, 2, 3 and 5 give 0 at level 0, while
            // sets 0 and 4 give 2. Every set except set 0 ends at 99 at level 14, and set 0 ends
            // at 75.
            int Value = 0;

            //Set 0
            if(CostSet == 0)
            {
                // Set 0 rises by 5 per level, from 5 at level 1 to 65 at level 13, before jumping
                // to 75.
                if (DiceLevel == 0)
                {
                    Value = 2;
                }
                else if (DiceLevel == 1)
                {
                    Value = 5;
                }
                else if (DiceLevel == 2)
                {
                    Value = 10;
                }
                else if (DiceLevel == 3)
                {
                    Value = 15;
                }
                else if (DiceLevel == 4)
                {
                    Value = 20;
                }
                else if (DiceLevel == 5)
                {
                    Value = 25;
                }
                else if (DiceLevel == 6)
                {
                    Value = 30;
                }
                else if (DiceLevel == 7)
                {
                    Value = 35;
                }
                else if (DiceLevel == 8)
                {
                    Value = 40;
                }
                else if (DiceLevel == 9)
                {
                    Value = 45;
                }
                else if (DiceLevel == 10)
                {
                    Value = 50;
                }
                else if (DiceLevel == 11)
                {
                    Value = 55;
                }
                else if (DiceLevel == 12)
                {
                    Value = 60;
                }
                else if (DiceLevel == 13)
                {
                    Value = 65;
                }
                else if (DiceLevel == 14)
                {
                    Value = 75;
                }
            }
           
            else if(CostSet == 1)
            {
                // Set 1 matches set 0 for levels 1 to 10, then climbs by 10 to 80 and ends at 99.
                if (DiceLevel == 0)
                {
                    Value = 0;
                }
                else if (DiceLevel == 1)
                {
                    Value = 5;
                }
                else if (DiceLevel == 2)
                {
                    Value = 10;
                }
                else if (DiceLevel == 3)
                {
                    Value = 15;
                }
                else if (DiceLevel == 4)
                {
                    Value = 20;
                }
                else if (DiceLevel == 5)
                {
                    Value = 25;
                }
                else if (DiceLevel == 6)
                {
                    Value = 30;
                }
                else if (DiceLevel == 7)
                {
                    Value = 35;
                }
                else if (DiceLevel == 8)
                {
                    Value = 40;
                }
                else if (DiceLevel == 9)
                {
                    Value = 45;
                }
                else if (DiceLevel == 10)
                {
                    Value = 50;
                }
                else if (DiceLevel == 11)
                {
                    Value = 60;
                }
                else if (DiceLevel == 12)
                {
                    Value = 70;
                }
                else if (DiceLevel == 13)
                {
                    Value = 80;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }

            }
            if (CostSet == 2)
            {
                // Set 2 and set 4 agree from level 9 (60) onward, both ending 70, 80, 85, 90, 99.
                if (DiceLevel == 0)
                {
                    Value = 0;
                }
                else if (DiceLevel == 1)
                {
                    Value = 5;
                }
                else if (DiceLevel == 2)
                {
                    Value = 10;
                }
                else if (DiceLevel == 3)
                {
                    Value = 20;
                }
                else if (DiceLevel == 4)
                {
                    Value = 30;
                }
                else if (DiceLevel == 5)
                {
                    Value = 35;
                }
                else if (DiceLevel == 6)
                {
                    Value = 45;
                }
                else if (DiceLevel == 7)
                {
                    Value = 50;
                }
                else if (DiceLevel == 8)
                {
                    Value = 55;
                }
                else if (DiceLevel == 9)
                {
                    Value = 60;
                }
                else if (DiceLevel == 10)
                {
                    Value = 70;
                }
                else if (DiceLevel == 11)
                {
                    Value = 80;
                }
                else if (DiceLevel == 12)
                {
                    Value = 85;
                }
                else if (DiceLevel == 13)
                {
                    Value = 90;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }

            }
            else if(CostSet == 3)
            {
                // Set 3 rises most slowly at the low end: 2, 5, 10, 13, 18 and 23 for levels 1 to
                // 6.
                if (DiceLevel == 0)
                {
                    Value = 0;
                }
                else if (DiceLevel == 1)
                {
                    Value = 2;
                }
                else if (DiceLevel == 2)
                {
                    Value = 5;
                }
                else if (DiceLevel == 3)
                {
                    Value = 10;
                }
                else if (DiceLevel == 4)
                {
                    Value = 13;
                }
                else if (DiceLevel == 5)
                {
                    Value = 18;
                }
                else if (DiceLevel == 6)
                {
                    Value = 23;
                }
                else if (DiceLevel == 7)
                {
                    Value = 30;
                }
                else if (DiceLevel == 8)
                {
                    Value = 40;
                }
                else if (DiceLevel == 9)
                {
                    Value = 50;
                }
                else if (DiceLevel == 10)
                {
                    Value = 60;
                }
                else if (DiceLevel == 11)
                {
                    Value = 70;
                }
                else if (DiceLevel == 12)
                {
                    Value = 80;
                }
                else if (DiceLevel == 13)
                {
                    Value = 90;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }
            }
            else if(CostSet == 4)
            {
                if (DiceLevel == 0)
                {
                    Value = 2;
                }
                else if (DiceLevel == 1)
                {
                    Value = 5;
                }
                else if (DiceLevel == 2)
                {
                    Value = 10;
                }
                else if (DiceLevel == 3)
                {
                    Value = 15;
                }
                else if (DiceLevel == 4)
                {
                    Value = 20;
                }
                else if (DiceLevel == 5)
                {
                    Value = 25;
                }
                else if (DiceLevel == 6)
                {
                    Value = 30;
                }
                else if (DiceLevel == 7)
                {
                    Value = 40;
                }
                else if (DiceLevel == 8)
                {
                    Value = 50;
                }
                else if (DiceLevel == 9)
                {
                    Value = 60;
                }
                else if (DiceLevel == 10)
                {
                    Value = 70;
                }
                else if (DiceLevel == 11)
                {
                    Value = 80;
                }
                else if (DiceLevel == 12)
                {
                    Value = 85;
                }
                else if (DiceLevel == 13)
                {
                    Value = 90;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }
            }
            else if(CostSet == 5)
            {
                // Set 5 rises by 10 per level from 10 at level 2 to 60 at level 7, then by 5 to 90
                // at level 13.
                if (DiceLevel == 0)
                {
                    Value = 0;
                }
                else if (DiceLevel == 1)
                {
                    Value = 5;
                }
                else if (DiceLevel == 2)
                {
                    Value = 10;
                }
                else if (DiceLevel == 3)
                {
                    Value = 20;
                }
                else if (DiceLevel == 4)
                {
                    Value = 30;
                }
                else if (DiceLevel == 5)
                {
                    Value = 40;
                }
                else if (DiceLevel == 6)
                {
                    Value = 50;
                }
                else if (DiceLevel == 7)
                {
                    Value = 60;
                }
                else if (DiceLevel == 8)
                {
                    Value = 65;
                }
                else if (DiceLevel == 9)
                {
                    Value = 70;
                }
                else if (DiceLevel == 10)
                {
                    Value = 75;
                }
                else if (DiceLevel == 11)
                {
                    Value = 80;
                }
                else if (DiceLevel == 12)
                {
                    Value = 85;
                }
                else if (DiceLevel == 13)
                {
                    Value = 90;
                }
                else if (DiceLevel == 14)
                {
                    Value = 99;
                }
            }


            return Value;
        }



        //Get Unlock Level For A dice slot and returns the unlock level
        public static int GetDiceSlotUnlockLevel(int DiceLevel, bool isHero, SmartObject hero, int SelectedMonsterCOntrollerID )
        {
            // Primary slot unlock level. A Hero asks GameBalancing_HeroUpgradeUnlocks first, with
            // 0 as its third argument, and uses the default table only when that returns 0. Any
            // other object is looked up by its TemplateCharacterArrayIndexID in
            // GameBalancing_MonsterPrimaryDiceSlots with no fallback.
            int Value = 0;
            if(hero as Hero !=null)
            {
                Value = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(hero as Hero, DiceLevel, 0);

                if (Value == 0)
                {
                    // Example: if the balancing class returns 0 for dice level 2, the hero gets 10
                    // from the default table.
                    Value = GetDefaultDIceSlotsUlockLevelsForHero(DiceLevel);
                }
            }
            else
            {
                Value = GameBalancing_MonsterPrimaryDiceSlots.GetDefaultDIceSlotsUlockLevelsForMonster(DiceLevel, hero.TemplateCharacterArrayIndexID);
            }

            return Value;
        }

        public static int GetDefaultDIceSlotsUlockLevelsForHero(int DiceLevel)
        {

            // Default primary table for heroes: level 0 gives -1, levels 1 to 3 give 5, 10 and 25,
            // and level 4 or higher gives 0. The checks are separate ifs, but a level can match at
            // most one of them.
            int Value = 0;




            if(DiceLevel == 0)
            {
                Value = -1;
            }
            if(DiceLevel == 1)
            {
                Value = 5;
            }
            if(DiceLevel == 2)
            {
                Value = 10;
            }
            if(DiceLevel == 3)
            {
                Value = 25;
            }

            return Value;
        }
    }
}
