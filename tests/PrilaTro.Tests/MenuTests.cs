using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
	/// <summary>
	/// Menu screens and overlays, each from a start through XNAEntry as the example plays it, on a
	/// fresh save or on the customization save the example ships (example/commands-menu-screens.prefs).
	/// </summary>
	[Collection("Start")]
	public class MenuTests : IDisposable
	{
		const float FrameTime = 1f / 60f;
		readonly string prefs = Path.Combine(Path.GetTempPath(), "prilatro-menu-" + Guid.NewGuid().ToString("N") + ".txt");
		readonly string oldPrefs = Environment.GetEnvironmentVariable("PRILATRO_PREFS");
		XNAEntry xnaEntry;

		public MenuTests()
		{
			Environment.SetEnvironmentVariable("PRILATRO_PREFS", prefs);
		}

		public void Dispose()
		{
			if (xnaEntry != null)
			{
				xnaEntry.enabled = false;
			}
			Environment.SetEnvironmentVariable("PRILATRO_PREFS", oldPrefs);
			PlayerPrefs.Load();
			File.Delete(prefs);
		}

		static bool Shows(string text)
		{
			return FrameRecord.Draws.Any(d => d.Text != null && d.Text.Contains(text) && d.Dest.x >= 0 && d.Dest.x < 1024 && d.Dest.y >= 0 && d.Dest.y < 768);
		}

		/// <summary>
		/// A new process's start: the prefs file (empty, or the example's save), the scene, then
		/// the frames; a player signed in on the page signs in before the first frame, a guest
		/// taps GUEST on the pop-up. Ends on the world map.
		/// </summary>
		SollenexAPI Start(bool customizationSave, string signedInAs = null)
		{
			if (customizationSave)
			{
				File.Copy(ExampleFile("commands-menu-screens.prefs"), prefs, true);
			}
			PlayerPrefs.Load();
			FreshStatics();

			xnaEntry = Build();
			SollenexAPI kongAPI = xnaEntry.kongAPI;
			if (signedInAs != null)
			{
				kongAPI.Login(signedInAs);
				Frames(600);
			}
			else
			{
				Frames(600);
				Tap(410, 655, 120);
			}
			Tap(510, 730, 300);
			Assert.Equal(MenuState.Quests, XNAEntry.game.menustate);
			if (customizationSave)
			{
				// The save's "NEW AREA UNLOCKED!" pop-up: one tap shows it, one closes it.
				Tap(110, 255, 120);
				Tap(512, 400, 200);
			}
			return kongAPI;
		}

		/// <summary>NEARBY VILLAGE, the hero's party icon, the first HUD dice slot: SELECT DICE.</summary>
		static void OpenSelectDice()
		{
			Tap(110, 255, 120);
			Tap(70, 220, 120);
			Tap(82, 660, 150);
		}

		/// <summary>
		/// NEARBY VILLAGE: the level select's party row fades in from alpha 0 to full, and the hero's
		/// portrait at (70, 220) is drawn.
		/// </summary>
		[Fact]
		public void TheLevelSelectsPartyIconsFadeInToFullAlpha()
		{
			Start(true);
			Tap(110, 255, 60);
			Assert.Equal(1f, CharacterSelect.AlphaOverrideForIcons.fAlpha);
			Assert.Contains(FrameRecord.Draws, d => d.TextureName == "SpriteSheet" && d.Dest.x < 70 && d.Dest.x + d.Dest.width > 70 && d.Dest.y < 220 && d.Dest.y + d.Dest.height > 220 && d.Dest.width < 100);
		}

		/// <summary>The inventory's SMASH, one die added, SMASH: the die is spent once and counted.</summary>
		[Fact]
		public void ASmashSpendsItsDiceAndCountsThem()
		{
			Start(true);
			int smashed = Player.Stat_NumSmashDice;
			Tap(550, 40, 200);
			Tap(847, 334, 200);
			Tap(884, 452, 30);
			Tap(828, 540, 200);
			Assert.Equal(11, Player.UncutDiceCount);
			Assert.Equal(smashed + 1, Player.Stat_NumSmashDice);
		}

		[Fact]
		public void OptionsShowTheCreditsTheManualAndAGuestTheCloudSaveSignInMessage()
		{
			Start(false);
			Tap(335, 695, 120);
			Tap(312, 450, 200);
			Assert.True(Shows("ALDEZO"));
			Tap(100, 550, 200);
			Tap(312, 550, 200);
			Assert.True(Shows("TAP A TOPIC TO LEARN MORE."));
			Tap(100, 660, 200);
			Tap(712, 350, 120);
			Assert.True(Shows("TO SAVE THE GAME, YOU NEED TO SIGN IN TO SOLLENEX!"));
		}

		[Fact]
		public void ASignedInPlayersSettingsComeBackOnTheNextStart()
		{
			Start(false, "alice");
			Tap(335, 695, 120);
			Tap(250, 250, 30);
			Tap(250, 250, 30);
			Host.Quit();
			Assert.Equal(8, (int)Math.Round(Game1.SFXVolume * 10));

			Start(false, "alice");
			Assert.Equal(8, (int)Math.Round(Game1.SFXVolume * 10));
		}

		/// <summary>A guest's game, then the sign-in on the page: the signed-in player's own save is loaded.</summary>
		[Fact]
		public void APlayerWhoSignsInDuringAGuestsGameGetsTheirOwnSave()
		{
			Start(false, "alice");
			Tap(335, 695, 120);
			Tap(250, 250, 30);
			Tap(250, 250, 30);
			Host.Quit();

			SollenexAPI kongAPI = Start(false);
			Assert.Equal(10, (int)Math.Round(Game1.SFXVolume * 10));
			kongAPI.Login("alice");
			Frames(30);
			Assert.Equal(8, (int)Math.Round(Game1.SFXVolume * 10));
		}

		/// <summary>
		/// The list's first die lies on the hero grid's coming-soon cell: its tap opens the builder
		/// for the ADVENTURER (the grid under the list takes none), which says which shards are short.
		/// </summary>
		[Fact]
		public void TheDiceBuilderOpensForTheAdventurerAndSaysWhichShardsAreShort()
		{
			Start(true);
			OpenSelectDice();
			Tap(512, 192, 240);
			Assert.Equal(OverlayMode.DiceBuilder, Game1.overlaymode);
			Assert.Equal(0, XNAEntry.game.SelectedLocalPlayerID);
			Assert.Equal(0, GivePlayerDice.SelectedHeroIDForDiceReward);
			Assert.True(Shows("3 MORE NORMAL SHARDS NEEDED"));
		}

		[Fact]
		public void ADieWithPlansToBuyOpensThePlansShop()
		{
			Start(true);
			OpenSelectDice();
			Tap(622, 192, 120);
			Assert.Equal(OverlayMode.DiceShop, Game1.overlaymode);
			Assert.True(Shows("BUY PLANS"));
		}

		[Fact]
		public void AnOverlaysBackClosesTheOverlayAndNotTheMapUnderIt()
		{
			Start(true);
			Tap(745, 695, 120);
			Assert.Equal(OverlayMode.KeyboardControls, Game1.overlaymode);
			Tap(100, 700, 200);
			Assert.Equal(OverlayMode.None, Game1.overlaymode);
			Assert.True(Shows("WORLD MAP"));
		}

		/// <summary>
		/// NEARBY VILLAGE, the hero (SELECT HERO), SELECT ITEMS, WOODEN SWORD: the equip view; a tap
		/// on it where the hero's empty monster slot was does nothing and the view keeps drawing.
		/// </summary>
		[Fact]
		public void ATapOnTheHerosEquipViewDoesNotReachThePartyIconsUnderIt()
		{
			Start(true);
			Tap(110, 255, 120);
			Tap(70, 220, 120);
			Tap(585, 660, 150);
			Tap(75, 145, 150);
			Tap(664, 448, 60);
			Assert.True(Game1.HeroSelectedForCustomizationRatherThanMonster);
			Assert.True(Shows("ASSIGN"));
		}

		/// <summary>
		/// The hero's empty monster slot (SELECT MONSTER): its CAPTURE DICE panel takes no tap, so
		/// the slot's screen stays and keeps drawing.
		/// </summary>
		[Fact]
		public void AnEmptyMonsterSlotsCaptureDiceTakesNoTap()
		{
			Start(true);
			Tap(110, 255, 120);
			Tap(70, 220, 120);
			Tap(664, 448, 150);
			Tap(868, 700, 150);
			Assert.True(Shows("EXTRA MONSTER SLOT"));
		}

		[Fact]
		public void TheStoreFromTheInventoryTradesUncutDiceForCoinsAndAKredsPurchaseComesBackUnpaid()
		{
			Start(true);
			Tap(550, 40, 200);
			Assert.Equal(OverlayMode.InventoryViewer, Game1.overlaymode);
			// The inventory's coins ADD: the store, on its coin trades.
			Tap(847, 586, 300);
			Assert.True(IAP_OverLayController.IAPViewerActive);
			int coins = XNAEntry.game.localplayer.Coins;

			Tap(869, 189, 300);
			Assert.Equal(11, Player.UncutDiceCount);
			Assert.Equal(coins + 100, XNAEntry.game.localplayer.Coins);

			// The kreds page's first BUY: the page answers FAILURE, nothing is granted.
			Tap(975, 340, 200);
			Tap(850, 189, 300);
			Assert.Equal(11, Player.UncutDiceCount);

			Tap(80, 715, 300);
			Assert.False(IAP_OverLayController.IAPViewerActive);
		}

		/// <summary>The store's first coin trade: the status bar counts up to the new balance within a second.</summary>
		[Fact]
		public void ATradesCoinsCountUpOnTheStatusBarToTheNewBalance()
		{
			Start(true);
			Tap(550, 40, 200);
			Tap(847, 586, 300);
			Player player = XNAEntry.game.localplayer;
			Tap(869, 189, 10);
			Assert.NotEqual(player.Coins, player.Coins - (int)player.CoinsStillBeingAdded);
			Frames(60);
			Assert.Equal(player.Coins, player.Coins - (int)player.CoinsStillBeingAdded);
			Tap(80, 715, 300);
		}

		[Fact]
		public void ASetTradedUpRevealsItsNewStickersAndEndsWithBackOnScreen()
		{
			Start(true);
			Tap(819, 297, 200);
			Tap(850, 550, 300);
			Assert.Equal(GameState.StickerViewer, Game1.gamestate);
			Tap(60, 372, 120);
			Tap(509, 705, 150);
			Tap(597, 686, 120);
			Tap(597, 686, 300);
			Tap(512, 400, 600);
			Assert.True(Shows("BACK"));
			Tap(98, 706, 200);
			Assert.Equal(GameState.Menu, Game1.gamestate);
		}

		[Fact]
		public void ALevelsStartShowsTheTipScreenAndToBattleStartsTheLevel()
		{
			Start(true);
			Tap(110, 255, 120);
			Tap(757, 175, 200);
			Assert.Equal(GameState.TipMode, Game1.gamestate);
			Assert.True(Shows("MONSTERS CAN BE ADDED TO YOUR PARTY."));
			Tap(300, 685, 300);
			Assert.Equal(GameState.Game, Game1.gamestate);
		}

		[Fact]
		public void AReadiedCloudSaveReminderOpensOnTheMap()
		{
			Start(false);
			// A completed purchase readies it (PurchaseCompleteSuccess); billing never completes one.
			CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = true;
			Frames(60);
			Assert.Equal(OverlayMode.CloudSaveReminder, Game1.overlaymode);
			Assert.False(CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy);
		}

		/// <summary>A pet's health screen built while no pet is marked for swap takes the first pet.</summary>
		[Fact]
		public void APetsHealthScreenWithNoPetMarkedForSwapTakesTheFirstPet()
		{
			Start(true);
			Game1 game = XNAEntry.game;
			game.PressedCustomize(game.SelectedLocalPlayerID);
			game.SetUpHeroCustomization();
			foreach (Hero_PetMonsterController pet in game.localplayer.heroes[game.SelectedLocalPlayerID].PetMonsters)
			{
				pet.SelectedForSwap = false;
			}
			UpgradeOverlay overlay = new UpgradeOverlay(UpgradeBtnResult.HealthUpgrade, game, game.localplayer, game.Gamedice, game.GameFont, game.upgradebuttons,
				game.GameobjectsForTextAlpha, game.PerksButtons, game.purchasescreen, false, game.monstercustomizationControler, ActiveTutorialMode.None,
				game.SelectedLocalPlayerID, game.MonsterSwapButtons, false);
			Assert.Equal(0, overlay.SelectedPetMonsterID);
		}
	}
}
