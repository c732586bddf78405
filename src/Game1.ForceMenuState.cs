/*
 * Turns a one-shot request held in forcemenustatetoThis into a specific menu screen: world map,
 * town, level select, hero, monster slot, dice, item, capture dice, eco freedom or fusion.
 * UpdateForceMenuState acts only in the Menu game state. Most branches chain helpers in a fixed
 * order: ForceToMapView rebuilds the menu, ForceToLevelSelect zooms into the active area, and a
 * focus call picks the hero or a monster before the final screen is set up. The helpers share
 * Game1 fields such as SelectedLocalPlayerID and PetMonstersIndex_toShow, CharacterSelect's static
 * selection fields and the character select screen's icon arrays. The same partial class also sets
 * up and updates the legacy and revised PVP lobbies, stores downloaded trophy dice data, steps the
 * round-over state, and holds an in-app purchase observer that reports no payments.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
	public partial class Game1 : Game
	{
		/// <summary>
		/// Consumes the pending request once. Nothing happens outside GameState.Menu or when the
		/// request is None. Whichever branch runs, the request is reset to None at the end, so it
		/// does not fire again on the next call.
		/// </summary>
		public void UpdateForceMenuState()
		{
			if (gamestate == GameState.Menu && forcemenustatetoThis != CustomizationMode.None)
			{
				// Level select and town view keep RiskyTower here. ForceToLevelSelect may still
				// move it later, depending on SwitchingBackToTower.
				if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && forcemenustatetoThis != CustomizationMode.ForceToLevelSelect && forcemenustatetoThis != CustomizationMode.ForceToTownView)
				{
					WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
				}
				OverlayExiting = false;
				// The branches build on each other: map view resets menu state, level select zooms
				// in on top of that reset, and the focus call needs the zoomed-in character select
				// screen. Calling a later step alone would work on a stale map and grid.
				if (forcemenustatetoThis == CustomizationMode.ForceToMapView)
				{
					ForceToMapView();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToTownView)
				{
					ForceToMapView();
					ForceToTownView();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToLevelSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToHeroSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToHuntersHouse)
				{
					// Only the overlay mode changes here; the map and menu are left as they are.
					overlaymode = OverlayMode.MonsterHunterScreenSetUp;
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();

					// Clears the swap mark on every pet monster, so only the one marked below ends
					// up selected.
					for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
					{
						localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap = false;
					}

					// -1 means no monster is chosen. It is replaced with 0 so the PetMonsters and
					// grid icon indexing below stays in range.
					if (CharacterSelect.SelectedPetMonsterControllerID == -1)
					{
						CharacterSelect.SelectedPetMonsterControllerID = 0;
					}

					localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SelectedForSwap = true;

					CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;

					// The monster is selected and focused first, then the grid is rebuilt around
					// that ID, then the grid icon is selected and hot-marked. The hot mark is set
					// last so the rebuild does not clear it.
					character_monsterSelectScreen.characterselect.SelectMonster_ThenFocusToMonser(CharacterSelect.SelectedPetMonsterControllerID, localplayer, SelectedLocalPlayerID, this, false, true, character_monsterSelectScreen.characterselect);
					character_monsterSelectScreen.characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);

					character_monsterSelectScreen.characterselect.NewGridIconSelectOnMonsterGrid(CharacterSelect.SelectedPetMonsterControllerID, localplayer, SelectedLocalPlayerID, this);

					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;

					CameFromForceStateForOverrideMonsterGrid = true;

					HeroSelectedForCustomizationRatherThanMonster = false;
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToEmptyMonsterSlot)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();

					// GetEmptySlot returns a 0-based party slot, and the helper takes it 1-based.
					// For party slots [4, -1, 2], GetEmptySlot gives 1 and 2 is passed, so monster
					// index 1 is selected and party icon 2 is hot-marked.
					int ThisIsTheIndexFromTheSlots = GetEmptySlot();
					ForceToEmptyMonsterSlotForThisHero(ThisIsTheIndexFromTheSlots + 1, false);
					HeroSelectedForCustomizationRatherThanMonster = false;
					CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterSlot)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();

					int ThisIsTheIndexFromTheSlots = GetEmptySlot();

					ForceToEmptyMonsterSlotForThisHero(ThisIsTheIndexFromTheSlots + 1, false);
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToHeroDiceSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();
					CreateDiceSelect();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();

					DiceSlotToAutoSelect = 3;

					// Finds the party slot holding the monster to show. If several slots match,
					// the last one wins. If none matches, PetMonstersActiveMonsterSlot_toSelect
					// keeps whatever value it had.
					CharacterSelect.SelectedPetMonsterControllerID = PetMonstersIndex_toShow;

					for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					{
						if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == PetMonstersIndex_toShow)
						{
							PetMonstersActiveMonsterSlot_toSelect = i;
						}
					}

					CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;

					if (PetMonstersIndex_toShow < 0)
					{
						PetMonstersIndex_toShow = 0;
					}

					if (PetMonstersActiveMonsterSlot_toSelect < 0)
					{
						PetMonstersActiveMonsterSlot_toSelect = 0;
					}

					CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);

					// With grid indexing the slot value hot-marks a grid icon directly, and
					// SelectedPetMonsterControllerID is not overwritten inside the helper.
					ForceToEmptyMonsterSlotForThisHero(PetMonstersActiveMonsterSlot_toSelect, true);

					CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;
					CharacterSelect.SelectedPetMonsterControllerID = PetMonstersIndex_toShow;

					HeroSelectedForCustomizationRatherThanMonster = false;
					// CreateDiceSelect clears every icon's selection. The hot mark and swap mark
					// on the next two lines must therefore come after it.
					CreateDiceSelect();
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;
					localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SelectedForSwap = true;
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
					// Focuses the hero or re-selects the current monster, depending on
					// HeroSelectedForCustomizationRatherThanMonster.
					ForceToActiveCharacter();

					CreateDiceSelect();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForeToCaptureDice)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToActiveCharacter();

					ForceToCaptureDice();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToItemSelect)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToActiveCharacter();
					// Swap buttons are cycled off before the items screen starts its transition.
					CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
					ForceToItemSelect();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToFreeMonsterEcoView)
				{
					ForceToMapView();
					ForceToLevelSelect();
					ForceToFocussedOnHeroCharacter();

					// Passing 1 selects monster index 0, hot-marks party icon 1 and leaves
					// SelectedPetMonsterControllerID at 0.
					ForceToEmptyMonsterSlotForThisHero(1, false);
					ForceToEcoFreedomScreen();
				}
				else if (forcemenustatetoThis == CustomizationMode.ForceToDNAView)
				{
					overlaymode = OverlayMode.FusionSetUp;
				}

				// Reset only after every helper has run, because
				// ForceToEmptyMonsterSlotForThisHero and CreateDiceSelect read the request to
				// choose their behaviour.
				forcemenustatetoThis = CustomizationMode.None;
				if (ForcedStateCameFromResultsShortCut)
				{
					// For requests from the results shortcut, the menu is updated in the same
					// call, not on a later pass.
					UpdateMenu();
				}
			}
		}

		/// <summary>
		/// Both paths focus the hero first. The monster path then switches to grid selection and
		/// re-selects SelectedPetMonsterControllerID through grid indexing. This needs that ID to
		/// be a valid grid index.
		/// </summary>
		public void ForceToActiveCharacter()
		{
			if (HeroSelectedForCustomizationRatherThanMonster)
			{
				ForceToFocussedOnHeroCharacter();
			}
			else
			{
				ForceToFocussedOnHeroCharacter();

				CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;

				ForceToEmptyMonsterSlotForThisHero(CharacterSelect.SelectedPetMonsterControllerID, true);
			}
		}

		/// <summary>
		/// Returns a 1-based slot value and defaults to 1 when the hero is selected or no party
		/// slot index equals selectedMonsterID. For party [5, -1, 3] and selectedMonsterID 2 the
		/// result is 4. If selectedMonsterID points at an empty slot (-1), the result is 0.
		/// </summary>
		public int GetMonsterSlotFromTown()
		{
			int ThisIsTheIndexFromTheSlots = 1;
			if (!HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					if (i == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
					{
						ThisIsTheIndexFromTheSlots = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] + 1;
					}
				}
			}

			return ThisIsTheIndexFromTheSlots;
		}

		/// <summary>
		/// Returns the first party slot holding -1; the second test keeps later empty slots from
		/// replacing it. [3, 7, -1] gives 2 and [-1, -1] gives 0. A full party or an empty array
		/// also gives 0, so callers cannot tell that case from slot 0 being empty.
		/// </summary>
		public int GetEmptySlot()
		{
			int ThisIsTheIndexFromTheSlots = -1;
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == -1 && ThisIsTheIndexFromTheSlots == -1)
				{
					ThisIsTheIndexFromTheSlots = i;
				}
			}
			if (ThisIsTheIndexFromTheSlots == -1)
			{
				ThisIsTheIndexFromTheSlots = 0;
			}

			return ThisIsTheIndexFromTheSlots;
		}

		public void ForceToMapView()
		{
			CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
			// RiskyTower is left only when no swipe back to the tower is in progress.
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !PrilaTro.Overworld.Mobile_SwipeToTownManager.SwitchingBackToTower)
			{
				WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
			}

			// Returns the map to a fixed state: reset horizontal location, tower off, world map
			// heading, no overlay, rebuilt menu and mode buttons.
			WorldMapHorizontalLocationManager.ForceReset();

			RiskyTowerActive = false;

			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
			ScreenHeading.BringOnNewScreenHeading();
			overlaymode = OverlayMode.None;

			SetUpMenu();
			worldmap.ResetForMenu(localplayer, partyportraits, this);
			// Setting both the next and the current state to Quests leaves no pending menu
			// transition.
			NextMenuState = MenuState.Quests;
			menustate = MenuState.Quests;
			SetUpModeButtons();
			// A new list replaces any submenu buttons that were open before the forced jump.
			submenubuttons = new List<FramedButton>();
			MapIconButton.PositionOfrOriginalObject = new Vector2(110f, 255f);
		}

		/// <summary>
		/// Only sets flags here: the town map flag and a zero lateral offset for the character
		/// select menu.
		/// </summary>
		private void ForceToTownView()
		{
			WorldMap.ForceToTownMap = true;

			CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu = 0;
		}

		private void ForceToLevelSelect()
		{
			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
			ScreenHeading.BringOnNewScreenHeading();
			// Un-zooms every map icon and resets island alpha and colour, so level select starts
			// from a neutral map.
			for (int i = 0; i < WorldMap.NumberOfAreas; i++)
			{
				worldmap.MapIcons[i].SetZoomIn(false);
			}
			for (int i = 0; i < worldmap.Island.Length; i++)
			{
				worldmap.Island[i].SetAlpha(true, 0.2f, 0f, 0f);
				worldmap.Island[i].SetAlpha(false, 0f, 0f, 0f);
				worldmap.Island[i].SetAllColours(1f, 1f, 1f);
			}

			// Arena, DailyDungeon and RiskyTower (unless switching back) are turned into
			// NearbyVillage before the shared zoom-in runs, so a forced level select never zooms
			// into those zones.
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Arena || WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon || (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !PrilaTro.Overworld.Mobile_SwipeToTownManager.SwitchingBackToTower))
			{
				WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
			}
			WorldMap.PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(this, localplayer);

			PVP_Active = false;

			// The OK button may not exist yet, hence the null check. It is forced off screen
			// either way.
			if (CharacterSelect_Customization_OKButton.OKButton != null)
			{
				CharacterSelect_Customization_OKButton.OKButton.enabled = false;
			}
			CharacterSelect_Customization_OKButton.ForceOffScreen();

			for (int i = 0; i < WorldMap.NumberOfAreas; i++)
			{
				worldmap.MapIcons[i].UpdateScaleAndColou(IdentifierUncutDice_Pack_hardcoded_price3);
				// Snapping scale to its target makes the icons appear at final size with no scale
				// animation.
				worldmap.MapIcons[i].scale = worldmap.MapIcons[i].TargetScale;
			}

			CharacterSelect.customizationController.diceHUDcontroller.ResetFromTappingMapIcon();

		}

		/// <summary>
		/// Unlike ForceToMapView, RiskyTower is replaced here without checking
		/// SwitchingBackToTower. Clearing the grid flag makes the focus target the hero rather than
		/// a grid monster.
		/// </summary>
		private void ForceToFocussedOnHeroCharacter()
		{
			CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
			{
				WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
			}
			CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
			character_monsterSelectScreen.characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, this, false);
			WorldMap.BackToMapButton.LerpOffScreen();

			CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
		}

		/// <summary>
		/// Only raises a flag for the monster sell screen to act on.
		/// </summary>
		public void ForceToEcoFreedomScreen()
		{
			ForceToMonsterSell = true;
		}

		/// <summary>
		/// Sets the customization mode to the capture dice set-up state as if the OK button had
		/// been pressed, and asks for that screen to be reset.
		/// </summary>
		private void ForceToCaptureDice()
		{
			CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);

			CharacterSelect.BeginTransition_ForcedFromOKButton = true;
			CharacterSelect.customizationController.customizationMode = CustomizationMode.CaptureDiceViewSetUp;
			CustomizationController.ForceResetOfCaptureDiceScreen = true;

		}

		/// <summary>
		/// Scans the held items of the hero or of the selected pet monster, which needs a valid
		/// non-negative SelectedPetMonsterControllerID. It records the first non-empty item ID and
		/// the first empty slot (ItemID of 0 or less). Items [12, 0, 5] select slot 1. Items [12,
		/// 7] select slot 0 with item 12 and no grid selection. An empty items array leaves the
		/// item ID at -1.
		/// </summary>
		public void ForceToItemSelect()
		{
			CharacterSelect.BeginTransition_ForcedFromOKButton = true;

			ItemsScreen_ItemGrid.SelectedItemID = 0;
			CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;

			int EmptySlot = -1;
			ItemSelect_ffNewItem.NoItemSelectedOnGrid = false;
			bool SelectedSlotWasNotEmpty = false;
			int SelectedItemTypeIfNotEmpty = -1;

			if (HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].ItemID > 0)
					{
						if (!SelectedSlotWasNotEmpty)
						{
							SelectedItemTypeIfNotEmpty = localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[i].ItemID;
							SelectedSlotWasNotEmpty = true;
						}
					}
					else if (EmptySlot == -1)
					{
						EmptySlot = i;
					}
				}
			}
			else
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[i].ItemID > 0)
					{
						if (!SelectedSlotWasNotEmpty)
						{
							SelectedItemTypeIfNotEmpty = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[i].ItemID;
							SelectedSlotWasNotEmpty = true;
						}
					}
					else if (EmptySlot == -1)
					{
						EmptySlot = i;
					}
				}
			}

			// No empty slot found: slot 0 is selected and is flagged as neither empty nor locked.
			if (EmptySlot == -1)
			{
				CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = 0;
				ItemSelect_ffNewItem.NoItemSelectedOnGrid = true;
				CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
				CharacterSelect.SelectedItemForCustomizationID = SelectedItemTypeIfNotEmpty;
			}
			else
			{
				CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = EmptySlot;
			}

			CharacterSelect.customizationController.customizationMode = CustomizationMode.SelectItemsSetUp;



		}

		/// <summary>
		/// With UseGridForIndex false, the value is 1-based: party icon [value] is hot-marked if in
		/// range, and the controller ID becomes value - 1. With it true, the value indexes grid
		/// icons directly and the controller ID is kept. Either way, monster value - 1 is selected.
		/// Value 2, false gives monster 1, party icon 2 and controller ID 1.
		/// </summary>
		public void ForceToEmptyMonsterSlotForThisHero(int ThisIsTheIndexFromTheSlots, bool UseGridForIndex = false)
		{
			// The grid is put into its coming-on state and rebuilt before every party and grid
			// icon is cleared, so only the icon marked below stays selected.
			character_monsterSelectScreen.characterselect.gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
			character_monsterSelectScreen.characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);
			for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
			{
				character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].HotSelected = false;
				character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].Selected = false;
			}
			for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
			{
				character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].Selected = false;
				character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].HotSelected = false;
			}

			CharacterSelect.SelectedPetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
			character_monsterSelectScreen.characterselect.SelectMonster_ThenFocusToMonser(ThisIsTheIndexFromTheSlots - 1, localplayer, SelectedLocalPlayerID, this, false, true, character_monsterSelectScreen.characterselect);
			// Negative values skip highlighting. Zero is allowed, hot-marks party icon 0 and
			// leaves the controller ID at -1.
			if (ThisIsTheIndexFromTheSlots >= 0)
			{
				if (UseGridForIndex)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[ThisIsTheIndexFromTheSlots].HotSelected = true;
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[ThisIsTheIndexFromTheSlots].Selected = true;
				}
				else
				{
					if (ThisIsTheIndexFromTheSlots < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length)
					{
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[ThisIsTheIndexFromTheSlots].HotSelected = true;
					}
				}
			}
			if (!UseGridForIndex)
			{
				CharacterSelect.SelectedPetMonsterControllerID = ThisIsTheIndexFromTheSlots - 1;
			}
			// The swap buttons are built for PetMonstersIndex_toShow. The last argument is true
			// when the selection came from the party icons rather than the grid.
			CharacterSelect.monsterSwapButtons.CycleNewButtons(PetMonstersIndex_toShow, character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID, character_monsterSelectScreen.characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID], !CharacterSelect.MonsterSelectedFromGrid_NotNoGRID);

			// Depends on forcemenustatetoThis still being set. The empty-slot request clears the
			// controller ID to -1 before the HUD comes on, the monster-slot request brings on no
			// HUD, and every other case, None included, brings it on.
			if (forcemenustatetoThis == CustomizationMode.ForceToEmptyMonsterSlot)
			{
				CharacterSelect.SelectedPetMonsterControllerID = -1;
				CharacterSelect.customizationController.BringOnNewCustomizationHUD(this, false, localplayer, SelectedLocalPlayerID, Rnd, true);
			}
			else if (forcemenustatetoThis != CustomizationMode.ForceToMonsterSlot)
			{
				CharacterSelect.customizationController.BringOnNewCustomizationHUD(this, false, localplayer, SelectedLocalPlayerID, Rnd, true);
			}
		}

		/// <summary>
		/// Switches the customization screen into dice select. It clears icon selections and sets
		/// viewer defaults, focuses the hero or monster for dice requests, marks one dice for swap,
		/// then moves the grid and map button off screen and replaces the swap buttons with a new,
		/// cycled-off set.
		/// </summary>
		public void CreateDiceSelect()
		{
			for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
			{
				character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].HotSelected = false;
				character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].Selected = false;
			}
			for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
			{
				character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].Selected = false;
				character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].HotSelected = false;
			}
			Diceopedia.dicetypeforviewing = DiceType.PoisonDice;
			Diceopedia.elementfordice = Element_Or_AttackType.Neutral;
			Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = true;
			// The previous mode is saved before it is overwritten, so it still holds the mode the
			// screen came from.
			CharacterSelect.customizationController.PreviousCustomizationMode = CharacterSelect.customizationController.customizationMode;
			CharacterSelect.customizationController.customizationMode = CustomizationMode.DiceSelectSetUp;

			if (forcemenustatetoThis == CustomizationMode.ForceToHeroDiceSelect)
			{
				// The focus controller is built after the mode switch, so it receives
				// DiceSelectSetUp.
				CharacterSelect.customizationController.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, CharacterSelect.customizationController.customizationMode);
				character_monsterSelectScreen.characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, this, false);
			}
			else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelect || forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice)
			{
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].Selected = false;
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].HotSelected = false;
				}
				CharacterSelect.customizationController.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, CharacterSelect.customizationController.customizationMode);
				character_monsterSelectScreen.characterselect.FocusToMonster(localplayer, ref SelectedLocalPlayerID, this, PetMonstersIndex_toShow, false);

				// Party icons are offset by one from party slots, and grid icons by one from pet
				// monster indices. PetMonstersIndex_toShow + 1 must be within the grid icon array.
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == PetMonstersIndex_toShow)
					{
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i + 1].HotSelected = true;
					}
				}
				character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[PetMonstersIndex_toShow + 1].HotSelected = true;

			}

			for (int i = 0; i < CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
			{
				CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap = false;
			}
			bool EmptySlotSelected = false;


			// Only the first EmptySlot dice is marked. If there is none, dice 0 is marked instead,
			// which needs at least one entry in DiceList.
			for (int i = 0; i < CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; i++)
			{
				if (!EmptySlotSelected)
				{
					if (CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].dicetype == DiceType.EmptySlot)
					{
						EmptySlotSelected = true;
						CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[i].DiceSelectedForSwap = true;
					}
				}
			}

			if (!EmptySlotSelected)
			{
				CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[0].DiceSelectedForSwap = true;
			}

			HUDItems_DisplayAndTaps.DeselectAll = true;
			ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);

			character_monsterSelectScreen.characterselect.LerpCharacterSelectGridOffScreen(this, SelectedLocalPlayerID, localplayer);
			WorldMap.BackToMapButton.LerpOffScreen();
			WorldMap.BackToMapButton.UpdateButton(null, IdentifierUncutDice_Pack_hardcoded_price3);
			CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(false, true);
			CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, true);
			Customization_DiceOverlayController.SpecialBooleanForBug_DefaultDhouldBeTrue = false;

			CharacterSelect.monsterSwapButtons = new CharacterSelect_MonsterSwapButtons();
			CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);



		}

		/// <summary>
		/// Resets the screen timer and either delegates to the revised lobby or runs the legacy
		/// set-up. The legacy set-up shows the intro only to players with no multiplayer games who
		/// have not seen it, then requests trophy dice and builds a fresh leaderboard view.
		/// </summary>
		public void SetUpPVPLobby()
		{
			SCreenTimer = 0;
			if (UseNewPVPMode)
			{
				SetUpRevisedPVPLobby();
			}
			else
			{
				if (Player.Stat_AllTime_MultiplayerGamesPlayed < 1 && !ShownStartIntroForHuntingGrounds)
				{
					overlaymode = OverlayMode.HuntingGroundsIntroSetUp;
					ShownStartIntroForHuntingGrounds = true;
				}
				huntinggroundsmanager.SetUpHuntingGrounds(localplayer, SelectedLocalPlayerID, ClearScreenColour);
				PrilaTro.PVP_Mode.PVP_NetworkEvents.GetPlayerTrophyDice();
				huntinggroundsmanager.leaderboardviewmanager = new PrilaTro.Leaderboards.LeaderboardViewManager(localplayer);
			}
		}

		/// <summary>
		/// Callback passed by GetDiceData. It stores the local player's dice data and clears the
		/// matching waiting flag.
		/// </summary>
		public void GotMultiPlayerDataDice(Database.PlayerDataClient.MultiPlayerDiceStruct pDData)
		{
			SignInController.PlayerDiceData = pDData;
			PrilaTro.PVP_Mode.PVP_NetworkEvents.IsWaitingForPlayerDataDice = false;
		}

		/// <summary>
		/// Static counterpart for the opponent's dice data.
		/// </summary>
		internal static void GotOpponentDice(Database.PlayerDataClient.MultiPlayerDiceStruct pDData)
		{
			PVP_GameManager.OpponentDataDice = pDData;
			PrilaTro.PVP_Mode.PVP_NetworkEvents.IsWaitingForOpponenentDataDice = false;
		}

		public void UpdatePVP_Lobby()
		{
			// Finished trophy dice events leave the queue, so a later download for the same player
			// reaches the event that waits for it (the opponent's count after a battle).
			PrilaTro.PVP_Mode.PVP_NetworkEventScheduler.UpdateAllEvents(DeltaTime);
			if (UseNewPVPMode)
			{
				UpdateRevisedPVPLobby();
			}
			else
			{

				bool GotNewPublicTrophyLocal_TEMP_NEED_ACTUAL_CHECK = false;

				bool GotNewPrivateTrophyLocal_TEMP_NEED_ACTUAL_CHECK = false;

				bool GotNewLastPlayedTimeStamp = false;

				// In the legacy path, only the third out value triggers further work.
				huntinggroundsmanager.UpdateHuntingGrounds(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, ClearScreenColour, localplayer, screenfade, ref SelectedLocalPlayerID, worldmap, this, partyportraits, ref MusicMngr, out GotNewPublicTrophyLocal_TEMP_NEED_ACTUAL_CHECK, out GotNewPrivateTrophyLocal_TEMP_NEED_ACTUAL_CHECK, out GotNewLastPlayedTimeStamp, GameFont, MultTouchTouchLocations);

				// The third out is the lobby's BeginDownloadBattleRecords: the trophy dice reveal's
				// download is done, so the battle records are fetched, as in the revised lobby.
				if (GotNewLastPlayedTimeStamp)
				{
					PVP_GameManager.RetrieveBattleRecord();
				}
			}
		}

		/// <summary>
		/// Clears the four local waiting flags and asks the server for its time. The first-time
		/// intro also sets WaitingForServerTimeStamp. The dice data request is then sent after the
		/// hunting grounds are set up.
		/// </summary>
		public void SetUpRevisedPVPLobby()
		{
			SCreenTimer = 0;
			WaitingForLocalPlayerPublicTrohyDice = false;
			WaitingForLocalPlayerPrivateTrophyDice = false;
			WaitingForLocalPlayerFrozenTrophyDiceCount = false;
			WaitingForLocalPlayerLastPlayedTimeStamp = false;

			if (Player.Stat_AllTime_MultiplayerGamesPlayed < 1 && !ShownStartIntroForHuntingGrounds)
			{
				overlaymode = OverlayMode.HuntingGroundsIntroSetUp;
				ShownStartIntroForHuntingGrounds = true;
				WaitingForServerTimeStamp = true;
			}
			ServerDateTime.GettingDateTimeFromServer = true;
			ServerDateTime.GetServerDateTime();
			




			huntinggroundsmanager.SetUpHuntingGrounds(localplayer, SelectedLocalPlayerID, ClearScreenColour);


			GetDiceData();
			

			huntinggroundsmanager.leaderboardviewmanager = new PrilaTro.Leaderboards.LeaderboardViewManager(localplayer);
		}

		private void GetDiceData()
		{
			PrilaTro.PVP_Mode.PVP_NetworkEvents.GetMultiPlayerDataDice(SignInController.mInstance.GetPlayerID(), GotMultiPlayerDataDice);
		}

		public void UpdateRevisedPVPLobby()
		{
			bool GotNewPublicTrophyLocal = false;

			bool GotNewPrivateTrophyLocal = false;

			bool GotNewLastPlayedTimeStamp = false;


			huntinggroundsmanager.UpdateHuntingGrounds(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, ClearScreenColour, localplayer, screenfade, ref SelectedLocalPlayerID, worldmap, this, partyportraits, ref MusicMngr, out GotNewPublicTrophyLocal, out GotNewPrivateTrophyLocal, out GotNewLastPlayedTimeStamp, GameFont, MultTouchTouchLocations);

			


			// The timer counts only in ModeSelect or WaitingForFrozen. Once it exceeds 10 * 60 and
			// the rewards lerper is settled at 1024 (value and target), dice data and server time
			// are fetched again and the mode moves to WaitingForFrozenSetUp. If DeltaTime were 1
			// per call, the first trigger would come on the 601st call, and the timer then
			// restarts.
			if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
			{
				SCreenTimer += DeltaTime;
				if (SCreenTimer > 10 * 60 && huntinggroundsmanager.lateralLerperToRewards.Value == 1024 && huntinggroundsmanager.lateralLerperToRewards.TargetValue == 1024)
				{

					GetDiceData();
					ServerDateTime.GettingDateTimeFromServer = true;
					ServerDateTime.GetServerDateTime();
					HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.WaitingForFrozenSetUp;
					SCreenTimer = 0;

				}
			}

			if (GotNewPublicTrophyLocal)
			{
				// The leaderboard view is rebuilt only when its trophy dice no longer match the
				// player's.
				if (!huntinggroundsmanager.leaderboardviewmanager.IsPlayerTrophyDiceMatchingLeaderbaord())
				{
					huntinggroundsmanager.leaderboardviewmanager = new PrilaTro.Leaderboards.LeaderboardViewManager(localplayer);
				}

			}

			if (GotNewLastPlayedTimeStamp)
			{
				PVP_GameManager.RetrieveBattleRecord();
			}
		}

		/// <summary>
		/// Steps the end of a round after the death skull timer exceeds 1. The first pass
		/// (EventState 0) sends the HUDs off screen and starts the turn banner. Later passes wait
		/// until no active dice point still has a failed attack, then choose the next round state.
		/// </summary>
		public void UpdatePlayerRoundOverSetUp()
		{
			if (PlayerTakingTurn)
			{
				deathskull.CheckForSpeedUp(MultiTouchTapArray);
			}


			if (deathskull.EventTimer > 1)
			{
				if (deathskull.EventState == 0)
				{
					deathskull.EventState = 1;
					DiceHudTargetOffset = OffScreenOffset;
					AttackHudTargetOffset = OffScreenOffset;


					if (gameroundstate == GameRoundState.AIRoundOverSetUp)
					{
						turnbanner.SetTurnBannerTransition(PlayerTakingTurn, true);
					}
					else
					{
						turnbanner.SetTurnBannerTransition(PlayerTakingTurn, true);
					}

				}
				else
				{
					if (gameroundstate == GameRoundState.PlayerRoundOverFromRollingOne)
					{
						bool AllAttacksResolved = true;
						// One active dice point with AttackFailed set is enough to keep waiting.
						for (int i = 0; i < dicepoints.Count; i++)
						{
							if (dicepoints[i].AttackFailed && dicepoints[i].bActive)
							{
								AllAttacksResolved = false;
							}
						}
						if (AllAttacksResolved)
						{
							DiceHudTargetOffset = OffScreenOffset;
							// Waits until the dice HUD is within 30 units of its off-screen
							// position before changing state.
							if ((DiceHudOffset - OffScreenOffset).Length() < 30)
							{
								DeathSkull.ResetSpeedUp();
								// When the hero and all their monsters have attacked, the AI's
								// turn starts; otherwise the player takes another turn.
								if (HasThisHeroAndAllTheirMonstersAttacked_ExcludeCurrentlyAttacking(localplayer.heroes[SelectedLocalPlayerID]))
								{
									gameroundstate = GameRoundState.AITurnSetUp;
									RolledAOneSpeedUpActivated = false;
									Dice.BeginLerp(false);
								}
								else
								{
									gameroundstate = GameRoundState.PlayerTurnSetUp;
									RolledAOneSpeedUpActivated = false;

								}
								// The chest check is given the state just chosen. A chest to show
								// overrides that state.
								if (PVP_Active && pvp_trphyChestManager.CheckForShowingChest(gameroundstate))
								{
									gameroundstate = GameRoundState.PVP_ChestViewSetUp;
									pvp_trphyChestManager.SetUpPVPTrophyView(monsters);
									pvp_trphyChestManager.ActivatePVPTrophyView();
								}
							}
						}
					}
					else
					{
						bool AllAttacksResolved = true;
						for (int i = 0; i < dicepoints.Count; i++)
						{
							if (dicepoints[i].AttackFailed && dicepoints[i].bActive)
							{
								AllAttacksResolved = false;
							}
						}
						if (AllAttacksResolved)
						{
							// The guard on the target starts the re-roll lerp only once rather
							// than restarting it every update.
							if (Dice.TargetReRollOffset != Dice.RollOffsetOffscreenTarget)
							{
								Dice.BeginLerp(true);
							}
							// The state advances only when the offset has exactly reached its
							// off-screen target.
							if (Dice.ReRollOffset == Dice.RollOffsetOffscreenTarget)
							{
								gameroundstate = GameRoundState.AIDiceRollingSetUp;
								turnbanner.SetTurnBannerTransition(PlayerTakingTurn, false);
								DeathSkull.ResetSpeedUp();
							}
						}
					}
				}

			}
		}
		/// <summary>
		/// Purchase observer that makes no store requests. CanMakePayments and IsPriceLoaded always
		/// return false, the request and reset methods do nothing, prices are read from
		/// Game1.g_kredsLookup by product ID, and the currency symbol is a fixed text.
		/// </summary>
		public class InAppRetrieveObserver
		{

			public InAppRetrieveObserver()
			{
			}

			public bool CanMakePayments()
			{
				return false;
			}

			public bool IsPriceLoaded()
			{
				return false;
			}

			public void ResetCurrentListOfProducts()
			{
			}

			public void RequestProductData(string _productIds)
			{
			}

			public void RequestProductData(List<string> _productIds)
			{
			}

			public float GetProductPrice(string _id)
			{
				return Game1.g_kredsLookup[_id];
			}

			public string GetProductCurrencyCode(string _id)
			{
				return string.Empty;
			}

			public string GetProductCurrencySymbol(string _id)
			{
				return " KREDS";
			}

			public void Start()
			{
			}
		}
	}
}
