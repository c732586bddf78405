using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Database;
using PrilaTro.Leaderboards;
using PrilaTro.GameServer;
using PrilaTro.PVP_Criticals;
using PrilaTro.PVP_Mode;
using PrilaTro.PVP_Mode.PVPReults;
using Xunit;

namespace PrilaTro.Tests
{
    [Collection("Engine")]
    public class PvpTests
    {
        [Fact]
        public void CsvLineParserTakesTheLanguageColumnAndJoinsQuotedCommas()
        {
            CSVReader csv = new CSVReader();
            string varName;
            string text;
            csv.parseEntireLine("Button Cancel,Menu,x,\"Stop, go back\",Japanese", CSVReader.Languages.English, out varName, out text);
            Assert.Equal("ButtonCancel", varName);
            Assert.Equal("Stop, go back", text);
        }

        [Fact]
        public void WinTakesOneDieOrTheShieldBonusUnlessTheLocksBrokeAndALossPaysThePlayersStake()
        {
            PVP_Critical_Manager.CriticalTarget = 6;
            PVP_Critical_Manager.CritcalsEarned = 6;
            PVP_GameManager.OponentVulnerableDice = 7;
            PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 3;
            PVP_GameManager.PlayerVulnerableDice = -2;
            PVP_ELOSystem.GetDiceFromLocalWin();
            Assert.Equal(7, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(3, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
            Assert.Equal(0, PVP_GameManager.PlayerVulnerableDice);

            PVP_Critical_Manager.CritcalsEarned = 5;
            PVP_GameManager.OppoenentShieldActive = true;
            PVP_ELOSystem.GetDiceFromLocalWin();
            Assert.Equal(0, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(1, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);

            PVP_GameManager.OppoenentShieldActive = false;
            PVP_ELOSystem.GetDiceFromLocalWin();
            Assert.Equal(1, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(0, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);

            PVP_GameManager.PlayerVulnerableDice = 4;
            Assert.Equal(4, PVP_ELOSystem.GetTrophyDiceFromLocalLoss());
            Assert.Equal(0, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(0, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
        }

        [Fact]
        public void AfterAFullRaidTheNextBattlesLocksTakeObjectivesThatCanBeMetAgain()
        {
            // A battle's locks, then its raid's end: the last padlock reaches the target and the
            // chest manager stows every lock.
            PVPBattleRecord_Manager.ThisIsARevengeBattle = false;
            PVP_Critical_Manager raid = new PVP_Critical_Manager();
            raid.SetUpCriticals();
            PVP_Critical_Manager.CritcalsEarned = PVP_Critical_Manager.CriticalTarget;
            raid.DeactivateAllCriticals();

            // The sitting's next battle sets up its own manager, as the level's set-up does. On
            // seed 1 its last lock asks for an attack for less than 7, which an attack for 1 meets.
            Game1.Rnd = new Random(1);
            PVP_Critical_Manager next = new PVP_Critical_Manager();
            next.SetUpCriticals();
            next.CheckCritical(1, 0, 0);
            Assert.True(PVP_Critical_Manager.criticals[3].ObjectiveAchieved);
            Assert.Equal(1, PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown);
        }

        static void SetUpStakes(int playerDice, int opponentDice, int opponentFrozen, int stolenForRevenge)
        {
            SignInController.PlayerDiceData.TrophyDice = playerDice;
            PVP_GameManager.PlayerNewFrozenDice = 0;
            PVP_GameManager.OpponentDataDice.TrophyDice = opponentDice;
            PVP_GameManager.OpponentNewFrozenDice = opponentFrozen;
            PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = 0;
            PVPBattleRecord_Manager.ThisIsARevengeBattle = stolenForRevenge > 0;
            PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole = stolenForRevenge;
            PVP_Calculator.SetUpDiceStakes();
        }

        [Fact]
        public void StakesAreHalfTheUnfrozenShareProtectNewPlayersAndRevengeAddsAFifth()
        {
            // 203 dice keep 142 frozen, so 30 are at stake; the opponent's 105 keep 73, so 16,
            // cut to the 10 unfrozen; the player never risks more than half the opponent's stake.
            SetUpStakes(203, 105, 95, 0);
            Assert.Equal(203, Player.TrophyDiceCount);
            Assert.Equal(5, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(10, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(0, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
            Assert.Equal(6, PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice);
            Assert.False(PVP_GameManager.OppoenentShieldActive);

            // Under 100 dice the player risks at most 5.
            SetUpStakes(53, 105, 0, 0);
            Assert.Equal(5, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(16, PVP_GameManager.OponentVulnerableDice);

            // Under 50 dice the player is guaranteed 10 to win and under 100 at least 5; an
            // opponent under 25 dice is shielded and the bonus pays instead.
            SetUpStakes(33, 21, 0, 0);
            Assert.Equal(5, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(10, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
            SetUpStakes(53, 21, 0, 0);
            Assert.Equal(2, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(0, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(5, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
            Assert.True(PVP_GameManager.OppoenentShieldActive);

            // An opponent with nothing unfrozen still puts 2 at stake, paid as bonus.
            SetUpStakes(203, 3, 3, 0);
            Assert.Equal(1, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(0, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(2, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);

            // Revenge for 20 stolen dice puts 20 + 4 at stake on both sides.
            SetUpStakes(203, 105, 0, 20);
            Assert.Equal(24, PVP_GameManager.OponentVulnerableDice);
            Assert.Equal(24, PVP_GameManager.PlayerVulnerableDice);
            Assert.Equal(0, PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow);
            Assert.Equal(4, PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly);
        }

        [Fact]
        public void TheLobbyLoadsThePlayersOwnDiceFromTheServerBeforeTheStakesAndHeadsTheProgressWithALossesChange()
        {
            // The server address ServerTests gives the tests.
            RuntimeHelpers.RunClassConstructor(typeof(ServerTests).TypeHandle);
            using (GameWebServer server = new GameWebServer(new Uri(ServerSettings.BaseUrl).Port))
            {
                server.Start();
                Scene.OnPrefs("pvp.prefs", xnaEntry =>
                {
                    xnaEntry.kongAPI.Login("bob");
                    Scene.Frames(600);
                    // bob's last battle left him 120 trophy dice on the server, 84 of them frozen.
                    PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), new PlayerDataClient.MultiPlayerDiceStruct(84, 120, 120));
                    Scene.Frames(10);
                    SignInController.PlayerDiceData = new PlayerDataClient.MultiPlayerDiceStruct();
                    // He has played a PVP game, so a new start's lobby opens on the trophy dice
                    // progress, which waits for his dice and applies them.
                    Player.Stat_AllTime_MultiplayerGamesPlayed = 1;
                    Game1.gamestate = GameState.HuntingGroundsSetUp;
                    Scene.Frames(300);
                    PVP_Calculator.SetUpDiceStakes();
                    Assert.Equal(120, Player.TrophyDiceCount);
                    // Only his 36 open dice can be put at stake.
                    Assert.Equal(36, PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue);

                    // He loses the battle those stakes start and one die; back in the lobby the
                    // progress heads with the change, not his new total.
                    Player.TrophyDiceCount -= 1;
                    GameBalancing_PVPDiceVallidator.SetUpPlayerDiceDataForUploadAfterBattle();
                    PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), SignInController.PlayerDiceData);
                    Game1.gamestate = GameState.HuntingGroundsSetUp;
                    Scene.Frames(120);
                    Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "TROPHY DICE LOST: 1");
                });
            }
        }

        /// <summary>
        /// An opponent the server cannot give ends the wait on the internet error screen: bob's
        /// FIGHT BACK on alice's record when her party has left the server (the revenge file's
        /// server without the parties), and a search whose query finds the server gone.
        /// </summary>
        [Fact]
        public void AnOpponentTheServerCannotGiveEndsTheWaitOnTheInternetErrorScreen()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ServerTests).TypeHandle);
            string data = Path.Combine(Path.GetTempPath(), "prilatro-" + Guid.NewGuid().ToString("N") + ".json");
            Dictionary<string, List<Dictionary<string, string>>> tables = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, List<Dictionary<string, string>>>>(File.ReadAllText(Scene.ExampleFile("pvp-revenge-server.json")));
            tables.Remove("web_heroparty_v2");
            File.WriteAllText(data, System.Text.Json.JsonSerializer.Serialize(tables));
            try
            {
                Scene.OnPrefs("pvp-played-rich.prefs", xnaEntry =>
                {
                    using (GameWebServer server = new GameWebServer(new Uri(ServerSettings.BaseUrl).Port, data))
                    {
                        server.Start();
                        xnaEntry.kongAPI.Login("bob");
                        Scene.Frames(600);
                        // BATTLE ARENA, the trophy dice progress, PLAY, FIGHT BACK on alice's row.
                        Scene.Tap(240, 200, 600);
                        for (int i = 0; i < 4; i++)
                        {
                            Scene.Tap(512, 400, 300);
                        }
                        Scene.Tap(510, 705, 900);
                        Scene.Tap(845, 282, 60);
                        Assert.Equal(OverlayMode.InernetError_TryAgain, Game1.overlaymode);
                    }
                    // PLAY's search, from its first request and from its level queries.
                    Game1.overlaymode = OverlayMode.Null;
                    PVP_GameManager.RetrieveRandomEnemy(1, Game1.g_self.localplayer, 0);
                    Scene.Frames(10);
                    Assert.Equal(OverlayMode.InernetError_TryAgain, Game1.overlaymode);
                    Game1.overlaymode = OverlayMode.Null;
                    PVP_GameManager.serverheroparty.ReceiveRandomEnemyFromServer(1);
                    Scene.Frames(10);
                    Assert.Equal(OverlayMode.InernetError_TryAgain, Game1.overlaymode);
                });
            }
            finally
            {
                File.Delete(data);
            }
        }

        [Fact]
        public void DiceGainedInADownloadedBattleShowOnTheRecordsScreensTrophyDice()
        {
            // A downloaded record that took -3 dice from the player gave him 3.
            PVPBattleRecord_Manager.localbattlerecords = new List<PVPBattleRecord_WithTime>();
            PVP_GameManager.OnBattleRecordReceived(PVP_GameManager.battlerecords = new List<PVPBattleRecord> { new PVPBattleRecord { trophyDiceStolen = -3 } });
            TrophyDiceMiniDisplayForRemoteResultsTable display = new TrophyDiceMiniDisplayForRemoteResultsTable();
            display.UpdateTrophyDiceMiniDisplayForRemoteResultsTable(0f);
            SpriteBatch batch = new SpriteBatch(new GraphicsDevice(1024, 768));
            batch.Begin();
            display.DrawTrophyDiceMiniDisplayForRemoteResultsTable(batch, new SpriteFont("GameFont", 16, 0, false, "Regular"), new Texture2D(new UnityEngine.Texture2D(2048, 2048)));
            batch.End();
            Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text == "GAINED: 3");
        }

        [Fact]
        public void APlayerPromotedIntoATierWithRoomLeavesTheLowerBoardAndTakesOnePlace()
        {
            ServerLeaderboardManager manager = new ServerLeaderboardManager();
            Func<int, List<ServerLeaderBoard>> tier = n => (List<ServerLeaderBoard>)typeof(ServerLeaderboardManager)
                .GetField("serverleaderboards_Teir" + n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            manager.AddNewPlayerToLeaderboard("alice", 10);
            tier(3).Add(new ServerLeaderBoard(3));
            tier(3).Add(new ServerLeaderBoard(3));
            tier(4)[0].playersOnLeaderboard[0].Dominance = 1;
            manager.WeeklyShuffle();
            Assert.Empty(tier(4)[0].playersOnLeaderboard);
            Assert.Equal(1, tier(3).Sum(board => board.playersOnLeaderboard.Count));
        }

        [Fact]
        public void TheUpgradeTreesXPFocusDiscountIsTheShopsPrice()
        {
            Scene.OnPrefs("pvp.prefs", xnaEntry =>
            {
                Scene.Frames(10);
                // The investment column's second tier: 5% off the XP focus's 250 coins.
                Player.Progress_PVP_Tree_Ladder1 = 2;
                Assert.Equal(238, PurchaseInformation.GetItemCost(XNAEntry.game.localplayer, XNAEntry.game, ShopButtonType.XPFocus));
                Player.Progress_PVP_Tree_Ladder1 = 0;
            });
        }

        [Fact]
        public void TheHuntersMonsterCatcherDiscountIsDescribedAsSuch()
        {
            Scene.OnPrefs("pvp.prefs", xnaEntry =>
            {
                Scene.Frames(10);
                // The investment column's tier 13, with the tiers below it owned and dice enough.
                Player.Progress_PVP_Tree_Ladder1 = 13;
                Player.TrophyDiceCount = 1000;
                PVP_UpgradeTree.UpgradeInfoDescription info = new PVP_UpgradeTree.UpgradeInfoDescription(new PVP_UpgradeTree.UpgradeTreeEntry(1, 13, XNAEntry.game.localplayer), XNAEntry.game.GameFont);
                Player.Progress_PVP_Tree_Ladder1 = 0;
                Player.TrophyDiceCount = 0;
                Scene.Frames(1);
                for (int i = 0; i < 300; i++)
                {
                    info.updateInfoDescription(1f / 60, new Microsoft.Xna.Framework.Vector2[0], XNAEntry.game.localplayer);
                }
                SpriteBatch batch = new SpriteBatch(new GraphicsDevice(1024, 768));
                batch.Begin();
                info.DrawinfoDescription(batch, XNAEntry.game.GameFont, XNAEntry.game.HUDSheet, Microsoft.Xna.Framework.Vector2.Zero);
                batch.End();
                Assert.Contains(UnityEngine.FrameRecord.Draws, d => d.Text != null && d.Text.StartsWith("MONSTER CATCHER."));
            });
        }

        /// <summary>
        /// bob's PVP battle with alice (pvp-played.prefs, the server on a copy of
        /// pvp-frozen-server.json, as example/commands-pvp-frozen.txt plays it), seed 3: his first
        /// turn ends on a rolled one; in his second he selects alice, his dice roll a double, which
        /// meets the first lock, ROLL A DOUBLE, and he attacks. The attack's end opens the chest
        /// view, which counts the lock (its padlock) and recycles it with a new objective before
        /// alice's turn starts.
        /// </summary>
        [Fact]
        public void ALockMetInATurnThatEndsWithAnAttackIsCountedBeforeTheOpponentsTurn()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ServerTests).TypeHandle);
            string data = Path.Combine(Path.GetTempPath(), "prilatro-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(Scene.ExampleFile("pvp-frozen-server.json"), data);
            try
            {
                using (GameWebServer server = new GameWebServer(new Uri(ServerSettings.BaseUrl).Port, data))
                {
                    server.Start();
                    Scene.OnPrefs("pvp-played.prefs", xnaEntry =>
                    {
                        xnaEntry.kongAPI.Login("bob");
                        Scene.Frames(1);
                        GlobalInstances.RandomObject = Game1.Rnd = new Random(0);
                        Scene.Frames(599);
                        GlobalInstances.RandomObject = Game1.Rnd = new Random(3);
                        // BATTLE ARENA, the trophy dice progress, PLAY, the stakes, his first turn.
                        Scene.Tap(240, 200, 600);
                        for (int i = 0; i < 4; i++)
                        {
                            Scene.Tap(512, 400, 300);
                        }
                        Scene.Tap(510, 705, 900);
                        Scene.Tap(512, 400, 120);
                        Scene.Tap(84, 690, 30);
                        Scene.Tap(180, 690, 60);
                        Scene.Tap(851, 684, 500);
                        Scene.Tap(512, 440, 30);
                        Scene.Tap(84, 690, 30);
                        Scene.Tap(180, 690, 60);
                        Critical rollADouble = PVP_Critical_Manager.criticals[0];
                        Assert.Equal(CriticalType.Gen_RollDouble, rollADouble.criticaltype);
                        Assert.True(rollADouble.ObjectiveAchieved);
                        Assert.Equal(0, PVP_Critical_Manager.CritcalsEarned);

                        Scene.Tap(851, 684);
                        Assert.True(Scene.FramesUntil(() => Game1.gameroundstate == GameRoundState.PVP_ChestViewSetUp || Game1.gameroundstate == GameRoundState.AIDiceRolling, 600));
                        Assert.Equal(GameRoundState.PVP_ChestViewSetUp, Game1.gameroundstate);
                        Assert.True(Scene.FramesUntil(() => Game1.gameroundstate == GameRoundState.AIDiceRolling, 600));
                        Assert.Equal(1, PVP_Critical_Manager.CritcalsEarned);
                        Assert.False(rollADouble.ObjectiveAchieved);
                        Assert.Equal(CriticalType.Gen_RollOneAndMissTurn, rollADouble.criticaltype);
                    });
                }
            }
            finally
            {
                File.Delete(data);
            }
        }
    }
}
