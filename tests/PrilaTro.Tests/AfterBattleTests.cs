using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
	/// <summary>
	/// What follows a battle, played from the example's saves through the scene the engine loads.
	/// </summary>
	[Collection("Start")]
	public class AfterBattleTests
	{
		/// <summary>A round: both dice stopped, the enemy at X selected, the attack.</summary>
		static void Attack(float enemyX, int framesAfter)
		{
			foreach ((int x, int y, int after) in new[] { (84, 690, 30), (180, 690, 90), ((int)enemyX, 440, 60) })
			{
				Tap(x, y);
				Frames(after);
			}
			Tap(851, 684);
			Frames(framesAfter);
		}

		/// <summary>
		/// A copy of the example's save loaded, the scene started, the guest on the world map; then
		/// play, and the scene stopped and the prefs put back.
		/// </summary>
		static void PlayOn(string save, Action<Game1> play)
		{
			OnPrefs(save, xnaEntry =>
			{
				Host.RunPendingStarts();
				// The sign-in pop-up (GUEST) unless a guest already signed in in this process, the
				// title screen, the world map.
				Assert.True(FramesUntil(() => Game1.gamestate == GameState.WebPlayerForceSignIn || Game1.gamestate == GameState.Menu, 1200));
				if (Game1.gamestate == GameState.WebPlayerForceSignIn)
				{
					Frames(90);
					Tap(410, 655);
				}
				Assert.True(FramesUntil(() => Game1.gamestate == GameState.Menu, 300));
				Frames(90);
				Tap(510, 730);
				Assert.True(FramesUntil(() => XNAEntry.game.menustate == MenuState.Quests, 300));
				Frames(200);
				play(XNAEntry.game);
			});
		}

		/// <summary>
		/// Level 2's capture lesson (as example/commands-capture.txt plays it): the lesson's attack
		/// leaves the monster at 5; an attack of exactly its health catches it, counted for the
		/// results (which put it in the hero's back-up monsters).
		/// </summary>
		[Fact]
		public void AMonsterLeftAtExactlyZeroIsCaughtForTheResults()
		{
			PlayOn("level1-cleared.prefs", game =>
			{
				// NEARBY VILLAGE; the town-reveal tutorial: into the town, the monster pen repaired,
				// back to the level list.
				Tap(110, 255);
				Frames(120);
				Drag(200, 400, 800, 400);
				Frames(300);
				foreach ((int x, int y, int after) in new[] { (512, 400, 200), (512, 400, 200), (288, 290, 200), (98, 705, 300), (98, 705, 300), (512, 400, 200), (512, 400, 200) })
				{
					Tap(x, y);
					Frames(after);
				}
				Drag(800, 400, 200, 400);
				Frames(300);
				// OLD MILL, with the game's Random seeded as the level is set up (seed 7): the lesson
				// as commands-capture.txt plays it, its text, a tap, the forced 4 and 6, the attack;
				// then the monster's turn.
				Tap(757, 318, 13);
				Game1.Rnd = new Random(7);
				GlobalInstances.RandomObject = Game1.Rnd;
				Assert.True(FramesUntil(() => Game1.tutorialmode == ActiveTutorialMode.CaptureMonsters, 600));
				Frames(200);
				Tap(512, 400);
				Assert.True(FramesUntil(() => Game1.tutorialmode == ActiveTutorialMode.CaptureMonsters2, 600));
				Frames(150);
				SmartObject monster = game.monsters[0];
				Attack(340, 0);
				Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.AIDiceRolling, 600));
				Assert.True(monster.CanBeCaught);

				// The next rolls: the first with no one (a one would let the monster get away) sets
				// the monster's health to its total and selects it, so the attack leaves it at
				// exactly 0.
				for (int rounds = 0; rounds < 5 && Game1.gameroundstate != GameRoundState.PlayerDiceRolling; rounds++)
				{
					Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 1500));
					Frames(60);
					Tap(84, 690);
					Frames(30);
					Tap(180, 690);
					Frames(60);
				}
				Assert.Equal(GameRoundState.PlayerDiceRolling, Game1.gameroundstate);
				monster.battledata.Health = game.CurrentAttackValue;
				monster.MonsterSelected = true;
				Tap(851, 684);
				Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.MonsterCaptured, 300));
				Assert.True(monster.HasBeenCaught);
				Assert.Equal(1, game.MonstersCapturedThisRound_Temp[monster.TemplateCharacterArrayIndexID]);
			});
		}

		/// <summary>
		/// The results' exit after a level-up from 2 to 3 (as example/commands-capture.txt plays it
		/// on example/reveal.prefs): level 3's new monster is revealed, then the hero whose goal the
		/// kills have met, then the exit goes on to where the results were headed.
		/// </summary>
		[Fact]
		public void ALevelUpToARevealLevelShowsTheNewMonsterThenTheNewHero()
		{
			PlayOn("reveal.prefs", game =>
			{
				ResultsScreenController.XPLevelBeforeResults = 2;
				game.localplayer.heroes[0].battledata.CurrentXPLevel = 3;
				game.localplayer.Stat_TotalEnemiesKilled = 2000;
				Assert.True(game.CheckForPokemansScreen());
				Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = GameState.MenuSetUp;
				Game1.gamestate = GameState.MonsterRevealedSetUp;
				Assert.True(FramesUntil(() => Game1.gamestate == GameState.MonsterRevealed, 10));
				foreach (GameState next in new[] { GameState.HeroRevaled, GameState.Menu })
				{
					Frames(150);
					Tap(512, 400);
					Assert.True(FramesUntil(() => Game1.gamestate == next, 300));
				}
			});
		}

		/// <summary>
		/// The tower's reveal, closed; its level select; the button at y (ENTER THE TOWER 217,
		/// RESUME TOWER 325) plays the intro, which takes a tap once it has shown for a second and a
		/// half; then the climb's first story room.
		/// </summary>
		static void EnterTheTower(int buttonY)
		{
			foreach ((int x, int y) in new[] { (820, 275), (512, 400), (512, 400), (820, 275) })
			{
				Tap(x, y);
				Frames(300);
			}
			Frames(120);
			Tap(755, buttonY);
			Assert.True(FramesUntil(() => Game1.gamestate == GameState.RiskyTowerIntro, 300));
			Frames(120);
			Tap(512, 400);
			Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.StoryRoom, 600));
		}

		[Fact]
		public void TheTowersFirstFloorIsAStoryRoomWhoseStoreEndsTheSceneAndStartsFloorOne()
		{
			PlayOn("risky-tower.prefs", game =>
			{
				// ENTER THE TOWER: its first story room.
				EnterTheTower(217);
				Assert.Equal(StoryElement.Risky_TowerStoreFirstFloor, StoryCheck.ActiveStoryElement);

				// The guide's boxes, then the store: an item, CONFIRM ITEM, BEGIN BATTLE.
				for (int i = 0; i < 5; i++)
				{
					Tap(512, 400);
					Frames(200);
				}
				Tap(278, 650);
				Frames(100);
				int blockLevel = RiskyTowerItems.Block_Lvl;
				Tap(900, 650);
				Frames(100);
				Assert.Equal(GameRoundState.StoryRoom, Game1.gameroundstate);
				Tap(900, 650);
				Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 600));
				Assert.False(Game1.StoryRoomActiveNow);
				Assert.Equal(1, Game1.CurrentRoom);
				Assert.Equal(blockLevel + 1, RiskyTowerItems.Block_Lvl);
				// The store's room and floor 1 each recorded the party's health for the reward
				// screen's progress tower: all of it so far.
				Assert.Equal(new[] { 1f, 1f }, RiskyTower.MiniTowerProgressRecorder.HealthByLevel);
			});
		}

		[Fact]
		public void ResumeTowerGoesOnFromTheCheckpointsFloorWithItsBoosts()
		{
			PlayOn("risky-tower-checkpoint.prefs", game =>
			{
				// RESUME TOWER AT FLOOR 5: the store that follows floor 5, with the checkpoint's BLOCK
				// level 1; then floor 6.
				EnterTheTower(325);
				Assert.Equal(StoryElement.Risky_TowerStoreFloor6, StoryCheck.ActiveStoryElement);
				Assert.Equal(1, RiskyTowerItems.Block_Lvl);
				foreach ((int x, int y) in new[] { (512, 400), (512, 400), (435, 650), (900, 650), (900, 650) })
				{
					Tap(x, y);
					Frames(150);
				}
				Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 600));
				Assert.Equal(6, Game1.CurrentRoom);
				Assert.True(RiskyTowerItems.BlockActive);
			});
		}

		/// <summary>
		/// A climb's reward screen for an end on floor 4 after a best of floor 20 keeps the best;
		/// one for an end on floor 30 raises it to 31.
		/// </summary>
		[Fact]
		public void TheTowersRewardScreenKeepsABestFloorHigherThanTheClimbsEnd()
		{
			int room = Game1.CurrentRoom;
			List<float> healthByLevel = RiskyTower.MiniTowerProgressRecorder.HealthByLevel;
			try
			{
				RiskyTower.MiniTowerProgressRecorder.ResetTower();
				Player player = new Player();
				player.HighestLevelReachedInRiskyTower = 20;
				Game1.CurrentRoom = 4;
				new RiskyTower.RiskyTowerRewardScreen(player);
				Assert.Equal(20, player.HighestLevelReachedInRiskyTower);
				Game1.CurrentRoom = 30;
				new RiskyTower.RiskyTowerRewardScreen(player);
				Assert.Equal(31, player.HighestLevelReachedInRiskyTower);
			}
			finally
			{
				Game1.CurrentRoom = room;
				RiskyTower.MiniTowerProgressRecorder.HealthByLevel = healthByLevel;
			}
		}

		/// <summary>
		/// BLOCK at level 2 (the checkpoint's level 1 and one bought): the boss's attack on the hero
		/// does half its damage.
		/// </summary>
		[Fact]
		public void TheTowersBlockLetsABosssAttackOnTheHeroDoHalfItsDamage()
		{
			PlayOn("risky-tower-checkpoint.prefs", game =>
			{
				EnterTheTower(325);
				foreach ((int x, int y) in new[] { (512, 400), (512, 400), (278, 650), (900, 650), (900, 650) })
				{
					Tap(x, y);
					Frames(150);
				}
				Assert.Equal(0.5f, RiskyTowerItems.BlockMultiplier);
				Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
				// Turns until the boss attacks with more than 1 (its rolls vary between runs).
				for (int turn = 0; turn < 10; turn++)
				{
					Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 1500));
					Frames(60);
					foreach ((int x, int y) in new[] { (84, 690), (180, 690), (276, 690), (372, 690), (760, 420), (851, 684) })
					{
						Tap(x, y, 20);
					}
					Assert.True(FramesUntil(() => Game1.gameroundstate == GameRoundState.AIAttacking || Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 1500));
					if (Game1.gameroundstate == GameRoundState.AIAttacking && game.CurrentAttackValue > 1)
					{
						int attack = game.CurrentAttackValue;
						int health = hero.battledata.Health;
						Assert.True(FramesUntil(() => Game1.gameroundstate != GameRoundState.AIAttacking, 600));
						Assert.Equal(attack / 2, health - hero.battledata.Health);
						return;
					}
				}
				Assert.Fail("the boss did not attack");
			});
		}
	}
}
