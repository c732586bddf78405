/*
 * Sends an analytics event when a tutorial step ends. SetTutorial asks GetTutorialModeToString for
 * a label and a final-step flag based on the global Game1.tutorialmode. If a label is found, it
 * opens a Keen event on SollenexApple.mInstance, runs Common.SetCommon for the player, adds the
 * step label and flag, then closes the event. KeenStart must come before the adds, and KeenClose
 * must come after them. Modes without a label send nothing.
 */
using PrilaTro;
using UnityEngine;

namespace PrilaTro.Metrics
{
	class tutorialstep
	{
		public tutorialstep()
		{
			
		}

		internal static void SetTutorial(Player localplayer)
		{
			// This local switch gates the whole event. With it set to false, SetTutorial returns
			// without touching Keen.
			bool AnalyticsOn = true;

			if (AnalyticsOn)
			{
				string EventTitle = "tutorial_step_ends";

				bool IsFinal;

				// The label and IsFinal both come from the current tutorial mode, so this call
				// must happen while that mode still describes the step that just ended.
				string tutorialstep = GetTutorialModeToString(out IsFinal);

				// The text "null" is the sentinel for an unmapped mode. It is compared as a
				// string, not as a null reference, so no event is opened for such modes.
				if (tutorialstep != "null")
				{
					//Prepare for Keen data sent
					SollenexApple.mInstance.KeenStart(EventTitle);

					//Add Basic Info
					string Common = PrilaTro.Metrics.Common.SetCommon(localplayer);

					//Add Tutorial Step Info

					SollenexApple.mInstance.KeenAddEvent("tutorial_type", tutorialstep);
					// IsFinal is true for the steps that close a tutorial sequence, such as
					// PlayerCommitsToRollDoubleAttack with label 011 or PoisonDice04 with label
					// 201.
					SollenexApple.mInstance.KeenAddEvent("is_final", IsFinal);

					// Closing comes last, so that every field added above belongs to this event.
					SollenexApple.mInstance.KeenClose();
				}



			}
		}

		/// <summary>
		/// Labels carry a three-digit prefix whose hundreds digit groups a tutorial, for example
		/// 0xx for the first battle, 2xx for poison and 5xx for the dice smasher.
		/// </summary>
		internal static string GetTutorialModeToString(out bool IsFinal)
		{
			string RetVal = "null";
			// An out parameter must be set on every path, so it defaults to false for the unmapped
			// and non-final cases.
			IsFinal = false;

			switch (Game1.tutorialmode)
			{
				case ActiveTutorialMode.Welcome_ThisIsYourHero:
					RetVal = "000_thisisyourhero";
					break;

				case ActiveTutorialMode.Welcome_TheseAreTheEnemies:
					RetVal = "001_thisareenemies";
					break;

				case ActiveTutorialMode.StopTheDice:
					RetVal = "002_first_twodice_stopped";
					break;

				case ActiveTutorialMode.SelectTheEnemy:
					RetVal = "003_select_the_enemy";
					break;

				case ActiveTutorialMode.PerformTheFirstAttack:
					RetVal = "004_perform_first_attack";
					break;

				case ActiveTutorialMode.EnemyFirstAttackOnPlayer:
					RetVal = "005_monstersattackyouhero";
					break;

				case ActiveTutorialMode.EnemyRollAsManyDice:
					RetVal = "006_nolimittothenumberofdice";
					break;

				case ActiveTutorialMode.EnemyRollsAOneHold:
					RetVal = "007_rolling_one_willcause_attack_missed";
					break;

				// This mode keeps the "null" label, so no event is sent for it.
				case ActiveTutorialMode.EnemyRollsAOne:
					break;

				case ActiveTutorialMode.PlayerRollsDouble:
					RetVal = "008_roll_double";
					break;

				case ActiveTutorialMode.EarnHealth:
					RetVal = "009_earnhealth_through_kill";
					break;

				case ActiveTutorialMode.PlayerCommitsToRollDoubleAttack:
					RetVal = "011_attack_with_double";
					IsFinal = true;
					break;

				case ActiveTutorialMode.CaptureMonsters2:
					RetVal = "100_reolled_dice_to_catchMonster";
					break;

				case ActiveTutorialMode.CaptureTheMonsters04:
					RetVal = "101_attack_to_subdue";
					IsFinal = true;
					break;

				case ActiveTutorialMode.Menu_AssignMonster_TapExclaim:
					RetVal = "150_tapped_exclaim";
					break;

				case ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot:
					RetVal = "151_assigned_monster";
					IsFinal = true;
					break;

				case ActiveTutorialMode.PoisonDice01:
					RetVal = "200_poison_tutorial_01";
					break;

				case ActiveTutorialMode.PoisonDice04:
					RetVal = "201_poison_tutorial_finish";
					IsFinal = true;
					break;

				case ActiveTutorialMode.MenuBuildDice01:
					RetVal = "300_menu_dicebuild1";
					break;

				case ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot:
					RetVal = "301_menu_dicebuild2_tapdice";
					break;

				case ActiveTutorialMode.MenuBuildDice3_Appe:
					RetVal = "302_menu_dicebuild3_tapdice";
					break;

				case ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen:
					RetVal = "303_menu_dicebuild4_clickbuild_plan";
					break;

				case ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild:
					RetVal = "304_menu_dicebuild5_dice_built";
					IsFinal = true;
					break;

				case ActiveTutorialMode.Menu_CaptureDice01_TapHero:
					RetVal = "400_menu_capturedice_clickhero";
					break;

				case ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice:
					RetVal = "401_menu_capturedice_clickdice";
					break;

				case ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary:
					RetVal = "401_menu_capturedice_clickdice";
					IsFinal = true;
					break;

				case ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory:
					RetVal = "500_DiceSmasher_selectInventroy";
					break;

				case ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher:
					RetVal = "501_DiceSmasher_Clickbutton";
					break;

				case ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice:
					RetVal = "502_DiceSmasher_tap_add";
					break;

				case ActiveTutorialMode.Menu_DiceSmasher4_TapSmash:
					RetVal = "503_DiceSmasher_tapedsmash";
					IsFinal = true;
					break;

				case ActiveTutorialMode.Menu_Items01_TapANyCharacter:
					RetVal = "600_Items01_tapcharacter";
					break;

				case ActiveTutorialMode.Menu_Items02_TapItems:
					RetVal = "601_Items02_tapitems";
					break;

				case ActiveTutorialMode.Menu_Items03_TapItemToViewDetails:
					RetVal = "602_Itemstapped";
					IsFinal = true;
					break;

				// Any mode not listed also returns "null" with IsFinal false.
				default:
					break;
			}

			return RetVal;
		}
	}
}
