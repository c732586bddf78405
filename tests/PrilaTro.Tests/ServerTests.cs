using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Amazon;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using PrilaTro.Database;
using PrilaTro.GameServer;
using UnityEngine;
using Xunit;

namespace PrilaTro.Tests
{
	[Collection("Engine")]
	public class ServerTests
	{
		static readonly int Port;

		static ServerTests()
		{
			// The client reads the server address once; the server listens wherever that points.
			Environment.SetEnvironmentVariable("PRILATRO_SERVER", "http://127.0.0.1:" + FreePort());
			Environment.SetEnvironmentVariable("PRILATRO_PREFS", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prilatro-servertests-" + Guid.NewGuid().ToString("N") + ".txt"));
			Port = new Uri(ServerSettings.BaseUrl).Port;
		}

		static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		// Runs frames until the posted request has answered.
		static string Exchange(AmazonDynamoDBClient client, Action send)
		{
			string reply = null;
			client.g_callback = (error, result) => reply = error == null ? result : "error:" + error;
			send();
			RunFramesUntil(() => reply != null);
			Assert.NotNull(reply);
			return reply;
		}

		// Runs frames (each one's web requests finished first) until done says so, at most 500.
		static void RunFramesUntil(Func<bool> done)
		{
			for (int frame = 0; frame < 500 && !done(); frame++)
			{
				Host.WaitForDownloads(TimeSpan.FromSeconds(5));
				Host.RunFrame(1f / 60f);
			}
		}

		static PutItemRequest Party(string playerid, string randomvalue, int level)
		{
			return new PutItemRequest {
				TableName = "web_heroparty_v2",
				Item = new Dictionary<string, AttributeValue>() {
					{ "level", new AttributeValue { N = level.ToString() } },
					{ "randomvalue", new AttributeValue { S = randomvalue } },
					{ "playerid", new AttributeValue { S = playerid } },
					{ "displayname", new AttributeValue { S = "name-" + playerid } },
					{ "ration", new AttributeValue { S = "ration-" + playerid } },
					{ "version", new AttributeValue { N = "3" } }
				}
			};
		}

		static AmazonDynamoDBClient Client()
		{
			if (UnityEngine.GameObject.Find("XNAEntry") == null)
			{
				UnityEngine.GameObject entry = new UnityEngine.GameObject("XNAEntry");
				entry.AddComponent<UnityCloudSave>().uwr_ = entry.AddComponent<UnityWebRequest>();
				Microsoft.Xna.Framework.Media.MediaPlayer.AudioSource = entry.AddComponent<AudioSource>();
			}
			return new AmazonDynamoDBClient("id", "secret", RegionEndpoint.USWest2);
		}

		// A new game up to its local player: the shared random, the game's tables, a fresh Player and
		// the player's shared data at its defaults.
		static Game1 NewGame()
		{
			Game1 game = new Game1();
			GlobalInstances.RandomObject = Game1.Rnd;
			game.PerformPriorityLoad();
			// The splash's load makes the overlay whose wait screen a cloud transfer opens.
			Game1.iapoverlay = new IAP_OverLayController();
			Player.ResetStaticVariablesToDefaults();
			Player.SetUpPlayerArray();
			return game;
		}

		[Fact]
		public void PartiesPutThroughTheClientAreFoundByTheLevelAndRangeKeyQuery()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				AmazonDynamoDBClient client = Client();

				Assert.Equal(string.Empty, Exchange(client, () => client.PutItem(Party("older", "2612010000-00000001-older", 7))));
				Assert.Equal(string.Empty, Exchange(client, () => client.PutItem(Party("newer", "2612020000-00000002-newer", 7))));
				Assert.Equal(string.Empty, Exchange(client, () => client.PutItem(Party("other", "2612015000-00000003-other", 8))));

				// The newest party on level 7 older than the range key, as the opponent search asks.
				QueryRequest query = new QueryRequest()
					.WithTableName("web_heroparty_v2")
					.WithIndexName("randomvalueindex")
					.WithKeyConditions(
						new KeyValuePair<string, Condition>("randomvalue", new Condition().WithComparisonOperator("LT")
							.WithAttributeValueList(new AttributeValue().WithS("2612030000"))),
						new KeyValuePair<string, Condition>("level", new Condition().WithComparisonOperator("EQ")
							.WithAttributeValueList(new AttributeValue().WithN("7"))))
					.WithLimit(1)
					.WithScanIndexForward(false);
				query.RequesterID = "someone-else";
				string[] fields = Exchange(client, () => client.Query(query)).Split(GameWebServer.FieldSeparator.ToCharArray());
				Assert.Equal(new[] { "3", "ration-newer", "2612020000-00000002-newer", "name-newer", "newer", "7", "" }, fields);

				// The requester's own party is never offered, and no match answers empty.
				query.RequesterID = "newer";
				Assert.Equal("older", Exchange(client, () => client.Query(query)).Split(GameWebServer.FieldSeparator.ToCharArray())[4]);
				query.KeyConditions["level"].AttributeValueList[0].N = "9";
				Assert.Equal(string.Empty, Exchange(client, () => client.Query(query)));
			}
		}

