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
        /// A guest's first level, VILLAGE GATE, played from a fresh save and the seeds of the
        /// example's commands-level1-results.txt: the tutorial, then rounds of both dice stopped,
        /// the enemy selected and the attack, until the boss falls. The room after it is the
        /// level's treasure room, a chest's coins join the kills', then the first clear's story
        /// scene, the quest summary, the results (LVL 2) and the map with the level cleared.
        /// </summary>
        [Fact]
        public void TheFirstLevelEndsWithItsTreasureRoomStorySceneResultsAndTheMap()
        {
            OnPrefs(null, xnaEntry =>
            {
                Frames(1);
                Seed(0);
                Frames(599);
                foreach ((int x, int y, int after) in new[] { (410, 655, 120), (510, 730, 300), (110, 255, 120), (755, 218, 13) })
                {
                    Tap(x, y, after);
                }
                Seed(135);
                Frames(587);
                int[] tutorial = { 512, 400, 240, 512, 400, 200, 84, 690, 20, 180, 690, 90, 307, 460, 90, 851, 684, 194,
                    512, 400, 62, 512, 400, 680, 512, 400, 120, 84, 690, 30, 180, 690, 120, 512, 400, 120, 307, 460, 60, 851, 684, 270 };
                for (int i = 0; i < tutorial.Length; i += 3)
                {
                    Tap(tutorial[i], tutorial[i + 1], tutorial[i + 2]);
                }
                for (int round = 0; round < 13; round++)
                {
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(665, 460, 30);
                    Tap(851, 684, round < 12 ? 600 : 0);
                }
                Seed(11);
                Frames(300);
                Assert.True(XNAEntry.game.TreasureRoomActiveNow);
                Assert.Equal(Game1.MaximumRoomsOnThisLevel + 1, Game1.CurrentRoom);
                // The middle chest: its 300 coins join the kills' 2.
                Tap(541, 418, 240);
                Assert.Equal(302, XNAEntry.game.localplayer.Coins);
                Frames(95);
                Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text != null && d.Text.StartsWith("YOU FOUND THE ITEM STORE!"));
                Frames(215);
                Assert.Equal(GameState.QuestResults, Game1.gamestate);
                Tap(512, 400, 1000);
                Assert.Equal(2, XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID].battledata.CurrentXPLevel);
                Tap(512, 400, 200);
                Tap(512, 400, 400);
                Assert.Equal(GameState.Menu, Game1.gamestate);
                Assert.Equal(1, Player.CompletedLevelsPerArea[0]);
            });
        }

        /// <summary>
        /// The Wooden Sword (attack up 5 percentage points) put on the hero on the item swap page,
        /// then CHICKEN YARD with the seed of example/commands-item-effect.txt: the page reads
        /// "+5%"; with the dice stopped (24) and an enemy tapped, the damage overlay reads 105%
        /// (107% on a neutral enemy) and the HUD's attack with items 25.
        /// </summary>
        [Fact]
        public void AnItemOnTheHeroAddsItsPercentToTheAttack()
        {
            OnPrefs("commands-menu-screens.prefs", xnaEntry =>
            {
                Frames(1);
                Seed(0);
                Frames(599);
                int[] taps = { 410, 655, 120, 510, 730, 300, 110, 255, 120, 512, 400, 200, 110, 255, 120, 70, 220, 120,
                    585, 660, 150, 75, 145, 150, 408, 490, 200, 40, 370, 200, 90, 50, 200, 120, 100, 300, 757, 175, 200 };
                for (int i = 0; i < taps.Length; i += 3)
                {
                    Tap(taps[i], taps[i + 1], taps[i + 2]);
                    if (i == 24)
                    {
                        Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "+5%");
                    }
                }
                Tap(300, 685);
                Seed(12);
                Frames(300);
                Tap(84, 690, 30);
                Tap(180, 690, 60);
                Tap(340, 470, 30);
                Assert.Equal(24, XNAEntry.game.CurrentAttackValue);
                // The sword's 5 points on 100, and half of them again against a neutral enemy.
                Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "105%" || d.Text == "107%");
                Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "25" && d.Dest.x > 600);
            });
        }

        /// <summary>
        /// example/hero-dice.prefs (the ADVENTURER's dice a health die and a poison die) in VILLAGE
        /// GATE on the seed of example/commands-health-poison.txt: the fourth roll's health points
        /// (1 there) heal the hero as his attack is set up, and the poison on the enemy (1 left and
        /// the 5 it adds) comes off its health as its turn starts (8 to 2).
        /// </summary>
        [Fact]
        public void AHealthDieHealsTheRollerAndPoisonHurtsItsTargetAsItsTurnStarts()
        {
            OnPrefs("hero-dice.prefs", xnaEntry =>
            {
                Hero hero = StartLevel(757, 195, true);
                for (int round = 0; round < 4; round++)
                {
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(665, 460, 30);
                    if (round < 3)
                    {
                        Tap(851, 684, 600);
                    }
                }
                int health = hero.battledata.Health;
                int rolledHealth = XNAEntry.game.CurrentHealthBonusValue;
                Assert.True(rolledHealth > 0 && health + rolledHealth <= hero.battledata.MaxHealth);
                Tap(851, 684, 120);
                Assert.Equal(health + rolledHealth, hero.battledata.Health);
                SmartObject enemy = XNAEntry.game.monsters[0];
                int enemyHealth = enemy.battledata.Health;
                int poison = enemy.battledata.CurrentPoisonValue;
                Assert.True(poison > 0);
                Frames(480);
                Assert.Equal(enemyHealth - poison, enemy.battledata.Health);
            });
        }

        /// <summary>
        /// The same dice with the Wooden Sword held, so the HUD draws its ITEMS column: after a
        /// roll its health total (the lowest row, by the poison one) counts the dice' health points.
        /// </summary>
        [Fact]
        public void TheItemsColumnsHealthTotalCountsTheHealthDice()
        {
            OnPrefs("hero-dice.prefs", xnaEntry =>
            {
                Frames(600);
                XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID].battledata.itemsheld.items[0].ItemID = 1;
                StartLevel(757, 195, true);
                Tap(84, 690, 30);
                Tap(180, 690, 60);
                int rolledHealth = XNAEntry.game.CurrentRollingHealthBonusValue_JustDice;
                Assert.True(rolledHealth > 0);
                Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "" + rolledHealth && d.Dest.x > 600 && d.Dest.y > 700);
            });
        }

        /// <summary>
        /// A hero who falls on a replayed level of the first area (town-built.prefs) is offered a
        /// Phoenix Up; REVIVE uses the one stored and brings him back at 50 (25 a Phoenix Up
        /// upgrade level, the save's 1 plus one), and the battle goes on.
        /// </summary>
        [Fact]
        public void AFallenHeroIsRevivedWithAStoredPhoenixUp()
        {
            OnPrefs("town-built.prefs", xnaEntry =>
            {
                Hero hero = StartLevel(757, 282, false);
                Player.ShopItems_PhoenixUpItemsStored = 1;
                hero.battledata.Health = 1;
                for (int round = 0; round < 10 && Game1.gameroundstate != GameRoundState.PhoenixUp; round++)
                {
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(851, 684, 570);
                }
                Assert.Equal(GameRoundState.PhoenixUp, Game1.gameroundstate);
                Tap(717, 410, 260);
                Assert.Equal(50, hero.battledata.Health);
                Assert.Equal(0, Player.ShopItems_PhoenixUpItemsStored);
                Assert.NotEqual(GameRoundState.GamePlayOverFromDeath, Game1.gameroundstate);
            });
        }

        /// <summary>
        /// GREEN TERROR in the party (commands-menu-screens.prefs), marked dead for good as his
        /// give-up in an earlier level of the sitting leaves him; CHICKEN YARD's set-up (START, seed
        /// 12) clears the mark, so his fall there, at 1 health, opens the Phoenix Up pop-up for him.
        /// </summary>
        [Fact]
        public void APartyMonsterGivenUpInALevelIsOfferedThePhoenixUpInTheNext()
        {
            OnPrefs("commands-menu-screens.prefs", xnaEntry =>
            {
                Frames(600);
                Game1 game = XNAEntry.game;
                Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
                hero.PetMonsters[0].petmonster.battledata.ReviveRejected_NowPermanentlyDead = true;
                StartChickenYardWithTheParty(hero, 12);
                BattleData pet = hero.PetMonsters[0].petmonster.battledata;
                pet.Health = 1;
                for (int round = 0; round < 10 && pet.Health > 0; round++)
                {
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(851, 684, 570);
                }
                Assert.Equal(GameRoundState.PhoenixUp, Game1.gameroundstate);
                Assert.False(PheonixUpPopUpButton.HeroNotMonster);
                Assert.Equal(0, PheonixUpPopUpButton.MonsterOrHeroID);
            });
        }

        /// <summary>
        /// The upgrade tree's attack tier 0 bought (20% less chance of a one on the hero's first
        /// die) on a replayed level of the first area (town-built.prefs): the hero ends his turn,
        /// the monster rolls and attacks, and the hero's next turn starts the count of risky dice
        /// at 0. Its first die lands on a one (seed 28, set as his turn ends); the perk, asked
        /// before the die is counted, reads 0 and saves it: the one scores 1, the turn goes on.
        /// </summary>
        [Fact]
        public void TheTreesReRollSavesAOneOnATurnsFirstDie()
        {
            OnPrefs("town-built.prefs", xnaEntry =>
            {
                StartLevel(757, 282, false);
                Player.Progress_PVP_Tree_Ladder0 = 1;
                Tap(84, 690, 30);
                Tap(180, 690, 60);
                Seed(28);
                Tap(851, 684, 570);
                Assert.Equal(0, AttackPowerCalculator.RiskyDiceRolled);
                Tap(84, 690, 30);
                Assert.Equal(1, XNAEntry.game.Gamedice[0].RollResult);
                Assert.Equal(1, XNAEntry.game.CurrentAttackValue);
                Assert.Equal(GameRoundState.PlayerDiceRolling, Game1.gameroundstate);
            });
        }

        /// <summary>
        /// KNOCK OUT A BOSS IN ONE HIT taken, and VILLAGE GATE's first room on town-built.prefs
        /// fought as a boss room (BossActiveNow, as that room sets it): with no enemy selected the
        /// attack hits the first (a boss fight's target); the enemy falls to the second attack, so
        /// the quest is not completed.
        /// </summary>
        [Fact]
        public void ABossThatTakesTwoHitsDoesNotCompleteTheOneHitQuest()
        {
            OnPrefs("town-built.prefs", xnaEntry =>
            {
                StartLevel(757, 195, true);
                Quests.QuestManager.Quest1_ObjectiveType = (int)Quests.QuestObjecteType.OneHitKOABoss;
                Quests.QuestManager.Quest1_ObjectiveTargetValue = 1;
                Quests.QuestManager.Quest1_ObjectiveProgressValue = 0;
                Game1.QuestTracker.Reset();
                Game1.BossActiveNow = true;
                SmartObject boss = XNAEntry.game.monsters[0];
                for (int attack = 0; attack < 2; attack++)
                {
                    Tap(84, 690, 30);
                    Tap(180, 690, 60);
                    Tap(851, 684, 600);
                    // The first hit leaves it standing; at 1 the second finishes it.
                    Assert.True(attack == 0 ? boss.battledata.Health < boss.battledata.MaxHealth && boss.battledata.Health > 0 : boss.battledata.Health < 1);
                    boss.battledata.Health = 1;
                }
                Assert.Equal(0, Quests.QuestManager.quests_list[0].NumberOfNewThingsAchievedDuringThisBattle);
            });
        }

        /// <summary>
        /// The start, NEARBY VILLAGE, the level at (x, y) of its list (scrolled to its top first
        /// when top), START on seed 17: the battle's hero.
        /// </summary>
        static Hero StartLevel(int x, int y, bool top)
        {
            Frames(1);
            Seed(0);
            Frames(599);
            Seed(1);
            Tap(410, 655, 120);
            Tap(510, 730, 300);
            Tap(110, 255, 300);
            if (top)
            {
                Drag(700, 100, 700, 600);
                Frames(120);
            }
            Tap(x, y, 400);
            Seed(17);
            Tap(864, 695, 400);
            return XNAEntry.game.localplayer.heroes[XNAEntry.game.SelectedLocalPlayerID];
        }

        /// <summary>
        /// CHICKEN YARD with GREEN TERROR in the party (as example/commands-party-battle.txt starts
        /// it), after an earlier level left the hero's kills and the tutorial's step: the start
        /// clears both (the results add each level's kills once) and counts the party, whose spawn
        /// the room's intro plays before the dice. The attack pays the risky stack, a die for each
        /// the player rolled (two area-1 levels are won): a coin each, and one more for every five.
        /// </summary>
        [Fact]
        public void ALevelStartsTheHeroAfreshAndAnAttackPaysTheRiskyStack()
        {
            OnPrefs("commands-menu-screens.prefs", xnaEntry =>
            {
                Frames(600);
                Game1 game = XNAEntry.game;
                Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
                hero.Stat_Temp_EnemiesKilledThisRound = 9;
                game.tutorialIndex = 10;
                StartChickenYardWithTheParty(hero, 1);
                Assert.Equal(0, hero.Stat_Temp_EnemiesKilledThisRound);
                Assert.Equal(0, game.tutorialIndex);
                Assert.Equal(1, hero.NumberOfPetMonstersActive);
                Assert.True(hero.PetMonsters[0].petmonster.PokeSpawnComplete);

                Frames(120);
                Tap(84, 690, 30);
                Tap(180, 690, 60);
                Tap(340, 470, 30);
                int coins = game.localplayer.Coins;
                int stack = RiskyDice.RiskyDiceController.NumberOFRiskyDice;
                Assert.Equal(2, stack);
                Tap(851, 684);
                Assert.Equal(0, RiskyDice.RiskyDiceController.NumberOFRiskyDice);
                Assert.True(FramesUntil(() => game.localplayer.Coins == coins + stack * (stack / 5 + 1), 600));
            });
        }

        /// <summary>
        /// GREEN TERROR put in the hero's party, then CHICKEN YARD from the map: the shop train's
        /// START, the game's Random on seed as the level is set up, on to the player's first roll.
        /// </summary>
        static void StartChickenYardWithTheParty(Hero hero, int seed)
        {
            hero.PetMonstersAssignToParty_IndexFromPetMonsters[0] = 0;
            int[] taps = { 410, 655, 120, 510, 730, 300, 110, 255, 120, 512, 400, 200, 110, 255, 120, 757, 175, 200, 865, 695, 0 };
            for (int i = 0; i < taps.Length; i += 3)
            {
                Tap(taps[i], taps[i + 1], taps[i + 2]);
            }
            Seed(seed);
            Assert.True(FramesUntil(() => Game1.gamestate == GameState.Game && Game1.gameroundstate == GameRoundState.PlayerDiceRolling, 600));
        }

        /// <summary>The game's Random starts from seed, as the example's seed N starts it.</summary>
        static void Seed(int seed)
        {
            Game1.Rnd = new System.Random(seed);
            GlobalInstances.RandomObject = Game1.Rnd;
        }

        /// <summary>
        /// The capture mini game set up on VILLAGE GATE's monsters (as the overlay sets it up once
        /// a monster is caught at 0) and updated frame by frame with no tap: its intro plays and
        /// hands on to the HUD and the monster's defence dice.
        /// </summary>
        [Fact]
        public void TheCaptureGamesIntroPlaysAndHandsOnToTheDefenceDice()
        {
            OnPrefs("hero-dice.prefs", xnaEntry =>
            {
                Hero hero = StartLevel(757, 195, true);
                Game1 game = XNAEntry.game;
                MonsterCaptureGame capture = new MonsterCaptureGame();
                capture.SetUpMonsterCaptuerGame(hero, game.monsters, game.localplayer, ref game.MusicMngr);
                Vector2[] noTaps = { new Vector2(-2000f, -2000f) };
                bool complete;
                for (int i = 0; i < 600 && capture.CaptureGameState != MonsterCaptureGameState.DefenceValueRound; i++)
                {
                    capture.UpdateMonsterCaptureGame(1f / 60f, noTaps, game.localplayer, out complete, ref game.MusicMngr);
                }
                Assert.Equal(MonsterCaptureGameState.DefenceValueRound, capture.CaptureGameState);
            });
        }

        /// <summary>
        /// A die resolved while a one's miss display runs finds it busy and leaves it a miss, so
        /// the turn still waits for its flash.
        /// </summary>
        [Fact]
        public void ABusyMissDisplayStaysAMissWhenAnotherDieScores()
        {
            DicePoints points = new DicePoints();
            Assert.True(points.SpawnDicePoints(1, DicePointsType.Plain, ActiveTutorialMode.None, DicePointsType.Attack, true, 0, 0));
            Assert.False(points.SpawnDicePoints(4, DicePointsType.Plain, ActiveTutorialMode.None, DicePointsType.Attack, false, 0, 0));
            Assert.True(points.AttackFailed && points.bActive);
        }

        /// <summary>
        /// On level 1's save (level1-cleared.prefs) the second level's scripted rooms, asked how
        /// many monsters room 3 holds, answer 2.
        /// </summary>
        [Fact]
        public void TheTutorialOverrideGivesItsMonsterCountWhenAskedForIt()
        {
            OnPrefs("level1-cleared.prefs", xnaEntry =>
            {
                Frames(600);
                Game1.ActiveLevel = 2;
                Game1.CurrentRoom = 3;
                Assert.Equal(2, FTUE_MonsterSpawnOverride.CheckMonterOverridesForMonsterType(true));
            });
        }

        /// <summary>A random room look made in the risky tower takes the tower's sky.</summary>
        [Fact]
        public void ARandomLookInTheRiskyTowerTakesTheTowersSky()
        {
            Seed(0);
            Game1.RiskyTowerActive = true;
            RiskyTower.RiskyTowerDungeonTypeSetUp.skyfeature = SkyFeatureType.Clouds1;
            randomdungeon_combinationmaker.SetRandomDungeonElements();
            Game1.RiskyTowerActive = false;
            Assert.Equal(SkyFeatureType.Clouds1, randomdungeon_combinationmaker.skytype);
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

        /// <summary>
        /// A party poison die of the 2+, 3+ and 4+ kinds rolls only from its lower bound up to 6.
        /// </summary>
        [Fact]
        public void APartyPoisonDieRollsNoLowerThanItsKind()
        {
            for (int seed = 0; seed < 100; seed++)
            {
                Assert.InRange(new Dice(new Random(seed), 1, 6, DiceType.MultiPoisonGreaterThan1, Element_Or_AttackType.Neutral).RollResult, 2, 6);
                Assert.InRange(new Dice(new Random(seed), 1, 6, DiceType.MultiPoisonGreaterThan2, Element_Or_AttackType.Neutral).RollResult, 3, 6);
                Assert.InRange(new Dice(new Random(seed), 1, 6, DiceType.MultiPoisonGreaterThan3, Element_Or_AttackType.Neutral).RollResult, 4, 6);
            }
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

        /// <summary>
        /// The battle arena's lobby walks the party monsters of past opponents across its dungeon,
        /// in the opponent's colour: a monster's colour layer is the cell beside its sprite on the
        /// sheet, in the same row, as a battle draws it.
        /// </summary>
        [Fact]
        public void APastOpponentsMonsterWalksTheArenaWithItsColourLayerFromBesideItsSprite()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ServerTests).TypeHandle);
            using (PrilaTro.GameServer.GameWebServer server = new PrilaTro.GameServer.GameWebServer(new Uri(ServerSettings.BaseUrl).Port))
            {
                server.Start();
                try
                {
                    OnPrefs("pvp.prefs", xnaEntry =>
                    {
                        xnaEntry.kongAPI.Login("bob");
                        Frames(600);
                        // A full list of opponents met, each with his party monster in blue.
                        PVPStructManager.oppDatas.Clear();
                        for (int i = 0; i < PVPStructManager.maxSize; i++)
                        {
                            PVPStructManager.AddHero(1, false, "ALICE" + i, new Vector3(0.2f, 0.4f, 0.8f));
                        }
                        Seed(0);
                        Game1.gamestate = GameState.HuntingGroundsSetUp;
                        Frames(120);
                        UnityEngine.DrawCall layer = UnityEngine.FrameRecord.Draws.Find(d => d.Kind == "texture" && d.Color.b > 0.05f && Math.Abs(d.Color.b - 2 * d.Color.g) < 0.01f && Math.Abs(d.Color.g - 2 * d.Color.r) < 0.01f);
                        Assert.NotNull(layer);
                        UnityEngine.DrawCall sprite = UnityEngine.FrameRecord.Draws.Find(d => d.Kind == "texture" && d.Texture == layer.Texture && d.Dest.Equals(layer.Dest) && d != layer);
                        Assert.Equal(sprite.Source.y, layer.Source.y, 4);
                        Assert.NotEqual(sprite.Source.x, layer.Source.x);
                    });
                }
                finally
                {
                    PVPStructManager.oppDatas.Clear();
                }
            }
        }
    }
}
