using System;
using System.IO;
using System.Linq;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
	[Collection("Start")]
	public class TownTests
	{
		[Fact]
		public void ADragToTheRightIsTakenAsASwipeOnceTheInputIsSetUp()
		{
			Game1 game = new Game1();
			game.InitializeInput();
			bool swiped = false;
			UnityEngine.Input.SetMousePosition(200, 368);
			UnityEngine.Input.PressMouseButton(0);
			for (int i = 0; i <= 10; i++)
			{
				UnityEngine.Input.SetMousePosition(200 + 60 * i, 368);
				UnityEngine.Input.BeginFrame();
				game.SetUpAllInputData();
				swiped |= game.SwipeRight;
			}
			UnityEngine.Input.ReleaseMouseButton(0);
			UnityEngine.Input.BeginFrame();
			game.SetUpAllInputData();
			Assert.True(swiped);
		}

		[Fact]
		public void EveryMonsterTheHuntersBoxesHoldIsInTheTableWithALevelToShow()
		{
			MonsterData.SetUpMonsterStructs();
			MonsterHunter.MonsterBoxDataArrayHolder.SetUpArray();
			foreach (MonsterHunterBoxContentsArray box in MonsterHunter.MonsterBoxDataArrayHolder.boxcontntsarray)
			{
				foreach (MonstersInsideBox monster in box.ArrayOfMonstersInsideBox)
				{
					Assert.InRange(monster.MonsterID, 0, MonsterData.monstersdataobjects.Length - 1);
					Assert.NotEmpty(MonsterData.monstersdataobjects[monster.MonsterID].LevelsFoundIn);
				}
			}
		}

		/// <summary>
		/// A start through XNAEntry on one of the example's saves as a guest, seeded, to the world map; then
		/// the taps; then a guest again and the tables a start fills empty, as a new process has them.
		/// </summary>
		static void PlayOnSave(string save, Action play)
		{
			string prefs = Path.Combine(Path.GetTempPath(), "prilatro-town-" + Guid.NewGuid().ToString("N") + ".txt");
			string oldPrefs = Environment.GetEnvironmentVariable("PRILATRO_PREFS");
			File.Copy(ExampleFile(save), prefs);
			Environment.SetEnvironmentVariable("PRILATRO_PREFS", prefs);
			UnityEngine.PlayerPrefs.Load();
			FreshStatics();
			XNAEntry xnaEntry = null;
			try
			{
				xnaEntry = Build();
				Frames(600);
				// The example's `seed 1`: the town's open-or-talk rolls as its command files have them.
				Game1.Rnd = new Random(1);
				GlobalInstances.RandomObject = Game1.Rnd;
				Tap(410, 655, 120);
				Tap(510, 730, 300);
				play();
			}
			finally
			{
				if (xnaEntry != null)
				{
					xnaEntry.enabled = false;
				}
				SignInController.mInstance = new SignInController();
				Game1.g_kredsLookup.Clear();
				Environment.SetEnvironmentVariable("PRILATRO_PREFS", oldPrefs);
				UnityEngine.PlayerPrefs.Load();
				File.Delete(prefs);
			}
		}

		/// <summary>
		/// As commands-town-architect.txt plays it: the bargain house is built with the one load of
		/// materials; the quest house, with none left, stays unbuilt when its BUILD spot is tapped.
		/// </summary>
		[Fact]
		public void TheArchitectBuildsABuildingWithMaterialsAndNotWithout()
		{
			PlayOnSave("town-architect.prefs", () =>
			{
				Tap(512, 400, 200);
				Tap(65, 520, 300);
				Tap(480, 444, 300);
				Tap(97, 605, 400);
				Assert.Equal(3, Player.BuildingConstructionLevel[13]);
				Assert.Equal(0, Player.NumberOfBuildingPiecesStored);
				Tap(97, 695, 300);
				Tap(672, 444, 300);
				Tap(97, 605, 400);
				Assert.Equal(2, Player.BuildingConstructionLevel[14]);
				// BACK, then the town's arrow back to the map, where the next start begins.
				Tap(97, 695, 300);
				Tap(959, 690, 300);
			});
		}

		/// <summary>
		/// As commands-cinema.txt plays it: a movie watched to its end adds a stamp; the 2-stamp
		/// slot redeems nothing with 1 stamp; the 1-stamp slot takes the stamp for 25 coins.
		/// </summary>
		[Fact]
		public void AWatchedMovieAddsAStampThatTheSheetRedeems()
		{
			PlayOnSave("town-architect.prefs", () =>
			{
				Tap(65, 520, 300);
				Tap(864, 604, 300);
				Assert.Equal(0, Game1.CinemaStampsCollected);
				Tap(307, 450, 300);
				Assert.Equal(1, Game1.CinemaStampsCollected);
				Tap(97, 695, 300);
				Tap(717, 450, 300);
				Tap(197, 300, 300);
				Tap(700, 350, 120);
				Assert.Equal(1, Game1.CinemaStampsCollected);
				Tap(97, 695, 300);
				Tap(107, 300, 300);
				int coins = Game1.g_self.localplayer.Coins;
				Tap(700, 350, 300);
				Assert.Equal(0, Game1.CinemaStampsCollected);
				Assert.Equal(coins + 25, Game1.g_self.localplayer.Coins);
				// OK leaves for the town; its arrow goes back to the map.
				Tap(97, 695, 300);
				Tap(959, 690, 300);
			});
		}

		/// <summary>
		/// As commands-spa.txt plays it: at 0 stamina the shop train's spa; CANCEL at its confirm
		/// step spends nothing, CONFIRM and OK refill the stamina for one uncut die.
		/// </summary>
		[Fact]
		public void TheSpaRefillsStaminaForOneUncutDieOnlyOnceConfirmed()
		{
			PlayOnSave("spa-stamina.prefs", () =>
			{
				Tap(110, 255, 200);
				Tap(757, 175, 400);
				Assert.Equal(0, Player.StaminaLifeCount_SinglePlayer);
				Tap(120, 360, 300);
				Tap(598, 684, 200);
				Tap(422, 684, 200);
				Assert.Equal(4, Player.UncutDiceCount);
				Tap(598, 684, 200);
				Tap(598, 684, 300);
				Assert.Equal(3, Player.UncutDiceCount);
				Assert.Equal(GameBalanceStats.StaminaLives, Player.StaminaLifeCount_SinglePlayer);
			});
		}

		/// <summary>
		/// As commands-cryo.txt plays it: a monster frozen for one uncut die and thawed back into
		/// the team has the four dice slots the save writes for each of the team's monsters.
		/// </summary>
		[Fact]
		public void AMonsterFrozenAndThawedKeepsTheDiceSlotsTheSaveWrites()
		{
			PlayOnSave("town-cryo.prefs", () =>
			{
				Tap(65, 520, 300);
				Drag(500, 650, 500, 150);
				Frames(30);
				Drag(500, 650, 500, 150);
				Frames(120);
				Tap(864, 634, 300);
				Tap(97, 695, 300);
				int dice = Player.UncutDiceCount;
				Tap(150, 260, 100);
				Tap(512, 384, 200);
				Tap(598, 684, 300);
				Assert.Equal(dice - 1, Player.UncutDiceCount);
				Assert.Single(Player.MonsterCatcherMonstersStored);
				Tap(874, 260, 100);
				Tap(512, 384, 200);
				Tap(598, 684, 300);
				Assert.Empty(Player.MonsterCatcherMonstersStored);
				foreach (Hero_PetMonsterController pet in XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID].PetMonsters)
				{
					Assert.True(pet.MonsterID == -1 || pet.petmonster.battledata.ActiveDiceList.Length >= 4);
				}
			});
		}

		/// <summary>
		/// town-built.prefs with 600 coins: the next Phoenix Up level (500) is in reach, the next
		/// catcher level (1000) is not, so the Phoenix shop keeper's bubble offers no catcher upgrade.
		/// </summary>
		[Fact]
		public void TheShopKeepersBubbleOffersOnlyTheUpgradeThePlayerCanAfford()
		{
			PlayOnSave("town-built.prefs", () =>
			{
				Game1.g_self.localplayer.Coins = 600;
				Tap(65, 520);
				var labels = new System.Collections.Generic.List<string>();
				for (int i = 0; i < 1200; i++)
				{
					Frames(1);
					labels.AddRange(UnityEngine.FrameRecord.Draws.Where(d => d.Text != null).Select(d => d.Text));
				}
				Assert.Contains("AFFORD", labels);
				Assert.DoesNotContain("CATCHER", labels);
			});
		}

		[Fact]
		public void AHintIconLeavesAFlyingPetsDrawOriginAsItWas()
		{
			// DIZZY BEE (79) flies 12 pixels up, so its origin sits that far below its feet.
			MonsterData.SetUpMonsterStructs();
			Monster bee = new Monster(new Random(1), 1, 0, true);
			bee.SetMonsterData(79, new Random(1));
			Microsoft.Xna.Framework.Vector2 origin = bee.DrawOrigin;
			float x = 480;
			AutoHint.AutoHintDisplayEntry entry = new AutoHint.AutoHintDisplayEntry(new AutoHint.CharacterHintData { Character = bee }, 0, ref x);
			Assert.Equal(origin, bee.DrawOrigin);

			Microsoft.Xna.Framework.Graphics.SpriteBatch batch = new Microsoft.Xna.Framework.Graphics.SpriteBatch(new Microsoft.Xna.Framework.Graphics.GraphicsDevice(1024, 768));
			batch.Begin();
			entry.DrawAutoHintDisplayEntry(batch, new Microsoft.Xna.Framework.Graphics.Texture2D(new UnityEngine.Texture2D(64, 32)), Microsoft.Xna.Framework.Vector2.Zero, 480);
			batch.End();
			Assert.Equal(origin, bee.DrawOrigin);
		}
	}
}
