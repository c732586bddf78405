using System;
using Microsoft.Xna.Framework;
using Xunit;
using static PrilaTro.Tests.Scene;

namespace PrilaTro.Tests
{
    /// <summary>The battle runs the whole game on the engine stand-in's shared state, as the start does.</summary>
    [Collection("Start")]
    public class BattleTests
    {
        /// <summary>
        /// A guest's first level, VILLAGE GATE, with the game's Random seeded (as the example's
        /// commands-level1-results.txt plays it): each round, until the level ends, stops both
        /// dice, selects the enemy and attacks. The enemies die, the boss falls, and the results
        /// screen fills the hero's XP bar (level 2) and closes to the map with the level completed.
        /// </summary>
        [Fact]
        public void TheFirstLevelIsPlayedThroughItsResultsBackToTheMap()
        {
            OnPrefs(null, xnaEntry =>
            {
                // Guest (the sign-in pop-up shows unless an earlier start signed in), the title
                // screen, the map, NEARBY VILLAGE, VILLAGE GATE; the game's Random is seeded on the
                // last frame before the level is set up.
                Frames(600);
                if (Game1.gamestate == GameState.WebPlayerForceSignIn)
                {
                    Tap(410, 655, 120);
                }
                Assert.Equal(MenuState.TitleScreen, XNAEntry.game.menustate);
                Tap(510, 730, 300);
                Assert.Equal(MenuState.Quests, XNAEntry.game.menustate);
                Tap(110, 255, 120);
                Tap(755, 218, 13);
                Game1.Rnd = new System.Random(8);
                GlobalInstances.RandomObject = Game1.Rnd;
                // The tutorial: the hero, the enemies, stop the dice, select, the first attack;
                // the enemies' turns (one forced to roll a one); then the forced double: stop
                // both dice, two taps on, select the enemy and attack.
                Frames(587);
                Tap(512, 400, 240);
                Tap(512, 400, 200);
                Tap(84, 690, 20);
                Tap(180, 690, 90);
                Tap(307, 460, 90);
                Tap(851, 684, 610);
                Tap(512, 400, 120);
                Tap(84, 690, 30);
                Tap(180, 690, 120);
                Tap(512, 400, 120);
                Tap(512, 400, 120);
                Tap(307, 460, 60);
                Tap(851, 684, 640);
                int rounds = 0;
                for (; rounds < 40 && Game1.gamestate == GameState.Game; rounds++)
                {
                    // The hero is healed each round: the rolls after the tutorial are not the
                    // same each run (web replies land in different frames), so it could fall.
                    BattleData hero = XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID].battledata;
                    hero.Health = hero.MaxHealth;
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(665, 460, 30);
                    Tap(851, 684, 600);
                }
                // The boss is down: the quest summary, then the results screen, which closes to
                // the map with the hero at level 2 and the level completed.
                Assert.Equal(GameState.QuestResults, Game1.gamestate);
                Assert.True(XNAEntry.game.EnemiesKilledThisRound > 0);
                Tap(512, 400, 240);
                Assert.Equal(GameState.Results, Game1.gamestate);
                Assert.False(Game1.LevelFailed);
                Frames(760);
                Tap(512, 400, 200);
                Tap(512, 400, 400);
                Assert.Equal(GameState.Menu, Game1.gamestate);
                Assert.Equal(2, XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID].battledata.CurrentXPLevel);
                Assert.Equal(1, Player.CompletedLevelsPerArea[0]);
            });
        }
        [Fact]
        public void CaptureDiceRoomGrowsWithLevelUpToTheCap()
        {
            Assert.Equal(2, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(1, true));
            Assert.Equal(6, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(9, true));
            Assert.Equal(CaptureDiceCalculator.MaxCaptureDiceForHero, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(99, true));
            Assert.Equal(1, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(1, false));
            Assert.Equal(3, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(9, false));
            Assert.Equal(CaptureDiceCalculator.MaxCaptureDiceForMonster, CaptureDiceCalculator.GetMaxCaptureDiceForThisLevel(99, false));
        }

        [Fact]
        public void SmashingMoreDiceGivesMoreShardsAndBetterOdds()
        {
            int shards, ultra, rareMinimum, ultraMinimum, orders;
            float rare;
            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out shards, out ultra, out rare, 3, out rareMinimum, out ultraMinimum, out orders);
            Assert.Equal(6, shards);
            Assert.Equal(15f, rare);
            Assert.Equal(3, ultra);
            Assert.Equal(1, rareMinimum);
            Assert.Equal(0, ultraMinimum);
            Assert.Equal(6, orders);

            GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out shards, out ultra, out rare, 10, out rareMinimum, out ultraMinimum, out orders);
            Assert.Equal(20, shards);
            Assert.Equal(1, ultraMinimum);
        }

        [Fact]
        public void EachPremiumMonsterSlotCostsFiveMoreUncutDice()
        {
            Assert.Equal(5, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(0));
            Assert.Equal(10, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(1));
            Assert.Equal(25, GameBalancing_BackUpMonsterSlotCalculator.GetCostForSlot(4));
        }

        [Fact]
        public void XPBarCarriesXPAcrossLevelsAndEachLevelAddsItsHealthBonus()
        {
            BattleData data = new BattleData();
            data.HPBonusForLevelUp = 2.5f;
            data.SetStartingHealth(20);
            XPBar bar = new XPBar();

            // Leaving level 1 takes 48 XP and level 2 takes 78, so 130 XP reach level 3 with 4 over.
            bar.CreateNewXPBar(0f, 130f, Vector2.Zero, 1, 1f);
            Assert.Equal(2, bar.GetNewMonsterLevel());
            Assert.Equal(0, bar.UpdateXPBar(0.25f, data, -1));
            Assert.Equal(2, bar.UpdateXPBar(1f, data, -1));
            Assert.Equal(0, bar.UpdateXPBar(1f, data, -1));
            Assert.Equal(3, data.CurrentXPLevel);
            Assert.Equal(4, data.CurrentXPProgressInToThisLevel);

            // 2.5 a level, truncated: 2 for level 2, 3 more for level 3.
            Assert.Equal(25, data.MaxHealth);
            Assert.Equal(25, data.Health);
            Assert.Equal(5, data.NewLevelHealthBonus_forAllLevelsJustObtained);
            Assert.True(data.JustLevelledUp);

            data.Health = 10;
            data.IncreaseHealth(100);
            Assert.Equal(25, data.Health);
        }
    }
}
