using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using PrilaTro.PVP_Mode;
using PrilaTro.Database;
using System.Linq;
using UnityEngine;


namespace PrilaTro
{
	public class Server_HeroParty
	{
        PrilaTro.Database.HeroPartyPackage storeOpponentPack;
        int storeSelectedOpponentIndex;

        string[] NAMES = new string[] {
			"Jacob",
			"Manson",
			"Ethan",
			"Noah",
			"William",
			"Liam",
			"Jayden",
			"Sophia",
			"Emma",
			"Isabella",
			"Olivia",
			"Ava",
			"Michael",
			"Alex",
			"Aiden",
			"Daniel",
			"Lily",
			"Sofia",
			"Charlotte",
			"Zoey",
			"Grace",
			"Logan",
			"Jackson",
            "Chris",
            "David"
		};

		public static string storeRangeKey = string.Empty;        

		public int GetSelectedOpponentRationCount() {
			if (!storeOpponentPack.heroration.ContainsKey (storeSelectedOpponentIndex))
				return 0;

			return storeOpponentPack.heroration [storeSelectedOpponentIndex];
		}

		public bool RetrieveRandomValue(int level, string playerid)
        {
            bool ret = RetrieveRandomValue (level, playerid, false);
            return ret;
        }

		public bool RetrieveRandomValue(int level, string playerid, bool getagain) {
			if (storeRangeKey == string.Empty || getagain) {
				// store range key is only retrieved when we need to genreate it again.
				// in99% of the cases it wont be.
				if (storeRangeKey == string.Empty) {
					int stat = 1;
					storeRangeKey = HeroPartyClient.GetRandomValueAttributeFromHeroPartyTable(level, playerid, ref stat);
					if (stat != 0) {
#if !__MonoGame__ 
                        Console.WriteLine("Error on retrieving random value!");
#endif
						return false;
					}
				}
			}
			return true;
		}

		public void MakePartyFromStream_ResponseLogic(bool retrieveRandomValueRet, Player localplayer, string playerid, string displayname, int SelectedLocalPlayerID, int level) {

			if ( ! retrieveRandomValueRet ) {
                DebugLabel.Log ("Auto player upload!");
				PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.MakePartyFromStream_AutoUploadParty_Callback;

				PVP_ResponseCallbacks.MakePartyFromStream_ResponseLogic_MakePartyFromStream_level = level;
				PVP_NetworkEvents.AutoUploadParty(PVP_GameManager.PrepareHeroes(localplayer), false, playerid, displayname, localplayer, SelectedLocalPlayerID);
				// The search excludes the player's own party, so it need not wait for the upload.
				ReceiveRandomEnemyFromServer(level);
			} else {
				ReceiveRandomEnemyFromServer(level);
			}
		}

        public void MakePartyFromStream(int level, Player localplayer, int SelectedLocalPlayerID)
        {
            PVP_GameManager.RecievingHeroFromServer = true;

            string playerid = SignInController.mInstance.GetPlayerID();
            string displayname = SignInController.mInstance.GetDisplayName();

			PVP_ResponseCallbacks.MakePartyFromStream_playerid = playerid;
			PVP_ResponseCallbacks.MakePartyFromStream_displayname = displayname;
			PVP_ResponseCallbacks.MakePartyFromStream_localplayer = localplayer;
			PVP_ResponseCallbacks.MakePartyFromStream_SelectedLocalPlayerID = SelectedLocalPlayerID;
			PVP_ResponseCallbacks.MakePartyFromStream_level = level;

			PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.MakePartyFromStream_RootCallback;

			bool ret = RetrieveRandomValue(level, playerid);
		}