		[Fact]
		public void UpdatesAreAppliedAndReadBackThroughTheGetItemParser()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				AmazonDynamoDBClient client = Client();
				Dictionary<string, AttributeValue> key = new Dictionary<string, AttributeValue>() {
					{ "playerid", new AttributeValue().WithS("player-1") }
				};
				foreach (string record in new[] { "AQI=", "AwQ=" })
				{
					UpdateItemRequest update = new UpdateItemRequest {
						TableName = "playersavedata_v2",
						Key = key,
						AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
							{ "battlerecords", new AttributeValueUpdate { Action = "ADD", Value = new AttributeValue().WithBS(new System.IO.MemoryStream(Convert.FromBase64String(record))) } },
							{ "trophydice", new AttributeValueUpdate { Action = "PUT", Value = new AttributeValue().WithS("dice-" + record) } }
						}
					};
					Assert.Equal(string.Empty, Exchange(client, () => client.UpdateItem(update)));
				}

				GetItemRequest get = new GetItemRequest {
					TableName = "playersavedata_v2",
					Key = key,
					AttributesToGet = new List<string>() { "battlerecords", "trophydice", "playerid" }
				};
				GetItemResponse response = PVP_ResponseCallbacks.ParseGetItemResponse(Exchange(client, () => client.GetItem(get)));
				Assert.False(response.possibleError);
				Assert.Equal("dice-AwQ=", response.GetItemResult.Item["trophydice"].S);
				Assert.Equal("player-1", response.GetItemResult.Item["playerid"].S);
				Assert.Equal(new[] { "AQI=", "AwQ=" }, response.GetItemResult.Item["battlerecords"].BS.Select(ms => Convert.ToBase64String(ms.ToArray())));
				Assert.False(response.GetItemResult.Item.ContainsKey("version"));

				key["playerid"] = new AttributeValue().WithS("nobody");
				Assert.True(PVP_ResponseCallbacks.ParseGetItemResponse(Exchange(client, () => client.GetItem(get))).isAllEmpty);
			}
		}

		[Fact]
		public void TheServerTimeIsReadIntoServerDateTime()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				Client();
				DatabaseClient.Instance.Init();

				DateTime before = DateTime.UtcNow;
				ServerDateTime.GetServerDateTime();
				Assert.True(ServerDateTime.GettingDateTimeFromServer);
				RunFramesUntil(() => !ServerDateTime.GettingDateTimeFromServer);

				// The server answers in minutes (yymmddhhmm).
				Assert.False(ServerDateTime.GettingDateTimeFromServer);
				Assert.InRange(ServerDateTime.ServerDataTime, before.AddMinutes(-1), DateTime.UtcNow);
			}
		}

		/// <summary>
		/// A new game for the player, whose party (its hero at the level) is uploaded as Begin
		/// Combat does; the party's key once the server holds it.
		/// </summary>
		static Dictionary<string, string> UploadParty(GameWebServer server, string id, string name, int level)
		{
			SignInController.mInstance.SetPlayerID(id);
			SignInController.mInstance.SetDisplayName(name);
			Player player = NewGame().localplayer;
			player.heroes[0].GameBattleData.CurrentXPLevel = level;
			PVP_GameManager.serverheroparty.WriteHeroPartyToServer(new[] { player.heroes[0] }, true, id, name, 0);
			Dictionary<string, string> key = new Dictionary<string, string>() {
				{ "level", level.ToString() }, { "playerid", AldeZoUtil.StringCipher.Encrypt(id, HeroPartyClient.IDPASSPHASE) }
			};
			RunFramesUntil(() => server.Items.Get(HeroPartyClient.HEROPARTYTABLENAME, key) != null);
			return key;
		}

		[Fact]
		public void APartyUploadedByOnePlayerIsTheOpponentAnotherFindsAtThatLevel()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				Client();
				DatabaseClient.Instance.Init();

				// bob's game uploads his party with his level 7 hero chosen, as Begin Combat does.
				Dictionary<string, string> bobKey = UploadParty(server, "bob", "Bob", 7);

				// alice presses PLAY for the first time with her level 7 hero: her party is not on
				// the server yet, so her game uploads it, then looks for an opponent at level 7.
				SignInController.mInstance.SetPlayerID("alice");
				SignInController.mInstance.SetDisplayName("Alice");
				Player alice = NewGame().localplayer;
				alice.heroes[0].GameBattleData.CurrentXPLevel = 7;
				PVP_GameManager.OpponentID = null;
				PVP_GameManager.RetrieveRandomEnemy(7, alice, 0);
				RunFramesUntil(() => PVP_GameManager.OpponentID != null);

				bobKey["playerid"] = AldeZoUtil.StringCipher.Encrypt("alice", HeroPartyClient.IDPASSPHASE);
				Assert.NotNull(server.Items.Get(HeroPartyClient.HEROPARTYTABLENAME, bobKey));
				Assert.Equal("bob", PVP_GameManager.OpponentID);
				Assert.Equal("Bob", PVP_GameManager.OpponentDisplayName);
				Assert.Equal(7, PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel);
			}
		}

		[Fact]
		public void AnOpponentsPartyStoredByANewerVersionOfTheGameLeadsToTheForceUpdateScreen()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				Client();
				DatabaseClient.Instance.Init();

				// carol plays a newer version of the game, whose parties carry its version number.
				Game1.MultiPlayerVersionNumber = 2f;
				UploadParty(server, "carol", "Carol", 5);
				Game1.MultiPlayerVersionNumber = 1f;

				SignInController.mInstance.SetPlayerID("dave");
				NewGame();
				Game1.gamestate = GameState.HuntingGrounds;
				PVP_GameManager.serverheroparty.ReceiveRandomEnemyFromServer(5);
				RunFramesUntil(() => Game1.gamestate == GameState.forceupdate_setup);
				Assert.Equal(GameState.forceupdate_setup, Game1.gamestate);
			}
		}

		[Fact]
		public void ACloudSaveUploadedComesBackIntoAFreshGame()
		{
			using (GameWebServer server = new GameWebServer(Port))
			{
				server.Start();
				Client();
				SignInController.mInstance.SetPlayerID("carol");
				Game1 game = NewGame();
				Player.UncutDiceCount = 321;
				game.localplayer.heroes[3].AdventureProgress = 9;

				CloudSave.Upload();
				RunFramesUntil(() => CloudSave.IsUploadingSuccessful || CloudSave.HasUploadingFailed);
				Assert.True(CloudSave.IsUploadingSuccessful);

				// A fresh game: no local save, the player's data back to its defaults.
				PlayerPrefs.DeleteAll();
				game = NewGame();
				Assert.Equal(0, game.localplayer.heroes[3].AdventureProgress);
				Assert.NotEqual(321, Player.UncutDiceCount);

				CloudSave.Download(game.localplayer);
				RunFramesUntil(() => CloudSave.IsDownloadingSuccessful || CloudSave.HasDownloadingFailed);
				Assert.True(CloudSave.IsDownloadingSuccessful);
				Assert.Equal(321, Player.UncutDiceCount);
				Assert.Equal(9, game.localplayer.heroes[3].AdventureProgress);
				// The viewer resets after each result, which closes the transfer's wait screen.
				CloudSave.Reset();

				// Once applied, the download becomes the local save (Cloud_Viewer.ResetCloudButtons).
				SaveLoad.SaveScores(game.localplayer, 0);
				Player loaded = new Player();
				SaveLoad.LoadScores(loaded);
				Assert.Equal(9, loaded.heroes[3].AdventureProgress);
				System.IO.File.Delete(PlayerPrefs.FilePath);
			}
		}
	}
}
