/*
 * Runs the in-menu tutorials as step machines keyed on the shared tutorialmode field. Each
 * Deactivate method moves tutorialmode to the next step, calls SetUpMenuTutorial and clears the
 * caller's ResetTutorialToNone flag so the tutorial stays active. On their last step most of them
 * unlock the menu controls that earlier steps locked, mark the tutorial done in
 * Player.TutorialsCompletedArray and save when g_autoSave is set. UpdateItemsSelection runs during
 * the items tutorial, holding the locks in place and calling DeactivateMenuTutorial once the
 * screen reaches the awaited state. The SetUp and Draw methods place the tutorial box, arrows,
 * guide character and finger-swipe example for each step, and draw the one control the current
 * step points at.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.WorldMapNewAreaReveal;
using Ionic.Zlib;
using PrilaTro.Overworld;

namespace PrilaTro
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{


		#region TUTORIALS
		/// <summary>
		/// Updates only during certain phases of the tutorial
		/// </summary>
		/// <param name="EmptyInputs"></param>
		public void UpdateItemsSelection(ref bool EmptyInputs)
		{
			// Cleared before any mode is checked, and no branch sets it to true, so the caller
			// always reads false after this method returns, even in the Items04 mode.
			EmptyInputs = false;
			// The first items step leaves only the first non-grid hero icon tappable. It ends when
			// character select switches to HeroSelect mode.
			if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
			{
				// A half-strength fade is reapplied on every update while this step is shown.
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
				// turn off all character buttons except the first one;
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					// Index 0 is skipped so the first hero remains the single tap target.
					if (i != 0)
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
				}
				// top 3 buttons
				foreach (FramedButton button in submenubuttons)
				{
					// These locks are set again on every update, so any code that re-enables the
					// buttons between frames is undone on the next frame.
					button.SetDisabled();
				}
				// turn off nav buttons
				foreach (FramedButton button in framedbuttons)
				{
					button.SetDisabled();
				}
				// turn off back to map button
				PrilaTro.WorldMap.BackToMapButton.LerpOffScreen();
				// vLocation is set to ActiveTargetLocation straight after LerpOffScreen, so the
				// button jumps to that target this frame instead of moving there over time.
				PrilaTro.WorldMap.BackToMapButton.vLocation =PrilaTro.WorldMap.BackToMapButton.ActiveTargetLocation;
				PrilaTro.WorldMap.BackToMapButton.SetDisabled();

				if (TutorialTimer < -1) // initial wait                           
					EmptyInputs = false; // we don't check this for the first tap

				// Wait until player taps on test button.
				if (PrilaTro.CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
				{
					// This check runs on every update until HeroSelect mode is reached. The step
					// then ends at once.
					DeactivateMenuTutorial();
				}
				// we can't check status bar for "opening chest"
				Feature_MenuStatusBarFullyDisabled = true;
				// Hands this frame's taps to the tutorial box so the player can tap through its
				// text.
				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
			}


			else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
			{
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.5f;
				// This step keeps the fade and also turns off the stamina features. The stamina
				// feature is only turned back on by the Items04 branch of
				// DeactivateAssignItemsTutorial.
				Feature_SP_Stamina_Disabled = true;
				// turn off ok button
				CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
				// Every hero icon, in both the non-grid and grid arrays, loses taps. The player is
				// left with the items path only.
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
				}
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
				}
				if (TutorialTimer < -1) // initial wait                           
					EmptyInputs = false; // we don't check this for the first tap

				// Wait until player taps on test button.
				if (PrilaTro.CharacterSelect.customizationController.customizationMode == CustomizationMode.SelectItems)
				{
					// The step ends once the customization controller is in SelectItems mode.
					DeactivateMenuTutorial();
				}
				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);

			}

			else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
			{
				if (TutorialTimer < -1) // initial wait                           
					EmptyInputs = false; // we don't check this for the first tap

				// Wait until player taps on test button.
				CharacterSelect_Customization_OKButton.ForceOffScreen();
				// The step ends as soon as ItemsScreenController.ShowingFF_View turns true.
				if (ItemsScreenController.ShowingFF_View)
				{
					DeactivateMenuTutorial();
				}
				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
			}

			else if (tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
			{
				// are running through normal customization controls for this tutorial.
				// Nothing to see here.
			}
		}

		/// <summary>
		/// We are on multi-touch.
		/// </summary>
		/// <param name="ResetTutorialToNone"></param>
		public void DeactivateGoToTownTutorial(ref bool ResetTutorialToNone)
		{
			// Eight town-reveal steps are chained here. Each of the first seven assigns the next
			// mode before calling SetUpMenuTutorial, and the setup methods in this file branch on
			// tutorialmode. Setting ResetTutorialToNone to false keeps the tutorial running after
			// the call.
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_IntroduceTown;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}

			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_IntroduceTown2;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_Repaired;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
			{
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
			{
				// The town map feature is switched back on before the final step, the only step in
				// this chain that turns it on.
				Feature_TownMapDisabled = false;
				tutorialmode = ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName;
				SetUpMenuTutorial();
				ResetTutorialToNone = false;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
			{
				// The last step only records completion. It leaves ResetTutorialToNone as the
				// caller passed it, and it does not save or unlock any menu controls.
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.TownRevealInMenu)] = true;
			}
		}


		/// <summary>
		/// We are on multi-touch.
		/// </summary>
		/// <param name="ResetTutorialToNone"></param>
		public void DeactivateAssignMonsterTutorial_ViaTown(ref bool ResetTutorialToNone)
		{
			// The step after ZoomOutToMap is 03, so no 02 step is entered in this chain.
			if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster05_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
			{
				// The final step undoes the hero locks, turns the Kong button and the status bar
				// back on, and records the tutorial.
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
				// turn back on hero buttons
				for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = false;
				}
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}
				feature_KongButtonDisabled = false;
				Feature_MenuStatusBarFullyDisabled = false;
				// PlayerTutorialsComplete is assigned a fixed value rather than incremented. In
				// this file the values are 1 for monster assignment, 2 for dice building, 3 for
				// capture dice, 4 for smashing and 5 for items.
				Player.PlayerTutorialsComplete = 1;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)] = true;
				// The save happens only when g_autoSave is on. Otherwise the completion flags stay
				// in memory until a later save.
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);

			}
		}
		/// <summary>
		/// We are on multi-touch.
		/// </summary>
		/// <param name="ResetTutorialToNone"></param>
		public void DeactivateAssignMonsterTutorialOld(ref bool ResetTutorialToNone)
		{
			// A three-step chain starting at TapExclaim. Its final step unlocks the same controls
			// and records the same tutorial entry as DeactivateAssignMonsterTutorial_ViaTown.
			if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
			{
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
				// turn back on hero buttons
				for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = false;
				}
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}
				feature_KongButtonDisabled = false;
				Feature_MenuStatusBarFullyDisabled = false;
				Player.PlayerTutorialsComplete = 1;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);

			}
		}

		/// <summary>
		/// Six eco-house steps; the first five only advance to the next step.
		/// </summary>
		public void DeactivateEcoHouseTutorial(ref bool ResetTutorialToNone)
		{
			if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse05_Summary;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
			{
				// Completion is saved before the hint flags change. HintActivated is cleared,
				// HintDeactivated is set, and the arrow for this tutorial is forced unblocked.
				WorldMapHorizontalLocationManager.HintActivated = false;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.Menu_EcoFreedomePeopleBuildHouse)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);

				WorldMapHorizontalLocationManager.HintDeactivated = true;
				WorldMapHorizontalLocationManager.ForceUnBlockArrowForEcoHouseTutorial = true;
			}
		}

		public void DeactivateBuildDiceTutorial(ref bool ResetTutorialToNone)
		{
			// Six dice-building steps, followed by a seventh mode that is handled only when a map
			// zoom-out is pending.
			if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice3_Appe;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice4_BuyPlans;
				// The dice builder's back button is blocked from the BuyPlans step until the final
				// step clears the flag again.
				DiceBuilder_FramedButtons.DeactivateBackButtonForTutorial = true;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild)
			{
				// The final step unlocks dice customization, every custom dice entry for the
				// selected hero and every non-null non-grid hero icon, and turns the status bar
				// back on.
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
				DiceBuilder_FramedButtons.DeactivateBackButtonForTutorial = false;
				Feature_Customization_DiceCustomizationDisabled = false;
				for (int i = 0; i < CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
				{
					CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].BlockTaps = false;
				}
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					// Null entries in the icon array are skipped here.
					if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i] != null)
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}
				Feature_MenuStatusBarFullyDisabled = false;
				Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;
				Player.PlayerTutorialsComplete = 2;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceBuildingTutorial)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);
				// This flag is set after the save, so it is not part of what this save records.
				WaitingForBuildScreenToExitToActivateAssignDiceTutorial = true;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce && WillZoonOutToMapAfterThisTutorialIsComplete == true)
			{
				WillZoonOutToMapAfterThisTutorialIsComplete = false;
				WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
				// AreaUnlocked is set to 1 here; the items tutorial sets 4.
				WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 1;
			}


		}


		public void DeactivateCaptureDice(ref bool ResetTutorialToNone)
		{
			// Four capture-dice steps. The fourth, the summary, finishes the tutorial.
			if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
			{
				// The forced fade is cleared to 0 so the menu draws normally again.
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.0f;
				Feature_Customization_DiceCustomizationDisabled = false;
				Feature_SP_Stamina_Disabled = false;
				ReenableAllThsSHitOnTheMenu(localplayer);
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i] != null)
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

				// Records the value 3, as described for PlayerTutorialsComplete above.
				Player.PlayerTutorialsComplete = 3;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuCaptureDiceTutorial)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);
			}


		}

		/// <summary>
		/// The localplayer parameter hides the field of the same name, so the save calls in this
		/// method use the player passed in.
		/// </summary>
		public void DeactivateSmashDice(ref bool ResetTutorialToNone, Player localplayer)
		{
			if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher4_TapSmash;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
			{
				// Completion is recorded and saved at the TapSmash step, before the two summary
				// steps, so the entry is already set if the summary is never finished.
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)] = true;
				Player.PlayerTutorialsComplete = 4;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher6_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
			{
				// The last step only re-enables the menu and the smasher buttons. It sets the same
				// completion entry again and saves a second time.
				ReenableAllThsSHitOnTheMenu(localplayer);
				DiceSmasher.DisableButtonsForDiceSmasher = false;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);
			}

		}


		public void DeactivateAssignItemsTutorial(ref bool ResetTutorialToNone)
		{
			// Steps 1 and 2 only advance. Step 3 finishes the tutorial with completion value 5.
			if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
			{
				tutorialmode = ActiveTutorialMode.Menu_Items02_TapItems;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
			{
				tutorialmode = ActiveTutorialMode.Menu_Items03_TapItemToViewDetails;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
			{
				// Dice and capture-dice customization are both turned back on along with the rest
				// of the menu.
				ReenableAllThsSHitOnTheMenu(localplayer);
				Feature_Customization_DiceCustomizationDisabled = false;
				Feature_Customization_CaptureDiceDisabled = false;

				Player.PlayerTutorialsComplete = 5;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuItemsTutorial)] = true;
				if (g_autoSave)
					SaveLoad.SaveScores(localplayer);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
			{
				// The stamina features, turned off by UpdateItemsSelection in step 2, come back on
				// here.
				Feature_SP_Stamina_Disabled = false;
				// The flag is cleared before the reveal starts, so the area 4 reveal fires only
				// once.
				if (WillZoonOutToMapAfterThisTutorialIsComplete == true)
				{
					WillZoonOutToMapAfterThisTutorialIsComplete = false;
					WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
					WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 4;
				}
			}
		}

		#endregion
		#region DRAW TUTORIALS
		private void DrawCaptureDiceTutorial()
		{
			// In the first capture step the first non-grid hero icon is drawn on its own. The
			// array is checked for null, but element 0 is not.
			if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
			{
				if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID != null)
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0].DrawCharacterSelectIcon(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
			{
				// The capture dice HUD is drawn for the selected hero, shifted by the dice offset
				// manager's Offset plus the dicopedia's vertical offset.
				CharacterSelect.customizationController.diceHUDcontroller.capturedicehudcontroller.DrawCaptureDiceHUD(GameFont, pointspritebatchtoplayer, SpriteSheet, CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.Offset + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, localplayer.heroes[SelectedLocalPlayerID]);
			}
		}
		private void DrawDiceSmashTutorial()
		{
			// Step 1 draws the uncut dice in the status bar. Step 2 draws the inventory buttons.
			if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
			{
				menustatusbar.DrawUncutDiceInStatisBar(pointspritebatchtoplayer, SpriteSheet);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
			{
				inventoryviewer.DrawInventoryButtons(pointspritebatchtoplayer, SpriteSheet, GameFont);
			}
		}



		#endregion
		public void SetUpTownRevealTutorial()
		{
			// Acts only in the TownRevealGoBackToMap step. The button lists are null-checked
			// because this setup can run before they are built.
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
			{
				if (submenubuttons != null)
				{
					foreach (FramedButton button in submenubuttons)
					{
						button.SetDisabled();
					}
				}
				if (framedbuttons != null)
				{
					foreach (FramedButton button in framedbuttons)
					{
						button.SetDisabled();
					}
				}
				Feature_MenuStatusBarFullyDisabled = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(80, 340), "XXXXXXXXXXXXXXXXXXXXXX", 4f);
				feature_KongButtonDisabled = true;
				PrilaTro.WorldMap.BackToMapButton.LerpOffScreen();
				// The back-to-map button is updated once right away with the current taps and the
				// value 10.
				PrilaTro.WorldMap.BackToMapButton.UpdateButton(this.MultiTouchTapArray, 10);
			}
		}

		public void SetUpMapRevealTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
			{
				// The first step delegates all of its setup to DoSwipeIntro.
				DoSwipeIntro();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
			{
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.6f;
				TutorialTimer = 0.5f;
				// A fresh guide character is created only in this step. The ExplainClickOnBuilding
				// step calls lerpOffScreen on it, so that step depends on this one having run
				// first.
				tutorialcharacter = new TutorialCharacterForTown();
				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal03_Map, GameFont, tutorialmode, true, new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
				// The box frame is switched to its speech style while the character talks.
				tutorialbox.paragraph.ff_frame.SetForSpeech();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
			{
				TutorialTimer = 0.5f;
				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal04_Map2, GameFont, tutorialmode, true, new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.6f;
				tutorialbox.paragraph.ff_frame.SetForSpeech();

			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
			{
				// The fade is dropped to 0 so the town stays visible while the arrow points at the
				// pen.
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.0f;
				TutorialTimer = 0.5f;
				tutorialcharacter.lerpOffScreen();
				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal05_MapRepair, GameFont, tutorialmode, true, new Vector2(300, IdentifierUncutDice_Pack_hardcoded_price3), "XXXXXXXXXXXXXXXXXXXXXXXX", 4f);
				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = GetArrowToPointAtMonsterPenLocation();
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 1f;
				// Add appends to the existing tutorialarrows list. The later steps that show
				// arrows build a new list first.
				tutorialarrows.Add(arrow);
				DrawTutorialArrow = true;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
			{
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal06_MapJustCompletedRepair, GameFont, tutorialmode, true, new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, IdentifierUncutDice_Pack_hardcoded_price3), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
			{
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal07_GoBackToMap, GameFont, tutorialmode, true, new Vector2(80, 110), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
				// The list is replaced with an empty one, so no arrow from the earlier step is
				// kept while the finger swipe shows.
				tutorialarrows = new List<TutorialArrow>();
				DrawFingerSwipe = true;
				fingerswipeexample = new MenuTutorialFingerSwipeExample(true);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
			{
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal08_SelectArea, GameFont, tutorialmode, true, new Vector2(280, 240), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4f);
				tutorialarrows = new List<TutorialArrow>();
				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = new Vector2(110, 110);
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 1f;
				// The arrow's Y becomes 110 + 110·ratio − 50. For example, a ratio of 1 gives 170
				// and a ratio of 1.5 gives 225.
				arrow.vLocation.Y += 110 * ScreenRatioUpwardsMultiplier.Y - 50;
				tutorialarrows.Add(arrow);
				DrawTutorialArrow = true;
			}
		}

		private void SetUpTransitionToTown()
		{
			// A lighter 0.4 fade is used than the 0.6 of the town introduction steps.
			ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
			DrawTutorialArrow = true;
			tutorialarrows = new List<TutorialArrow>();
			TutorialArrow arrow = new TutorialArrow(false);
			arrow.vLocation = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, 380);
			arrow.DrawOrigin.Y = 9;
			arrow.scale = PixelScale * 1f;
			// The Y starts at 380, so a ratio of 1 gives 380 + 110 − 50 = 440.
			arrow.vLocation.Y += 110 * ScreenRatioUpwardsMultiplier.Y - 50;
			tutorialarrows.Add(arrow);
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal02_GoToMap, GameFont, tutorialmode, true, new Vector2(80, 270), "XXXXXXXXXXXXXXX", 4f);
		}

		private void SetUpZoomBackFromLevelSelectToMap()
		{
			ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
			DrawTutorialArrow = true;
			tutorialarrows = new List<TutorialArrow>();
			TutorialArrow arrow = new TutorialArrow(false);
			arrow.vLocation = new Vector2(IdentifierUncutDice_Pack_hardcoded_price3, 400);
			arrow.DrawOrigin.Y = 9;
			arrow.scale = PixelScale * 1f;
			// The Y starts at 400, so a ratio of 1 gives 460.
			arrow.vLocation.Y += 110 * ScreenRatioUpwardsMultiplier.Y - 50;
			tutorialarrows.Add(arrow);
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(80, 270), "XXXXXXXXXXXXXXX", 4f);

			// The button is relabelled for the map and its text flashes gold to draw the eye.
			PrilaTro.WorldMap.BackToMapButton.SetButtonText(false, AllGameText.Menu_Map, " ");
			PrilaTro.WorldMap.BackToMapButton.GoldenFlashingText = true;
			WorldMapHorizontalLocationManager.HintActivated = true;
		}
		public void DoSwipeIntro()
		{
			// DoSwipeIntro first runs the full zoom-back setup, then overrides part of it. The
			// arrow is hidden and the list emptied, and the box moves to (50, 160). The button
			// text, the gold flash and HintActivated from that setup all remain.
			SetUpZoomBackFromLevelSelectToMap();

			Feature_TownHintUIDisabled = true;
			// HintActivated, set just above, and HintDeactivated are both true after this line.
			WorldMapHorizontalLocationManager.HintDeactivated = true;
			DrawTutorialArrow = false;
			tutorialarrows = new List<TutorialArrow>();
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(50, 160), "XXXXXXXXXXXXXXXX", 4f);
			DrawFingerSwipe = true;
			fingerswipeexample = new MenuTutorialFingerSwipeExample(false);
		}


		public Vector2 GetArrowToPointAtMonsterPenLocation()
		{
			float TownDefaultVerticalOffset = PrilaTro.Overworld.MobileDragController.TownDefaultVerticalOffset;
			// X is fixed at 650. Y is the town offset plus 440 scaled by the ratio, so an offset
			// of 0 and a ratio of 1 gives 440.
			Vector2 ret = new Vector2(650, TownDefaultVerticalOffset + 440 * ScreenRatioUpwardsMultiplier.Y);
			return ret;
		}

		public static Vector2 ConvertToWorldMapLocation(Vector2 currentLocation)
		{
			Vector2 ret = Vector2.Zero;
			// X is kept and Y is scaled, then shifted by the town offset. For example, (100, 200)
			// with a ratio of 1.5 and an offset of 30 gives (100, 330).
			ret = new Vector2(currentLocation.X, PrilaTro.Overworld.MobileDragController.TownDefaultVerticalOffset + currentLocation.Y * ScreenRatioUpwardsMultiplier.Y);

			return ret;
		}


	}
}
