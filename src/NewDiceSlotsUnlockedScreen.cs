/*
 * Works out, after a hero levels up, how many dice slots and primary or backup monster slots that
 * level has opened, and how many levels remain to the nearest locked ones. SetUpNew_DicelotChecker
 * clears the counts and gaps, and CheckNewUnlock then runs the dice pass, the primary slot pass
 * and the backup slot pass in that order, all sharing RequiredLevel. CheckNewUnlock resets only
 * some fields itself, so the other counts and gaps carry over unless SetUpNew_DicelotChecker ran
 * first. The public fields are read afterwards by NewSlotsAvailableDisplayHandler to build its
 * rows.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class NewDiceSlotsUnlockedScreen
	{
		public int DiceslotsUnlocked;

		public int NewPrimaryMonsterSlotsUnlocked;
		public int newBackUpMonsterSLotsUnlocked;
		public string HeroName;

		public string ClosestDiceSlotUnockCharacter;
		/// <summary>
		/// Levels still needed to reach the nearest locked dice slot, over the hero and its
		/// assigned monsters, or -1 when none was found.
		/// </summary>
		public int ClosestDiceSlotUnlock;
		public int ClosestPrimaryMonsterSlotUnlock;
		public int ClosestBackUpMonsterSlotUnlock;

		/// <summary>
		/// True when there is a new unlock, or a gap that is above 0 and below
		/// NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap.
		/// </summary>
		public bool ScreenReadyToBeViewed;
		/// <summary>
		/// Shared scratch value: -1 means no locked slot is pending. The dice pass leaves it at the
		/// first unreachable level, and that blocks its later locked slots.
		/// </summary>
		int RequiredLevel;

		/// <summary>
		/// One entry per dice slot unlocked: -1 for the hero's own slot, or else the monster's
		/// index into PetMonsters.
		/// </summary>
		public List<int> DiceslotsUnlocked_minus1Hero;
		public List<int> DicePlansUnlocked_minus1Hero;
		public List<int> ClosestDiceSlotUnockCharacterID_minus1Hero;

		public NewDiceSlotsUnlockedScreen()
		{

			DiceslotsUnlocked_minus1Hero = new List<int>();
			DicePlansUnlocked_minus1Hero = new List<int>();
			ClosestDiceSlotUnockCharacterID_minus1Hero = new List<int>();


		}

		public void SetUpNew_DicelotChecker()
		{
			DiceslotsUnlocked = 0;

			NewPrimaryMonsterSlotsUnlocked = 0;
			newBackUpMonsterSLotsUnlocked = 0;

			ClosestDiceSlotUnlock = -1;
			ClosestPrimaryMonsterSlotUnlock = -1;
			ClosestBackUpMonsterSlotUnlock = -1;


			DiceslotsUnlocked_minus1Hero = new List<int>();
			DicePlansUnlocked_minus1Hero = new List<int>();
			ClosestDiceSlotUnockCharacterID_minus1Hero = new List<int>();

		}


		/// <summary>
		/// ClosestDiceSlotUnockCharacter starts as "NULL" and keeps that value when no locked dice
		/// slot is out of reach.
		/// </summary>
		public void CheckNewUnlock(Hero HeroCharracter, Player localplayer)
		{
			ScreenReadyToBeViewed = false;
			DiceslotsUnlocked = 0;
			RequiredLevel = -1;
			HeroName = HeroCharracter.CharacterName;
			ClosestDiceSlotUnockCharacter = "NULL";

			SetDiceSLots(HeroCharracter);
			SetPrimaryMonsterSlotForHero(HeroCharracter);
			SetBackUpMOnsterSlotForHero(HeroCharracter, localplayer);

			// The gap tests are exclusive. With BiggestViewableLevelGap at 10, a gap of 9 makes
			// the screen viewable and a gap of 10 does not.
			if (DiceslotsUnlocked > 0 || NewPrimaryMonsterSlotsUnlocked > 0 || newBackUpMonsterSLotsUnlocked > 0
				|| (ClosestPrimaryMonsterSlotUnlock > 0 && ClosestPrimaryMonsterSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap
					|| (ClosestBackUpMonsterSlotUnlock > 0 && ClosestBackUpMonsterSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap)
					|| (ClosestDiceSlotUnlock > 0 && ClosestDiceSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap))

				)
			{
				ScreenReadyToBeViewed = true;
			}



		}


		private void SetDiceSLots(Hero HeroCharracter)
		{
			bool HasClosestLevelForDiceBeenSet = false;
			for (int i = 0; i < HeroCharracter.battledata.ActiveDiceList.Length; i++)
			{
				// Each locked slot is checked only while RequiredLevel is -1. Example: two locked
				// slots unlocking at 5 and 8, hero level 6. The first unlocks and RequiredLevel
				// returns to -1. The second needs 8, so the gap is 2 and any further locked slots
				// are skipped.
				if (RequiredLevel == -1 && HeroCharracter.battledata.ActiveDiceList[i] == DiceType.Locked)
				{

					RequiredLevel = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(i, true, HeroCharracter, 0);

			
					if (RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
					{
						DiceslotsUnlocked++;
						RequiredLevel = -1;
						if (DiceslotsUnlocked_minus1Hero == null)
							DiceslotsUnlocked_minus1Hero = new List<int>();

						DiceslotsUnlocked_minus1Hero.Add(-1);
					}
					else if(!HasClosestLevelForDiceBeenSet)
					{
						ClosestDiceSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;
						ClosestDiceSlotUnockCharacter = HeroCharracter.CharacterName;
						HasClosestLevelForDiceBeenSet = true;
					
					}
					
				}
			}



			// Each entry maps a party position to an index into PetMonsters. A value of -1, or a
			// monster whose MonsterID is -1, marks an empty position.
			for (int i = 0; i < HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				int RequiredForThisMonster = -1;
				if (HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1 )
				{

					// Resetting this for each monster lets every monster offer its own first
					// unreachable slot as a candidate for the closest gap.
					HasClosestLevelForDiceBeenSet = false;


					for (int j = 0; j < HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ActiveDiceList.Length; j++)
					{
						if (RequiredForThisMonster == -1 &&
						   HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ActiveDiceList[j] == DiceType.Locked)
						{

							RequiredForThisMonster = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(j, false, HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, 0);
						

							if (RequiredForThisMonster <= HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel)
							{
								DiceslotsUnlocked++;
								RequiredForThisMonster = -1;
								if (DiceslotsUnlocked_minus1Hero == null)
									DiceslotsUnlocked_minus1Hero = new List<int>();

								DiceslotsUnlocked_minus1Hero.Add(HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]);
							}
							else if (!HasClosestLevelForDiceBeenSet)
							{

								int Distance = RequiredForThisMonster - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;


								// A monster only replaces the hero's gap when strictly nearer;
								// while ClosestDiceSlotUnlock is still -1 the monster's gap is
								// taken.
								if (ClosestDiceSlotUnlock == -1 || Distance < ClosestDiceSlotUnlock )
								{
									ClosestDiceSlotUnlock = RequiredForThisMonster - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
									ClosestDiceSlotUnockCharacter = HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;

									HasClosestLevelForDiceBeenSet = true;
								
								}
								else if (Distance == ClosestDiceSlotUnlock)
								{
									// On equal gaps a coin flip from Game1.Rnd decides whether the
									// monster's name replaces the current one, so repeated checks
									// can name different characters.
									int TieBreaker = Game1.Rnd.Next(0, 2);

									if(TieBreaker == 0)
									{
										ClosestDiceSlotUnlock = RequiredForThisMonster - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
										ClosestDiceSlotUnockCharacter = HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;

										HasClosestLevelForDiceBeenSet = true;
									}
								}

							}
						}
					}

				}
			}
		}





		private void SetPrimaryMonsterSlotForHero(Hero HeroCharracter)
		{

			//PRIMARY MONSTER SLOTS
			bool ClosestMonsterSlotHasbeenAcheived = false;
			RequiredLevel = -1;
			// The loop compares i with MonsterSlotsUnlocked while also raising it, and that write
			// goes back to the hero. Example: 1 slot unlocked, slots 2 and 3 both at or below the
			// hero's level. i=2 is above 1, so the count becomes 2. Then i=3 is above 2, so it
			// becomes 3.
			for (int i = 0; i < HeroCharracter.MaximimumMonsterSlots; i++)
			{

				RequiredLevel = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(HeroCharracter, i, 1);




				// Indexes at or below the current count are treated as already open and are
				// skipped.
				if (i > HeroCharracter.MonsterSlotsUnlocked && RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
				{
					NewPrimaryMonsterSlotsUnlocked++;
					HeroCharracter.MonsterSlotsUnlocked++;
				}
				else if(i > HeroCharracter.MonsterSlotsUnlocked && RequiredLevel > HeroCharracter.battledata.CurrentXPLevel && !ClosestMonsterSlotHasbeenAcheived)
				{

					// Only the first slot above the hero's level sets the primary gap. Later ones
					// are ignored.
					ClosestMonsterSlotHasbeenAcheived = true;
					ClosestPrimaryMonsterSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;

				}

				
			}
		}



		private void SetBackUpMOnsterSlotForHero(Hero HeroCharracter, Player localplayer)
		{

			//BACK UP MONSTER ARRAY!
			bool ClosestMonsterSlotHasbeenAcheived = false;
			RequiredLevel = -1;
			for (int i = 0; i < HeroCharracter.MaximimumMonsterSlots; i++)
			{
				// The third argument 2 chooses the backup slot levels, where 1 chose the primary
				// ones.
				RequiredLevel = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(HeroCharracter, i, 2);


				if (i > HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked && RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
				{
					newBackUpMonsterSLotsUnlocked++;
					HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked++;
				}
				else if (i > HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked - HeroCharracter.PremiumMonsterSlotsPurchased && RequiredLevel > HeroCharracter.battledata.CurrentXPLevel && !ClosestMonsterSlotHasbeenAcheived)
				{
					ClosestMonsterSlotHasbeenAcheived = true;
					// This writes the backup gap field.
					ClosestBackUpMonsterSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;

				}
			}

		}
	}
}
