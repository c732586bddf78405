/*
 * Turns a quest's stored numbers into display text. GetQuestDescriptions fills four out values
 * from the quest's level, objective type, target, progress and an extra value. The level picks a
 * world zone and a level name. The objective type picks a title and a "progress/target" line with
 * a verb suffix. Where it is used, the extra value either indexes MonsterData.monstersdataobjects
 * or is appended as a number. GetDetailTextSTring maps the same objective type to a longer
 * explanation, which DetailTextBox shows. Both read only static TransitionalText fields and keep
 * no state.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro{
	namespace Quests{

		class QuestDescriptions{
			/// <summary>
			/// Empty, because both methods are static and need no instance.
			/// </summary>
			public QuestDescriptions () {
			}
			/// <summary>
			/// Every out parameter is assigned before any branch, so an objective type that no case
			/// matches still returns cleanly, with an empty title, a one-space progress line and
			/// zero percent.
			/// </summary>
			internal static void GetQuestDescriptions(out string TitleString, out string LevelString, out string Progressstring, out float PercentProgress, int Quest_Level, QuestObjecteType Quest_ObjectiveType, int Quest_ObjectiveTargetValue, int Quest_ObjectiveProgressValue, int QuestExtraValue){

				TitleString = string.Empty;

				LevelString = string.Empty;
				Progressstring = string.Empty;

				// PercentProgress is set to 0 here, and no branch below changes it.
				PercentProgress = 0;
				// A level of -1 means the quest is not tied to a level and yields the AnyLevel
				// text. Every other value, negative ones included, goes through the zone lookup;
				// for example, -5 lands in NearbyVillage.
				if(Quest_Level != -1){
					// RiskyTower is only an initial value; the chain below assigns a zone on every
					// path.
					WorldMapZone ZoneData = WorldMapZone.RiskyTower;
					// Each zone spans a block of 100 levels: below 100 is NearbyVillage, 100-199
					// is ValleyofTombs, 200-299 is CavesofHotFire, 300-399 is ForestofTrees, and
					// 400 and above is Lake.
					if(Quest_Level < 100){
						ZoneData = WorldMapZone.NearbyVillage;
					}else if(Quest_Level < 200){
						ZoneData = WorldMapZone.ValleyofTombs;
					}else if(Quest_Level < 300){
						ZoneData = WorldMapZone.CavesofHotFire;
					}else if(Quest_Level < 400){
						ZoneData = WorldMapZone.ForestofTrees;
					}else {
						ZoneData = WorldMapZone.Lake;
					}
					// The remainder gives the level within its zone. For 215 that is 15, so
					// GetLevelName receives 14 with CavesofHotFire.
					int LevelNumberCorrected = Quest_Level % 100;

					// GetLevelName always receives the remainder minus one, so a multiple of 100,
					// such as 300, gives remainder 0 and passes -1 with ForestofTrees.
					LevelString =  Game1.GetLevelName(LevelNumberCorrected - 1, ZoneData);
				}else{
					LevelString = TransitionalText.AnyLevel;
				}
				// This overrides the empty default with one space, so an unmatched type returns a
				// progress line of one space.
				Progressstring = " ";

				// Every matched case writes TitleString and a progress line of progress, "/",
				// target and a TransitionalText suffix; with progress 2 and target 5 the line
				// starts "2/5". The suffix depends on the objective: Defeated, Complete, Caught,
				// Rolled, Destroyed, Found or Stacked.
				switch(Quest_ObjectiveType){

				case QuestObjecteType.KillMonster:
					// KillMonster never indexes with -1. A missing monster value is replaced by 1
					// before the lookup, so this title always names a monster, unlike the capture
					// cases below.
					if(QuestExtraValue == -1){
						QuestExtraValue = 1;
					}
					// Any other QuestExtraValue must be a valid index into monstersdataobjects,
					// because it is used directly.
					TitleString = TransitionalText.QuestHuntSpecificMonster + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					// Kill counts use the Defeated suffix: progress 3 with target 10 gives "3/10"
					// followed by QuestDefeated.
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestDefeated;
					break;
				// The three no-damage objectives, for the hero, the monsters and the whole party,
				// differ only in title. Each counts with the Complete suffix and ignores
				// QuestExtraValue.
				case QuestObjecteType.BeatLevelWithNoDamageForHero:
					TitleString = TransitionalText.QuestBeatLevelWithNoDamageForHero;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				case QuestObjecteType.BeatLevelWithNoDamageForMonsters:
					TitleString = TransitionalText.QuestBeatLevelWithNoDamageForMonsters;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				case QuestObjecteType.BeatLevelWithNoDamageForWholeParty:
					TitleString = TransitionalText.QuestBeatLevelWithNoDamageForWholeParty;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue  + TransitionalText.QuestComplete;
					break;
				// No-monsters, plain BeatLevel and the three element objectives below follow the
				// same pattern: a fixed title plus the Complete suffix.
				case QuestObjecteType.BeatLevelWithNoMonsters:
					TitleString = TransitionalText.QuestBeatLevelWithNoMonsters;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue  + TransitionalText.QuestComplete;
					break;
				case QuestObjecteType.BeatLevel:
					TitleString = TransitionalText.QuestBeatLevel;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				case QuestObjecteType.BeatLevelWithFireElement:
					TitleString = TransitionalText.QuestBeatLevelWithFireElement;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;	
				case QuestObjecteType.BeatLevelWithWaterElemental:		
					TitleString = TransitionalText.QuestBeatLevelWithWaterElemental;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				case QuestObjecteType.BeatLevelWithWood:
					TitleString = TransitionalText.QuestBeatLevelWithWood;	
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				// CaptureMonster treats -1 as "any monster" and shows a separate generic title
				// without indexing monstersdataobjects.
				case QuestObjecteType.CaptureMonster:		

					if(QuestExtraValue == -1){
						TitleString = TransitionalText.QuestCaptureAnyMonster;
					}else{
						// With a monster index, the title is built in two steps: the Specific
						// prefix first, then the monster's Name appended.
						TitleString = TransitionalText.QuestCaptureAnyMonsterSpecific;
						TitleString = TitleString + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					}
					// Plain captures use the Complete suffix, while the catch objectives that
					// follow use Caught.
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				// The one-dice objective has a fixed title, and the extra value is not read.
				case QuestObjecteType.BeatLevelWithOnlyOneDice:					
					TitleString = TransitionalText.QuestBeatLevelWithOnlyOneDice;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				// From here on, the catch objectives count with the Caught suffix.
				case QuestObjecteType.CatchMultipleMonstersInOneRun:
					TitleString = TransitionalText.QuestCatchMultipleMonstersInOneRun;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;
				
				// QuestExtraValue is not read in this case, so the title is the fixed text alone.
				case QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage:

					TitleString = TransitionalText.QuestCatchAspecificMonsterAndTakeNoDamage;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;

				// The four class objectives (wizard, ninja, hunter, adventurer) each pair a fixed
				// title with the Complete suffix.
				case QuestObjecteType.UseWizardToDeatLevel:

					TitleString = TransitionalText.QuestUseWizardToDeatLevel;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.UseNinJaToBeatLevel:


					TitleString = TransitionalText.QuestUseNinJaToBeatLevel;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.UseHunterToCompleteLevel:

					TitleString = TransitionalText.QuestUseHunterToCompleteLevel;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.UseAdventurerToBeatLevel:

					TitleString = TransitionalText.QuestUseAdventurerToBeatLevel;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				// The four class-catch objectives share one rule. A value of -1 appends the
				// generic AnyMonster text to the class prefix, and any other value appends that
				// monster's Name, which must be a valid index.
				case QuestObjecteType.UseWizardToCatchSpecificMonster:

					if(QuestExtraValue == -1){
						TitleString = TransitionalText.QuestUseWizardToCatchSpecificMonster + TransitionalText.AnyMonster;
					}else{
						TitleString = TransitionalText.QuestUseWizardToCatchSpecificMonster + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					}
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;
				// This follows the same rule as the wizard case, with the ninja prefix.
				case QuestObjecteType.UseNinJaToCatchSpecificMonster:

					if(QuestExtraValue == -1){
						TitleString = TransitionalText.QuestUseNinJaToCatchSpecificMonster + TransitionalText.AnyMonster;
					}else{
						TitleString = TransitionalText.QuestUseNinJaToCatchSpecificMonster + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					}
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;
				// This follows the same rule as the wizard case, with the hunter prefix.
				case QuestObjecteType.UseHunterToCatchSpecificMonster:

					if(QuestExtraValue == -1){
						TitleString = TransitionalText.QuestUseHunterToCatchSpecificMonster + TransitionalText.AnyMonster;
					}else{
						TitleString = TransitionalText.QuestUseHunterToCatchSpecificMonster + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					}
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;
				// This follows the same rule as the wizard case, with the adventurer prefix.
				case QuestObjecteType.UseAdventurerToCatchSpecificMonster:

					if(QuestExtraValue == -1){
						TitleString = TransitionalText.QuestUseAdventurerToCatchSpecificMonster + TransitionalText.AnyMonster;
					}else{
						TitleString = TransitionalText.QuestUseAdventurerToCatchSpecificMonster + MonsterData.monstersdataobjects[QuestExtraValue].Name;
					}
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;


				// Doubles and triples rolled overall count with the Rolled suffix.
				case QuestObjecteType.RollThisManyDoubles:

					TitleString = TransitionalText.QuestRollThisManyDoubles;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestRolled;
					break;

				case QuestObjecteType.RollThisManyTriples:

					TitleString = TransitionalText.QuestRollThisManyTriples;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestRolled;
					break;

				// Doubles within a single level use Complete rather than Rolled.
				case QuestObjecteType.RollThisManyDoublesInALevel :

					TitleString = TransitionalText.QuestRollThisManyDoublesInALavel;
					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;
				// The dungeon-streak, one-hit boss and unequip objectives each have a fixed title
				// and the Complete suffix.
				case QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow :
					TitleString = TransitionalText.QuestDontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.OneHitKOABoss :
					TitleString = TransitionalText.QuestOneHitKOABoss;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon :
					// This is the only case that prints QuestExtraValue as a number: an extra
					// value of 4 gives the title followed by ": 4". No -1 check is made here, so
					// -1 prints as ": -1".
					TitleString = TransitionalText.QuestRollThisManyOnesAndStillWinTheDungeon + ": " + QuestExtraValue;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				case QuestObjecteType.UnequipAllItemsAndStillFinishTheDungeonWithNoDamage:
					TitleString = TransitionalText.QuestUnequipAllItemsAndStillFinishTheDungeonWithNoDamage;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				// PVP win streaks count with Complete.
				case QuestObjecteType.WinThisManyPVPBattlesInARow:
					TitleString = TransitionalText.QuestWinThisManyPVPBattlesInARow;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				// Chest destruction is the only objective that uses the Destroyed suffix.
				case QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom:
					TitleString = TransitionalText.QuestDestroyThisManyTreassureChestsInATreassureRoom;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestDestroyed;
					break;

				// Enemy kills in a dungeon share the Defeated suffix with KillMonster.
				case QuestObjecteType.KillThisManyEnemiesInThisDungaon:
					TitleString = TransitionalText.QuestKillThisManyEnemiesInThisDungaon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestDefeated;
					break;

				// The rare-monster objectives differ by verb: encounters use Found, kills use
				// Defeated and captures use Caught.
				case QuestObjecteType.EncounterThisManyRareMonsters:
					TitleString = TransitionalText.QuestEncounterThisManyRareMonstersInThisDungeon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestFound;
					break;

				case QuestObjecteType.KillThisManyRareMonsters:
					TitleString = TransitionalText.QuestKillThisManyRareMonstersInThisDungeon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestDefeated;
					break;

				case QuestObjecteType.CaptureThisManyRareMonsters:
					TitleString = TransitionalText.QuestCatureThisManyRareMonstersInThisDungeon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestCaught;
					break;

				// Poison boss kills count as Defeated.
				case QuestObjecteType.KillABossWithPoison:
					TitleString = TransitionalText.QuestKillABossWithPoison;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestDefeated;
					break;

				// The low-health finish uses Complete.
				case QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth:
					TitleString = TransitionalText.QuestFinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestComplete;
					break;

				// Risky-dice attacks are the only objective that uses the Stacked suffix.
				case QuestObjecteType.MakeAnAttackWithThisManyRiskyDice:
					TitleString = TransitionalText.QuestMakeAnAttackWithThisManyRiskyDice;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestStacked;
					break;

				// Item and shard finds both use Found, like rare-monster encounters.
				case QuestObjecteType.FindAnItemInThisDungeon:
					TitleString = TransitionalText.QuestFindAnItemInThisDungeon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestFound;

					break;

				case QuestObjecteType.FindAShardInThisDungeon:
					TitleString = TransitionalText.QuestFindAShardInThisDungeon;

					Progressstring = string.Empty + Quest_ObjectiveProgressValue + "/" + Quest_ObjectiveTargetValue + TransitionalText.QuestFound;
					break;
				}

			}

			/// <summary>
			/// Maps an objective type to its explanation for the detail box. It covers the same
			/// objective types, in the same order, as GetQuestDescriptions, and reads the Info
			/// field that matches each title field.
			/// </summary>
			internal static string GetDetailTextSTring( QuestObjecteType Quest_ObjectiveType){
				// This starts as one space, so an unmatched type gives the tutorial box a single
				// space.
				string  Detail = " ";
				// No monster value is passed in, so CaptureMonster and the class-catch cases
				// always return their generic text, whatever monster the quest names.
				switch(Quest_ObjectiveType){

				case QuestObjecteType.KillMonster:
					Detail = TransitionalText.QuestHuntSpecificMonsterInfo;
					break;
				case QuestObjecteType.BeatLevelWithNoDamageForHero:
					Detail = TransitionalText.QuestBeatLevelWithNoDamageForHeroInfo;	
					break;
				case QuestObjecteType.BeatLevelWithNoDamageForMonsters:
					Detail = TransitionalText.QuestBeatLevelWithNoDamageForMonstersInfo;	
					break;
				case QuestObjecteType.BeatLevelWithNoDamageForWholeParty:
					Detail = TransitionalText.QuestBeatLevelWithNoDamageForWholePartyInfo;	
					break;
				case QuestObjecteType.BeatLevelWithNoMonsters:
					Detail = TransitionalText.QuestBeatLevelWithNoMonstersInfo;	
					break;
				case QuestObjecteType.BeatLevel:
					Detail = TransitionalText.QuestBeatLevelInfo;	
					break;
				case QuestObjecteType.BeatLevelWithFireElement:
					Detail = TransitionalText.QuestBeatLevelWithFireElementInfo;
					break;	
				case QuestObjecteType.BeatLevelWithWaterElemental:		
					Detail = TransitionalText.QuestBeatLevelWithWaterElementalInfo;
					break;
				case QuestObjecteType.BeatLevelWithWood:
					Detail = TransitionalText.QuestBeatLevelWithWoodInfo;	
					break;

				case QuestObjecteType.CaptureMonster:		

					Detail = TransitionalText.QuestCaptureAnyMonsterInfo;
					break;
				case QuestObjecteType.BeatLevelWithOnlyOneDice:					
					Detail = TransitionalText.QuestBeatLevelWithOnlyOneDiceInfo;
					break;
				case QuestObjecteType.CatchMultipleMonstersInOneRun:
					Detail = TransitionalText.QuestCatchMultipleMonstersInOneRunInfo;
					break;

				case QuestObjecteType.CatchAspecificMonsterAndTakeNoDamage:
					Detail = TransitionalText.QuestCatchAspecificMonsterAndTakeNoDamageInfo;
					break;

				case QuestObjecteType.UseWizardToDeatLevel:

					Detail = TransitionalText.QuestUseWizardToDeatLevelInfo;
					break;

				case QuestObjecteType.UseNinJaToBeatLevel:

					Detail = TransitionalText.QuestUseNinJaToBeatLevelInfo;
					break;

				case QuestObjecteType.UseHunterToCompleteLevel:
					Detail = TransitionalText.QuestUseHunterToCompleteLevelInfo;
					break;

				case QuestObjecteType.UseAdventurerToBeatLevel:

					Detail = TransitionalText.QuestUseAdventurerToBeatLevelInfo;
					break;

				case QuestObjecteType.UseWizardToCatchSpecificMonster:

					Detail = TransitionalText.QuestUseWizardToCatchSpecificMonsterInfo;
					break;
				case QuestObjecteType.UseNinJaToCatchSpecificMonster:

					Detail = TransitionalText.QuestUseNinJaToCatchSpecificMonsterInfo;
					break;
				case QuestObjecteType.UseHunterToCatchSpecificMonster:

					Detail = TransitionalText.QuestUseHunterToCatchSpecificMonsterInfo;
					break;
				case QuestObjecteType.UseAdventurerToCatchSpecificMonster:

					Detail = TransitionalText.QuestUseAdventurerToCatchSpecificMonsterInfo;
					break;


				case QuestObjecteType.RollThisManyDoubles:

					Detail = TransitionalText.QuestRollThisManyDoublesInfo;
					break;

				case QuestObjecteType.RollThisManyTriples:

					Detail = TransitionalText.QuestRollThisManyTriplesInfo;
					break;

				case QuestObjecteType.RollThisManyDoublesInALevel :

					Detail = TransitionalText.QuestRollThisManyDoublesInALavelInfo;
					break;
				case QuestObjecteType.DontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARow :
					Detail = TransitionalText.QuestDontUseAnyPheonixUpsAndCompleteThisManyDingeonsInARowInfo;

					break;

				case QuestObjecteType.OneHitKOABoss :
					Detail = TransitionalText.QuestOneHitKOABossInfo;

					break;

				// This info carries no count, because QuestExtraValue is not a parameter here.
				case QuestObjecteType.RollThisManyOnesAndStillWinTheDungeon :
					Detail = TransitionalText.QuestRollThisManyOnesAndStillWinTheDungeonInfo;

					break;

				case QuestObjecteType.UnequipAllItemsAndStillFinishTheDungeonWithNoDamage:
					Detail = TransitionalText.QuestUnequipAllItemsAndStillFinishTheDungeonWithNoDamageInfo;

					break;

				case QuestObjecteType.WinThisManyPVPBattlesInARow:
					Detail = TransitionalText.QuestWinThisManyPVPBattlesInARowInfo;

					break;

				case QuestObjecteType.DestroyThisManyTreassureChestsInATreassureRoom:
					Detail = TransitionalText.QuestDestroyThisManyTreassureChestsInATreassureRoomInfo;

					break;

				case QuestObjecteType.KillThisManyEnemiesInThisDungaon:
					Detail = TransitionalText.QuestKillThisManyEnemiesInThisDungaonInfo;

					break;

				case QuestObjecteType.EncounterThisManyRareMonsters:
					Detail = TransitionalText.QuestEncounterThisManyRareMonstersInThisDungeonInfo;

					break;

				case QuestObjecteType.KillThisManyRareMonsters:
					Detail = TransitionalText.QuestKillThisManyRareMonstersInThisDungeonInfo;

					break;

				case QuestObjecteType.CaptureThisManyRareMonsters:
					Detail = TransitionalText.QuestCatureThisManyRareMonstersInThisDungeonInfo;

					break;

				case QuestObjecteType.KillABossWithPoison:
					Detail = TransitionalText.QuestKillABossWithPoisonInfo;

					break;

				case QuestObjecteType.FinishADungeonWithYouHeroHavingLessThan25PercentStartingHealth:
					Detail = TransitionalText.QuestFinishADungeonWithYouHeroHavingLessThan25PercentStartingHealthInfo;

					break;

				case QuestObjecteType.MakeAnAttackWithThisManyRiskyDice:
					Detail = TransitionalText.QuestMakeAnAttackWithThisManyRiskyDiceInfo;

					break;

				case QuestObjecteType.FindAnItemInThisDungeon:
					Detail = TransitionalText.QuestFindAnItemInThisDungeonInfo;
					break;

				case QuestObjecteType.FindAShardInThisDungeon:
					Detail = TransitionalText.QuestFindAShardInThisDungeonInfo;
					break;
				}
				// DetailTextBox passes this string straight into TutorialBox.SetUpTutorial.
				return Detail;
			}


		}
	}
}