		public static List<MemoryStream> GetBattleDataAsListOfMemoryStream(Hero[] _heroes)
        {
            int currXPLevel = 0;
            string currRations = string.Empty;
            List<MemoryStream> list = new List<MemoryStream>();

            int heroIndexToStoreWhenAllPartiesUploaded = 0;
            string allRation = string.Empty;

            for (int i = 0; i < _heroes.Length; ++i)
            {
                int lvl = _heroes[i].GameBattleData.CurrentXPLevel;
                int hid = _heroes[i].TemplateCharacterArrayIndexID;
                if (PVP_GameManager.CurrentHeroIndex == hid)
                {
                    heroIndexToStoreWhenAllPartiesUploaded = lvl;
                }
                currXPLevel = lvl;
                currRations = i + "," + _heroes[i].CurrentBattleRations.ToString() + "_";

				MemoryStream ms = new MemoryStream ();
				using (BinaryWriter bw = new BinaryWriter(ms)) {
					bw.Write (Player.TrophyDiceCount);
					_heroes [i].SaveServer (bw);
					bw.Close ();
				} list.Add (ms); ms.Close ();
			}
            return list;
        }

		public void WriteHeroPartyToServer(Hero[] H, bool threaded, string playerid, string displayname, int SelectedLocalPlayerID)
        {
            int validXPLevel = 0;
            string validongRations = string.Empty;
            List<MemoryStream> streamList = new List<MemoryStream>();
			MemoryStream storedmemstream;

			bool deleteListOnNewUpload = false;
            string allRation = string.Empty;
            int heroIndexToStoreWhenAllPartiesUploaded = 0;

            if (PVP_GameManager.CurrentHeroIndex != SelectedLocalPlayerID)
            {
                deleteListOnNewUpload = true;
            }

			List<MemoryStream> myheroparty_streamList = new List<MemoryStream>();
            string this_heroIndex = string.Empty;
			for (int i = 0; i < H.Length; ++i)
            {
                int lvl = H[i].GameBattleData.CurrentXPLevel;
                int hid = H[i].TemplateCharacterArrayIndexID;
                if ( PVP_GameManager.CurrentHeroIndex == hid )
                {
                    heroIndexToStoreWhenAllPartiesUploaded = lvl;
                }
                if (hid == SelectedLocalPlayerID)
                {
                    validXPLevel = lvl;
                    validongRations = i + "," + H[i].CurrentBattleRations.ToString() + "_";

					storedmemstream = new MemoryStream ();
					using (BinaryWriter bw = new BinaryWriter(storedmemstream)) {
						bw.Write (Player.TrophyDiceCount);
						H[i].SaveServer (bw);
						bw.Close ();
					} streamList.Add (storedmemstream); storedmemstream.Close ();
				}
                if (deleteListOnNewUpload)
                {
					storedmemstream = new MemoryStream ();
					using (BinaryWriter bw = new BinaryWriter(storedmemstream)) {
						bw.Write (H [i].TemplateCharacterArrayIndexID);
						H [i].SaveServer (bw);
						bw.Close ();
					} myheroparty_streamList.Add (storedmemstream); storedmemstream.Close ();

					allRation += i + "," + H[i].CurrentBattleRations.ToString() + "_";
					this_heroIndex += hid + "," + i + "_";
                }
            }

            try
            {
                PVP_GameManager.CurrentHeroIndex = SelectedLocalPlayerID;
                if (threaded)
                {
                    PlayerDataClient.WriteCurrentHeroIndex(playerid, displayname, SelectedLocalPlayerID);
                    PlayerDataClient.SaveLevelStatusToTable(playerid, H);
                    SendToServer(playerid, displayname, validXPLevel, streamList, validongRations);
                    if (deleteListOnNewUpload)
                    {
						HeroPartyClient.DeleteFromHeroPartyTable(playerid, heroIndexToStoreWhenAllPartiesUploaded.ToString());
						SendToServerAllParties(playerid, displayname, myheroparty_streamList, allRation, this_heroIndex);
                    }
                }
                else
                {
                    PlayerDataClient.WriteCurrentHeroIndex(playerid, displayname, SelectedLocalPlayerID);
                    PlayerDataClient.SaveLevelStatusToTable(playerid, H);
                    SendToServer(playerid, displayname, validXPLevel, streamList, validongRations);
					if (deleteListOnNewUpload)
                    {
						HeroPartyClient.DeleteFromHeroPartyTable(playerid, heroIndexToStoreWhenAllPartiesUploaded.ToString());
						SendToServerAllParties(playerid, displayname, myheroparty_streamList, allRation, this_heroIndex);
					}
                }
            }
            catch (System.Exception e)
            {
                #if __MonoGame__
                Console.WriteLine(e.Message);
                #else
                UnityEngine.Debug.LogError(e.Message);
                #endif
            }
        }

