/*
 * Runs the island world map: two island sprites, nine area icons, and the buttons for going back
 * to the map or the town. UpdateWorldMap and DrawWorldMap do the per-frame work, while the reset,
 * zoom and results methods handle screen changes. Much of the state is static and shared with
 * other screens. ViewingMapNotQuests tells whether the island map or a zoomed-in area is shown.
 * ScrollOffestForMap, written by WorldMapHorizontalLocationManager, slides the map right while the
 * town overworld slides in from the left, with 1024 meaning the town is fully in place. Tapping an
 * icon zooms into that area, and the back button or a forced flag zooms out again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;
using PrilaTro.SpiritWorld.SpiritWorldMenu;
using PrilaTro.WeeklyMonsters;
using PrilaTro.WorldMapNewAreaReveal;

namespace PrilaTro
{
	internal class WorldMap
	{
		/// <summary>
		/// Builds the shared static helpers as well as the instance parts, so a new WorldMap also
		/// resets the town button lerp, ForceZoomBackToMap and the horizontal scroll manager, which
		/// clears ViewingOverWorldTown. Island 1 sits 1024 to the right of island 0.
		/// </summary>
		public WorldMap(Game1 Game1Instance)
		{
			WorldMap.BackToTownButtonVerticalLerper = new LerpHandler_Float();
			WorldMap.horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);
			this.worldmaprevealer = new WorldMapReveal();
			WorldMap.ForceZoomBackToMap = false;
			this.Island = new GameObject[2];
			this.Island[0] = new GameObject();
			this.Island[0].DrawtoRectangle = true;
			this.Island[0].DrawRect = new Rectangle(514, 319, 355, 141);
			this.Island[0].SetDrawOriginToCentre();
			this.Island[0].vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.464f);
			this.Island[0].scale = 2.5f;
			this.Island[0].SetAlpha(false, 0f, 0.8f, 0.8f);
			this.Island[0].SetAlpha(false, 0f, 0.4f, 0.4f);
			this.Island[1] = new GameObject();
			this.Island[1].DrawtoRectangle = true;
			this.Island[1].DrawRect = new Rectangle(549, 477, 269, 160);
			this.Island[1].SetDrawOriginToCentre();
			this.Island[1].vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 1024f, Game1.ReferenceScreenRes.Y * 0.464f);
			this.Island[1].scale = 2.5f;
			this.Island[1].SetAlpha(false, 0f, 0.8f, 0.8f);
			this.Island[1].SetAlpha(false, 0f, 0.4f, 0.4f);
			// The array length is NumberOfAreas, and every icon loop in this class relies on that
			// length.
			this.MapIcons = new MapIconButton[WorldMap.NumberOfAreas];
			for (int i = 0; i < WorldMap.NumberOfAreas; i++)
			{
				this.MapIcons[i] = new MapIconButton(i);
			}
			this.scrollactionformap = new ScrollBahviour(true, false, new Vector2(-512f, 0f), Vector2.Zero, new Vector2(90f, 90f));
			Game1.inOptionsOrMonstersPage = false;
			// CheckButton may create the weekly-monsters button straight away, so it can appear
			// the first time the map is shown.
			this.CheckButton(Game1Instance);
		}

		public void CheckButton(Game1 Game1Instance)
		{
			// The button is only created once area index 1 has at least one completed level and no
			// tutorial is running. Otherwise the field keeps its previous value, and while it is
			// null the update and draw code skip it.
			if (Player.CompletedLevelsPerArea[1] > 0 && Game1.tutorialmode == ActiveTutorialMode.None)
			{
				this.weeklymonstersbuttonmanager = new WeeklyMonstersButtonManager(Game1Instance.localplayer);
			}
		}

		public void CheckWorldMapNewAreaReveal(SpriteFont GameFont)
		{
			// The static flag is consumed here, so the reveal is set up once per unlock even if
			// this runs every frame.
			if (WorldMapReveal.ShowingNewAreaUnlocked)
			{
				this.worldmaprevealer.SetUpShowNewAreaReval(GameFont, this.MapIcons);
				WorldMapReveal.ShowingNewAreaUnlocked = false;
			}
		}

		/// <summary>
		/// Runs one frame of the map and returns true only on the frame an area icon is tapped and
		/// zoomed into. The reveal, spirit world and town scroll are updated before icon taps are
		/// read, so a tap is judged against this frame's scroll offset.
		/// </summary>
		public bool UpdateWorldMap(bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultitouchTapArray, float DeltaTime, Game1 Game1Instance, Player localplayer, PartyPortraits partyportraits, ref int SelectedPlayerID, ScreenFade screenfade, SpriteFont GameFont, Vector2[] ReleaseTapArray, Vector2[] MultTouchTouchLocations, Vector2 TouchStartLocation, ref ContentManager MusicMngr)
		{
			bool result = false;
			this.worldmaprevealer.UpdateNewAreaReveal(DeltaTime, Game1Instance, this.MapIcons, Game1Instance.menustatusbar, MultitouchTapArray);
			if (!Game1.Feature_SpiritWorldDisabled && Game1.SpiritWorldActive)
			{
				// The spirit world menu is rebuilt only when ResetSpiritWorldMenu is set
				// elsewhere, and the flag is cleared so this happens once per request.
				if (WorldMap.ResetSpiritWorldMenu)
				{
					this.spiritworldmenumanager = new SpiritWorldMenuManager();
					WorldMap.ResetSpiritWorldMenu = false;
				}
				this.spiritworldmenumanager.UpdateSpiritWorldMenuManager();
			}
			// The scroll manager returns true only when its arrow opens the town, and
			// ForceToTownMap opens the town directly from outside. In either case a fresh
			// Overworld_ModeManager is built, so the town starts from a new state each time it is
			// entered.
			if (!Game1.Feature_TownMapDisabled && (WorldMap.horizontalmanager.UpdateHorizontalScrollManager(MultitouchTapArray, DeltaTime, Game1Instance.menustatusbar, WorldMap.ViewingMapNotQuests, WorldMapReveal.ScreenIsActive, ref MusicMngr, localplayer) || WorldMap.ForceToTownMap))
			{
				if (WorldMap.ForceToTownMap)
				{
					WorldMap.ForceToTownMap = false;
					WorldMap.horizontalmanager.ActivateTownView(Game1Instance.menustatusbar, ref MusicMngr);
				}
				this.overworldmanager = new Overworld_ModeManager(localplayer, GameFont, ref SelectedPlayerID);
			}
			if (!Game1.Feature_TownMapDisabled && this.weeklymonstersbuttonmanager != null && this.weeklymonstersbuttonmanager.UpdateWeeklyMonstersButton(MultitouchTapArray, DeltaTime, WorldMap.ScrollOffestForMap))
			{
				Game1.overlaymode = OverlayMode.WeeklyMonsterSetUp;
			}
			if (WorldMap.ViewingMapNotQuests)
			{
				// The town is updated only while part of it is on screen. Its offset is -(1024 -
				// X): at X = 1024 it is 0 and the town is in place, while at X = 256 it is -768,
				// three quarters off to the left.
				if (WorldMap.ScrollOffestForMap.X > 0f)
				{
					this.overworldmanager.UpdateOverworld(DeltaTime, new Vector2(-(1024f - WorldMap.ScrollOffestForMap.X), 0f), MultitouchTapArray, localplayer, GameFont, DragActive, ref DragVectorThisFrame, ReleaseTapArray, MultTouchTouchLocations, ref SelectedPlayerID, TouchStartLocation, Game1Instance);
				}
			}
			else
			{
				// Inside an area the map must not be scrolled, so any leftover town scroll is
				// cleared.
				WorldMap.horizontalmanager.EnsureReset();
			}
			for (int i = 0; i < WorldMap.NumberOfAreas; i++)
			{
				// The daily dungeon icon is switched on the first time it is seen disabled, with
				// no unlock check. Tapping and drawing it still depend on
				// NewDialyDungeonStringFound.
				if (this.MapIcons[i].worldmapzone == WorldMapZone.DailyDungeon && !this.MapIcons[i].Enabled)
				{
					this.MapIcons[i].SetDrawRectangleAndPosition();
					this.MapIcons[i].SetAllColours(1f, 1f, 1f);
					this.MapIcons[i].SetAlpha(false, 0f, 1f, 1f);
					this.MapIcons[i].SetDailyDungeonName();
					this.MapIcons[i].Enabled = true;
				}
				if (this.MapIcons[i].worldmapzone == WorldMapZone.Arena && !this.MapIcons[i].Enabled)
				{
					string lockText;
					string lockDescription;
					// The arena icon is switched on once GetAreaLocked says the arena is open;
					// after that only its colour is refreshed each frame.
					if (!LevelUnlockingCalculator.GetAreaLocked(out lockText, out lockDescription, WorldMapZone.Arena))
					{
						this.MapIcons[i].SetDrawRectangleAndPosition();
						this.MapIcons[i].SetAllColours(1f, 1f, 1f);
						this.MapIcons[i].SetAlpha(false, 0f, 1f, 1f);
						this.MapIcons[i].Enabled = true;
					}
				}
				else if (this.MapIcons[i].worldmapzone == WorldMapZone.Arena && this.MapIcons[i].Enabled)
				{
					this.MapIcons[i].SetAllColours(1f, 1f, 1f);
				}
				bool iconTapped = false;
				// Taps are read only when the map is nearly unscrolled, and the next check drops
				// any tap unless the offset is exactly 0. Icons therefore cannot be opened while
				// the town is sliding in or out.
				if (WorldMap.ScrollOffestForMap.X < 10f)
				{
					iconTapped = this.MapIcons[i].UpdateWorldIconButton(DeltaTime, this.scrollactionformap.Offset, MultitouchTapArray);
				}
				if (iconTapped && WorldMap.ScrollOffestForMap.X >= 15f || WorldMap.ScrollOffestForMap.X != 0f)
				{
					iconTapped = false;
				}
				// A player ID of "NULL" counts as not signed in: the tap opens the sign-in choice
				// overlay and is cancelled. Otherwise the tap starts the fade to hunting grounds
				// but stays set, so the zoom-in block below can also run for the arena.
				if (iconTapped && this.MapIcons[i].worldmapzone == WorldMapZone.Arena && this.MapIcons[i].Enabled && SignInController.mInstance.GetPlayerID() == "NULL" && WorldMap.ViewingMapNotQuests)
				{
					Game1.overlaymode = OverlayMode.SignInTypeSelectionSetUp;
					iconTapped = false;
				}
				else if (iconTapped && this.MapIcons[i].worldmapzone == WorldMapZone.Arena && this.MapIcons[i].Enabled && WorldMap.ViewingMapNotQuests)
				{
					Game1.nextgamestate = GameState.HuntingGroundsFirstRunSetUp;
					PleaseWaitMessage.DrawMessage = true;
					HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
					HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
					screenfade.BeginFade(true);
					// A guest gets the sign-in message that Game1.Draw shows in place of the
					// hunting grounds.
					if (!SignInController.mInstance.mIsSignInToSollenex)
					{
						SignInController.mInstance.SetUpSignInCentre(GameFont, localplayer.heroes[SelectedPlayerID], localplayer);
					}
				}
				// The daily dungeon cannot be entered until its name string is found, which
				// matches DrawWorldMap hiding the icon until then.
				if (iconTapped && this.MapIcons[i].worldmapzone == WorldMapZone.DailyDungeon && !DailyDungeon.NewDialyDungeonStringFound)
				{
					iconTapped = false;
				}
				// Monster Island starts its own fade to MonsterIslandSetUp, and the tap is kept,
				// so the zoom-in below can also run.
				if (iconTapped && this.MapIcons[i].worldmapzone == WorldMapZone.MonsterIsland && WorldMap.ViewingMapNotQuests)
				{
					Game1.nextgamestate = GameState.MonsterIslandSetUp;
					screenfade.BeginFade(true);
				}
				// Zooming in is allowed only outside tutorials or in the tutorial step that waits
				// for an area tap. The tapped icon's position goes into the static
				// MapIconButton.PositionOfrOriginalObject, shared by all icons, before each icon's
				// SetZoomIn. The islands then get new alpha settings, which SetIslandAlpha later
				// replaces.
				if (iconTapped && WorldMap.ViewingMapNotQuests && (Game1.tutorialmode == ActiveTutorialMode.None || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName))
				{
					MapIconButton.PositionOfrOriginalObject = this.MapIcons[i].vLocation;
					for (int k = 0; k < WorldMap.NumberOfAreas; k++)
					{
						this.MapIcons[k].SetZoomIn(false);
					}
					for (int l = 0; l < this.Island.Length; l++)
					{
						this.Island[l].SetAlpha(true, 0.2f, 0f, 0f);
					}
					WorldMap.ActiveAreainWorldMap = this.MapIcons[i].worldmapzone;
					// The flag is set for the risky tower and cleared for any other zone, so a
					// true value never carries over to another area.
					if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
					{
						CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = true;
					}
					else
					{
						CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
					}
					WorldMap.PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1Instance, localplayer);
					result = true;
					Game1.PVP_Active = false;
					Game1.RiskyTowerActive = false;
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
					// This applies in the monster-assignment tutorial, when area 0 has exactly 2
					// completed levels and that tutorial is not done. The back button's active
					// target is then set to its current position.
					if (Player.CompletedLevelsPerArea[0] == 2 && !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)])
					{
						WorldMap.BackToMapButton.ActiveTargetLocation = WorldMap.BackToMapButton.vLocation;
					}
				}
			}
			if (!WorldMap.ViewingMapNotQuests)
			{
				// Inside an area, either the on-screen back-to-map button or the device back
				// button zooms out. The device button counts only while the on-screen button is at
				// X > 0, and both are ignored in the dice smasher inventory tutorial step.
				bool goBack = WorldMap.BackToMapButton.UpdateButton(MultitouchTapArray, DeltaTime);
				if (localplayer.playerinput.BackbuttonPressed && WorldMap.BackToMapButton.vLocation.X > 0f)
				{
					goBack = true;
				}
				if (Game1.tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
				{
					goBack = false;
				}
				// A forced zoom-out waits until the back button has reached its target position.
				// It then turns the customization and character-select features back on.
				if (WorldMap.ForceZoomBackToMap && WorldMap.BackToMapButton.vLocation == WorldMap.BackToMapButton.TargetLocation && Game1.tutorialmode != ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
				{
					goBack = true;
					WorldMap.ForceZoomBackToMap = false;
					Game1.Feature_Customization_ItemCustomiation_Disabled = false;
					Game1.Feature_Customization_DiceCustomizationDisabled = false;
					Game1.Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = false;
				}
				if (goBack)
				{
					// The device back press is cleared here, so it does not stay set after the
					// zoom-out it caused.
					localplayer.playerinput.BackbuttonPressed = false;
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					this.GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);
					if (Game1.g_autoSave)
					{
						SaveLoad.SaveScores(localplayer, 0);
					}
				}
			}
			else if (WorldMap.BackToMapButton != null)
			{
				// On the map the back-to-map button is still updated, so it can finish sliding off
				// after LerpOffScreen. The town button's vertical offset comes from the lerper: 0
				// on the island map and 100 when moved down.
				WorldMap.BackToMapButton.UpdateButton(MultitouchTapArray, DeltaTime);
				if (WorldMap.BackToTownButton != null)
				{
					WorldMap.BackToTownButtonVerticalLerper.UpdateLerpHandler(DeltaTime);
					WorldMap.BackToTownButton.UpdateButton(MultitouchTapArray, DeltaTime, new Vector2(0f, WorldMap.BackToTownButtonVerticalLerper.Value));
				}
			}
			// Island colours are not advanced while the new-area reveal is on screen.
			if (!WorldMapReveal.ScreenIsActive)
			{
				for (int m = 0; m < this.Island.Length; m++)
				{
					this.Island[m].UpdateColours(DeltaTime);
				}
			}
			if (!WorldMap.ViewingMapNotQuests)
			{
				// While zoomed in, each icon that is fully opaque and has a non-zero target alpha
				// is given a new alpha change. Icons that no longer match both checks are left
				// alone.
				for (int n = 0; n < WorldMap.NumberOfAreas; n++)
				{
					if (this.MapIcons[n].fTargetAlpha != 0f && this.MapIcons[n].fAlpha == 1f)
					{
						this.MapIcons[n].SetAlpha(true, 0.3f, 1f, 0f);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Also runs when returning from character select. It sets the zoomed-in state and the
		/// submenu buttons, checks the internet for the arena, snaps the town button to its
		/// island-map height, builds a fresh back-to-map button and refreshes its flashing text.
		/// The menu tutorial check is skipped when HuntingGroundsSetUp is the next state. If a
		/// new-area reveal is pending outside the town, the menu is forced back to the map view.
		/// </summary>
		internal static void PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(Game1 Game1Instance, Player localplayer)
		{
			WorldMap.ViewingMapNotQuests = false;
			Game1Instance.setupsubmenubuttons(0);
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Arena)
			{
				PlatformState.Checkinternet();
			}
			WorldMap.CreateTownButton(localplayer, true);
			WorldMap.CreateMapButton(localplayer, true);
			Game1Instance.worldmap.CheckGoldenButton();
			if (Game1.nextgamestate != GameState.HuntingGroundsSetUp)
			{
				Game1Instance.CheckMenuTutorial();
			}
			if (WorldMapReveal.ShowingNewAreaUnlocked && !WorldMap.ViewingOverWorldTown)
			{
				Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
			}
		}

		internal static void CreateTownButton(Player localplayer, bool CreateForIslandMap)
		{
			WorldMap.MoveBackToTownButtonVertically(!CreateForIslandMap);
			// Copying the target into Value makes the button jump there without animating: true
			// gives offset 0 and false gives 100.
			WorldMap.BackToTownButtonVerticalLerper.Value = WorldMap.BackToTownButtonVerticalLerper.TargetValue;
		}

		internal static void MoveBackToTownButtonVertically(bool MoveDown)
		{
			if (MoveDown)
			{
				WorldMap.BackToTownButtonVerticalLerper.SetLerp(false, 100f, 0f, 2f);
				return;
			}
			WorldMap.BackToTownButtonVerticalLerper.SetLerp(false, 0f, 0f, 2f);
		}

		internal static void CreateMapButton(Player localplayer, bool SetText)
		{
			// A new button replaces any existing one on every call, so its earlier lerp state is
			// lost. With SetText false it gets no map label.
			WorldMap.BackToMapButton = new FramedButton(ButtonResult.GoBack, new Vector2(100f, 550f), false, 1, 1f, true, 0, true, false, false, true, localplayer);
			if (SetText)
			{
				WorldMap.BackToMapButton.SetButtonText(false, AllGameText.Menu_Map, string.Empty);
			}
			WorldMap.BackToMapButton.scale = DiceBuilder_FramedButtons.Buttonscales;
			WorldMap.BackToMapButton.DrawRect.Width = 25;
		}

		/// <summary>
		/// The weekly button check and a fresh scroll manager come first, so the scroll is reset
		/// and ViewingOverWorldTown is false before ReverseZoom sets ViewingMapNotQuests back to
		/// true.
		/// </summary>
		public void GoBackFromMissionsToMap(Game1 Game1Instance, Player localplayer, PartyPortraits partyportraits)
		{
			this.CheckButton(Game1Instance);
			WorldMap.horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);
			Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
			WorldMap.BackToMapButton.LerpOffScreen();
			this.ReverseZoom(localplayer);
			Game1Instance.TransitionButtonsBakToOrigin(Game1Instance.submenubuttons);
			partyportraits.FadeOut();
		}

		/// <summary>
		/// Puts the map into its starting state when the menu is entered. The icon scroll is
		/// cleared, party portraits are hidden, each icon's name fade restarts after a 0.4 delay,
		/// the islands fade in and the map view is turned on. Both back buttons are sent off screen
		/// if they exist.
		/// </summary>
		public void ResetForMenu(Player localplayer, PartyPortraits partyportraits, Game1 Game1Instance)
		{
			Game1.inOptionsOrMonstersPage = false;
			WorldMap.horizontalmanager = new WorldMapHorizontalLocationManager(Game1Instance);
			this.scrollactionformap.Offset = Vector2.Zero;
			this.scrollactionformap.ScrollingIsActive = false;
			partyportraits.SetAlpha(false, 0f, 0f, 0f);
			for (int i = 0; i < this.MapIcons.Length; i++)
			{
				this.MapIcons[i].UpdateNameCol_Delay = 0.4f;
				this.MapIcons[i].Name_GameObject.SetAlpha(false, 0.8f, 0f, 1f);
				this.MapIcons[i].ResestForMenuStart(localplayer);
			}
			this.SetIslandAlpha();
			WorldMap.ViewingMapNotQuests = true;
			this.CheckGoldenButton();
			if (WorldMap.BackToMapButton != null)
			{
				WorldMap.BackToMapButton.LerpOffScreen();
			}
			if (WorldMap.BackToTownButton != null)
			{
				WorldMap.BackToTownButton.LerpOffScreen();
			}
		}

		/// <summary>
		/// Inside an area, the back-to-map text flashes if any other area shows an exclamation
		/// mark. In area view this method only turns the flash on, and the map view turns it off,
		/// which is how ReverseZoom clears it.
		/// </summary>
		private void CheckGoldenButton()
		{
			if (WorldMap.BackToMapButton != null)
			{
				if (WorldMap.ViewingMapNotQuests)
				{
					WorldMap.BackToMapButton.GoldenFlashingText = false;
					return;
				}
				for (int i = 0; i < this.MapIcons.Length; i++)
				{
					if (this.MapIcons[i].DrawExclaim && WorldMap.ActiveAreainWorldMap != this.MapIcons[i].worldmapzone)
					{
						WorldMap.BackToMapButton.GoldenFlashingText = true;
					}
				}
			}
		}

		private void SetIslandAlpha()
		{
			for (int i = 0; i < this.Island.Length; i++)
			{
				this.Island[i].SetAlpha(false, 1.4f, 0f, 1f);
			}
		}

		/// <summary>
		/// Each icon is zoomed back to its normal state, then the map view flag, the button flash
		/// and the island alpha are restored.
		/// </summary>
		public void ReverseZoom(Player localplayer)
		{
			for (int i = 0; i < this.MapIcons.Length; i++)
			{
				this.MapIcons[i].ZoomBackToNormalFromNothing(localplayer);
			}
			WorldMap.ViewingMapNotQuests = true;
			this.CheckGoldenButton();
			this.SetIslandAlpha();
			if (WorldMap.BackToMapButton.GoldenFlashingText)
			{
				WorldMap.BackToMapButton.GoldenFlashingText = false;
			}
		}

		/// <summary>
		/// Each icon checks whether the results unlocked its level. Any pending ForceZoomOut
		/// request is dropped, and then the button flash is refreshed.
		/// </summary>
		public void CheckNewUnlockedArea_FromResults(Player localplayer, Game1 Game1Instance, PartyPortraits partyportraits)
		{
			for (int i = 0; i < this.MapIcons.Length; i++)
			{
				this.MapIcons[i].CheckForUnlckedLevel(localplayer);
			}
			if (MapIconButton.ForceZoomOut)
			{
				MapIconButton.ForceZoomOut = false;
			}
			this.CheckGoldenButton();
		}

		public void ZoomoutForMenuStartFromResults()
		{
			// Puts the map in the zoomed-in area state, so CheckGoldenButton can light the flash
			// for other areas.
			WorldMap.ViewingMapNotQuests = false;
			this.CheckGoldenButton();
		}

		/// <summary>
		/// Builds a zone's display name from localized text parts joined by a space. The daily
		/// dungeon gets the waiting-to-download text, and any zone not listed returns an empty
		/// string.
		/// </summary>
		internal static string GetWorldMapZoneToString(WorldMapZone worldmapzone)
		{
			string result = string.Empty;
			switch (worldmapzone)
			{
			case WorldMapZone.Arena:
				result = AllGameText.AreaName_Arena + " " + AllGameText.AreaName_Arena2;
				break;
			case WorldMapZone.DailyDungeon:
				result = AllGameText.WorldMap_WaitingToDownload;
				break;
			case WorldMapZone.RiskyTower:
				result = AllGameText.AreaName_ChallengeTower;
				break;
			case WorldMapZone.NearbyVillage:
				result = AllGameText.AreaName01 + " " + AllGameText.AreaName01B;
				break;
			case WorldMapZone.ValleyofTombs:
				result = AllGameText.AreaName02 + " " + AllGameText.AreaName02B;
				break;
			case WorldMapZone.CavesofHotFire:
				result = AllGameText.AreaName03 + " " + AllGameText.AreaName03B;
				break;
			case WorldMapZone.ForestofTrees:
				result = AllGameText.AreaName04 + " " + AllGameText.AreaName04B;
				break;
			case WorldMapZone.Lake:
				result = AllGameText.AreaName05 + " " + AllGameText.AreaName05B;
				break;
			case WorldMapZone.MonsterIsland:
				result = TransitionalText.MonsterIslandName01 + " " + TransitionalText.MonsterIslandName02;
				break;
			}
			return result;
		}

		/// <summary>
		/// Draws from back to front: the town overworld while it is scrolled in, then the islands,
		/// icons, back button, reveal, spirit world menu, town arrow and weekly button. The reveal,
		/// arrow and weekly button use the second sprite batch.
		/// </summary>
		public void DrawWorldMap(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatchtoplayer, Texture2D OverWorldSheet)
		{
			if (WorldMap.ViewingMapNotQuests && WorldMap.ScrollOffestForMap.X > 0f)
			{
				this.overworldmanager.DrawOverWorldManager(pointspritebatch, OverWorldSheet, new Vector2(-(1024f - WorldMap.ScrollOffestForMap.X), 0f), pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
			}
			for (int i = 0; i < this.Island.Length; i++)
			{
				Vector2 scrollOffestForMap = WorldMap.ScrollOffestForMap;
				float islandScreenX = this.Island[i].vLocation.X + scrollOffestForMap.X;
				// An island is drawn only while its scrolled centre lies between -512 and 1536,
				// more than 512 beyond neither side of the 0 to 1024 span.
				if (islandScreenX > -512f && islandScreenX < 1536f)
				{
					this.Island[i].Draw(pointspritebatch, HUDSheet, this.Island[i].vLocation + scrollOffestForMap, this.Island[0].scale, 0f, true);
				}
			}
			for (int j = 0; j < WorldMap.NumberOfAreas; j++)
			{
				if (this.MapIcons[j].worldmapzone == WorldMapZone.DailyDungeon && !DailyDungeon.NewDialyDungeonStringFound)
				{
					continue;
				}
				// Icons add the icon scroll offset to the town scroll, so they slide with the
				// islands.
				this.MapIcons[j].DrawMapIcons(pointspritebatch, HUDSheet, this.scrollactionformap.Offset + WorldMap.ScrollOffestForMap, GameFont, SpriteSheet);
			}
			if (WorldMap.BackToMapButton != null)
			{
				WorldMap.BackToMapButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
			}
			if (this.worldmaprevealer != null)
			{
				this.worldmaprevealer.DrawNewAreaReval(pointspritebatchtoplayer, HUDSheet, GameFont, this.MapIcons);
			}
			if (Game1.SpiritWorldActive)
			{
				this.spiritworldmenumanager.DrawSpiritWorldMenuManager();
			}
			if (!Game1.Feature_TownMapDisabled)
			{
				WorldMap.horizontalmanager.DrawHorizontalScrollManager(pointspritebatchtoplayer, HUDSheet, WorldMap.ViewingMapNotQuests, GameFont);
				if (this.weeklymonstersbuttonmanager != null)
				{
					this.weeklymonstersbuttonmanager.DrawWeeklyMonstersButton(pointspritebatchtoplayer, SpriteSheet, GameFont, WorldMap.ScrollOffestForMap);
				}
			}
		}

		internal static int MaxIslands = 2;

		/// <summary>
		/// Length of MapIcons and the bound of every icon loop here.
		/// </summary>
		internal static int NumberOfAreas = 9;

		private WeeklyMonstersButtonManager weeklymonstersbuttonmanager;

		public MapIconButton[] MapIcons;

		/// <summary>
		/// Set elsewhere to zoom out as soon as the back button stops moving, and cleared once
		/// acted on.
		/// </summary>
		internal static bool ForceZoomBackToMap = false;

		internal static FramedButton BackToMapButton;

		internal static FramedButton BackToTownButton;

		/// <summary>
		/// Vertical offset for the back-to-town button: 0 on the island map and 100 when moved
		/// down.
		/// </summary>
		private static LerpHandler_Float BackToTownButtonVerticalLerper;

		internal static bool ResetSpiritWorldMenu;

		private SpiritWorldMenuManager spiritworldmenumanager;

		private ScrollBahviour scrollactionformap;

		/// <summary>
		/// Replaced on construction, on going back from an area and on menu reset.
		/// </summary>
		internal static WorldMapHorizontalLocationManager horizontalmanager;

		public GameObject[] Island;

		internal static WorldMapZone ActiveAreainWorldMap;

		/// <summary>
		/// True on the island map and false while zoomed into an area.
		/// </summary>
		internal static bool ViewingMapNotQuests;

		/// <summary>
		/// Horizontal offset shared by the map and the town: 0 shows the islands and 1024 the town.
		/// </summary>
		internal static Vector2 ScrollOffestForMap = Vector2.Zero;

		/// <summary>
		/// True while the town view is active, and cleared whenever a new scroll manager is built.
		/// </summary>
		internal static bool ViewingOverWorldTown = false;

		/// <summary>
		/// Consumed on the next update, which opens the town view directly.
		/// </summary>
		internal static bool ForceToTownMap;

		internal static int CurrentWorldPage = 0;

		private WorldMapReveal worldmaprevealer;

		/// <summary>
		/// Built each time the town opens, and used while the scroll offset is above 0.
		/// </summary>
		private Overworld_ModeManager overworldmanager;
	}
}
