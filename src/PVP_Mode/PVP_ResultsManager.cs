/*
 * Forces a downloaded opponent's levels and health back into the allowed ranges before a battle.
 * The hero's level is capped at 99 and its maximum health recomputed. Each present pet is capped
 * at 99 and at the hero's level, and its health is recomputed from its monster template. If any
 * cap at 99 had to be applied, the hero and every present pet lose their held items and all active
 * dice after the first two.
 */
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.PVP_Mode;
using UnityEngine;

namespace PrilaTro.PVP_Mode {
class PVP_ResultsManager {
}

class PVP_VerifyOpponent {

	internal static void VerifyOppoenent() {

		//// Verify Hero and Pets are correct:
		bool Changed = false;

		if (PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel > 99) {
			PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel = 99;
			Changed = true;
		}

		// The value from VerifyHP_T_XP is treated as the correct maximum. Any difference replaces
		// MaxHealth, the starting health and the health bar.
		int Health = PVP_GameManager.PVPOpponentHero.battledata.VerifyHP_T_XP(PVP_GameManager.PVPOpponentHero.herotype, true, -1);
		if (Health != PVP_GameManager.PVPOpponentHero.battledata.MaxHealth) {
			PVP_GameManager.PVPOpponentHero.battledata.MaxHealth = Health;
			PVP_GameManager.PVPOpponentHero.battledata.SetStartingHealth (Health);
			PVP_GameManager.PVPOpponentHero.battledata.characterhealthbar = new CharacterHealthBar (Health);
		}

		for (int a=0; a<PVP_GameManager.PVPOpponentHero.PetMonsters.Length; a++) {
			// Empty slots, with MonsterID -1 or a null pet, are skipped.
			if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].MonsterID != -1 && PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster != null) {
				if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel > 99) {
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel = 99;
					Changed = true;
				}
				// A pet may not out-level its hero: with the hero at 40, a pet at 45 becomes 40.
				// This clamp does not set Changed.
				if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel >
					PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel) {
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel =
						PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel;
				}
				if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel >
					PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel + 3
				) {
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.CurrentXPLevel =
						PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel + 3;
				}

				Health = 0;
				// Copies the HP bonus from the monster template first, so the recomputation uses
				// the template's value rather than the downloaded one.
				PVP_GameManager.PVPOpponentHero.PetMonsters [a].petmonster.battledata.HPBonusForLevelUp = MonsterData.monstersdataobjects [PVP_GameManager.PVPOpponentHero.PetMonsters [a].petmonster.TemplateCharacterArrayIndexID].HPBonusForLevelUp;
				Health = PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.VerifyHP_T_XP(HeroType.Roboto, false, 
				                                                                                            PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.TemplateCharacterArrayIndexID);
				// Health is replaced unless the computed value equals the stored maximum plus 50.
				// For example, stored 100 with computed 150 keeps 100, while computed 120 sets
				// 120.
				if (Health != PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.MaxHealth + 50) {
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.MaxHealth = Health;
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.SetStartingHealth (Health);
					PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.characterhealthbar = new CharacterHealthBar (Health);
				}
			}
			
		} // End of Pets
		
		
		
		//// I may need to Strip the Oppoenent's dice, if they went up too much:
		if (Changed) {
			
			// Held items are cleared by setting each ItemID to -1.
			if (PVP_GameManager.PVPOpponentHero.battledata.itemsheld != null) {
				for (int a = 0; a < PVP_GameManager.PVPOpponentHero.battledata.itemsheld.items.Length; a++) {
					PVP_GameManager.PVPOpponentHero.battledata.itemsheld.items [a].ItemID = -1;
				}
			}
			if (PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList != null) {
				for (int a = 0; a < PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList.Length; a++) {
					// Slots 0 and 1 are kept; every later slot becomes DiceType.None.
					if (a > 1) {
						PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList [a] = DiceType.None;
					}
				}
			}
			for (int a=0; a<PVP_GameManager.PVPOpponentHero.PetMonsters.Length; a++) {
				if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].MonsterID != -1) {
					
					if (PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster != null)
					{
						for (int c = 0; c < PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.itemsheld.items.Length; c++) {
							PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.itemsheld.items [c].ItemID = -1;
						}
					}
					if (PVP_GameManager.PVPOpponentHero.PetMonsters [a].petmonster != null &&
					    PVP_GameManager.PVPOpponentHero.PetMonsters [a].petmonster.battledata.ActiveDiceList != null) {
						for (int c = 0; c < PVP_GameManager.PVPOpponentHero.PetMonsters[a].petmonster.battledata.ActiveDiceList.Length; c++) {
							if (c > 1) {
								PVP_GameManager.PVPOpponentHero.PetMonsters [a].petmonster.battledata.ActiveDiceList [c] = DiceType.None;
							}
						}
					}
				}
				
			} // End of Pets
		}

	}
}
} // N