        public void OnSendSucceed()
        {
        }

        public void OnSendFailure(string error)
        {
            Game1.AmazonErrorString = error;
            Game1.overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
        }

        public void OnReceiveSucceed(PrilaTro.Database.HeroPartyPackage pack, int forceIndex = -1)
        {
            UnityEngine.Debug.Log(("OnReceiveSucceed: " + forceIndex));
            Hero hero = new Hero(0);
            List<MemoryStream> streamList = pack.memstream;
            if (streamList == null)
            {
                DebugLabel.Log("OnReceiveSucceed: null == streamList");
                OnReceiveFailure(HeroPartyClient.ErrorCode);
                return;
            }

            int streamIndex = 0;
            int selectedIndex = 0;
            System.Random rnd = GlobalInstances.RandomObject;
            if (pack.heroration == null)
                DebugLabel.Log("OnReceiveSucceed: pack.heroration == null");

            if (pack.heroration.Count > 0)
            {
                PVP_GameManager.EnemyRationCount = pack.heroration.Count;
                streamIndex = rnd.Next(pack.heroration.Count);
                selectedIndex = pack.heroration.ElementAt(streamIndex).Key;
            }
            else
            {
                PVP_GameManager.EnemyRationCount = pack.heroration.Count;
                if (streamList == null)
                    selectedIndex = 0;
                else
                    selectedIndex = rnd.Next(streamList.Count);
            }

            if (forceIndex > -1)
            {
                GetCorretHeroType(pack.version, forceIndex, streamList, hero);
                streamIndex = forceIndex;
                selectedIndex = streamIndex;
            }
            else
            {
                if (streamList.Count == 0)
                {
                    DebugLabel.Log("streamlist count 0");
                    streamList.Add(new MemoryStream());
                }
                HandleDownloadedHeroPartyDataByVersion(pack.version, streamList[streamIndex], hero);
            }
		
            PVP_GameManager.RecievingHeroFromServer = false;
            PVP_GameManager.NewHeroHasBeenSet = true;
            PVP_GameManager.PVPOpponentHero = hero;
			if (PVPBattleRecord_Manager.ThisIsARevengeBattle) {
                if (PVP_GameManager.OpponentTrophyDice < PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen)
                    PVP_GameManager.OpponentTrophyDice = PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen;
			}

            PVP_GameManager.HeroRetrievalSucceeded();
            PVP_GameManager.OpponentDisplayName = pack.displayname;
            PVP_GameManager.OpponentID = pack.playerid;

            PVP_VerifyOpponent.VerifyOppoenent();

            storeOpponentPack = pack;
            storeSelectedOpponentIndex = selectedIndex;

            PVP_GameManager.PVPOpponentHero.battledata.Health = PVP_GameManager.PVPOpponentHero.battledata.MaxHealth;

            for (int j = 0; j < PVP_GameManager.PVPOpponentHero.PetMonsters.Length; j++)
            {
                PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.battledata.Health = PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.battledata.MaxHealth;
            }

			UpdateHeroParty();

            // Schedule for Opponent card update
            PVP_NetworkEventScheduler.AddEvent(PVP_GameManager.OpponentID, PVP_NetworkEventExtraParameters.Type.GET_MULTIPLAYER_CARD_DATA_ONLY, false, false, true, false);

            // Schedule for Opponent trophy dice update
            PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = true;
            PVP_GameManager.WaitingForTrophyDiceDownload = true;
            PVP_NetworkEvents.GetMultiPlayerDataDice(PVP_GameManager.OpponentID, Game1.GotOpponentDice);
            PVP_GameManager.TrophyDiceDownloaded = false;

            // Get server trophy dice data for the opponent later.
            PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.Server_HeroParty_OnReceiveSucceed_ReadOponentsPrivateTrophyDiceFromServer_RootCallback;
			PVP_GameManager.ReadOponentsPrivateTrophyDiceFromServer();
		}

        public void UpdateHeroParty()
        {
            if (storeOpponentPack.heroration.Count > 1)
            {// we decrease and reupload the battle data to the server
                storeOpponentPack.heroration[storeSelectedOpponentIndex]--;
                HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, storeOpponentPack.heroration);
            }
            else
            {// we delete the whole thing within the battle (also from the server)
                if (storeOpponentPack.heroration.Count > 0)
                {
                    int currcount = storeOpponentPack.heroration[storeSelectedOpponentIndex];
                    storeOpponentPack.heroration[storeSelectedOpponentIndex] = --currcount;
                    if (currcount > 0) HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, storeOpponentPack.heroration);
                    else HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, null);
                }
                else
                    HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, null);
            }
        }

        private void CreateHeroParty(int level)
        {
        }

        public void OnReceiveFailure(string error)
        {
            Game1.AmazonErrorString = error;
            Game1.overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
		}

        void SendToServer(string playerid, string displayname, int level, List<MemoryStream> bitstreamList, string ration)
        {
			int stat = HeroPartyClient.PutIntoHeroPartyTable(playerid, displayname, level, bitstreamList, ref storeRangeKey, ration);
			if (stat == 0) {
                UnityEngine.Debug.Log("PARTY UPLOAD SUCCESS");
                OnSendSucceed();
			} else {
                UnityEngine.Debug.Log("PARTY UPLOAD FAILURE");
                OnSendFailure (HeroPartyClient.ErrorCode);
			}
		}
		void SendToServerAllParties(string playerid, string displayname, List<MemoryStream> bitstreamList, string ration, string heroIndex) {
			int stat = HeroPartyClient.PutAllHeroesIntoXTable(playerid, displayname, bitstreamList, ref storeRangeKey, ration, heroIndex);
			if (stat == 0) {
				#if !__MonoGame__ 
                System.Console.WriteLine("PARTY UPLOAD SUCCESS");
				#endif
				OnSendSucceed();
			} else {
				#if !__MonoGame__ 
                System.Console.WriteLine("PARTY UPLOAD FAILURE");
				#endif
				OnSendFailure (HeroPartyClient.ErrorCode);
			}
		}

        public void ReceiveRandomEnemyFromServer(int level) {
			int stat = 1;

			HeroPartyClient.GetFromHeroPartyTable (level, storeRangeKey, ref stat, true);
        }

		void GetCorretHeroType(string version, int inCharacterIndex, List<MemoryStream> allStreams, Hero h) {
			int index = 0;
			int selectedIndex = 0;
			foreach (MemoryStream ms in allStreams) {
				using (BinaryReader br = new BinaryReader (ms)) {
					BasicFunctions.Read (br, ref index);
					if (index == inCharacterIndex) {
						HandleDownloadedAllHeroPartyDataByVersion (version, br, h);						
					}
					br.Close ();
				} ms.Close ();
				selectedIndex++;
			}	
		}

		void HandleDownloadedAllHeroPartyDataByVersion(string version, BinaryReader br, Hero h) {
			float heroRetreivalProtocolVersion = Convert.ToSingle (version, System.Globalization.CultureInfo.InvariantCulture);
			#if !__MonoGame__ 
			System.Console.WriteLine (("VERSION CHECK: " + heroRetreivalProtocolVersion));
			#endif
			if (heroRetreivalProtocolVersion > Game1.MultiPlayerVersionNumber + 0.05f) {
				version_number_force_update.CheckVersionNumberFromRemoteData (heroRetreivalProtocolVersion);
			} else {
				h.LoadServer (br);
			}
		}

		void HandleDownloadedHeroPartyDataByVersion(string version, MemoryStream ms, Hero h) {
			float heroRetreivalProtocolVersion = Convert.ToSingle (version, System.Globalization.CultureInfo.InvariantCulture);
			if (heroRetreivalProtocolVersion > Game1.MultiPlayerVersionNumber + 0.05f) {
				version_number_force_update.CheckVersionNumberFromRemoteData (heroRetreivalProtocolVersion);
			} else { 
				using (BinaryReader br = new BinaryReader(ms)) {
					BasicFunctions.Read(br, ref PVP_GameManager.OpponentTrophyDice);
					h.LoadServer(br);
				}
			}
		}
    }
}
