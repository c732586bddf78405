/*
 * Static entry points that PVP mode uses for server traffic: server time, per-player dice records,
 * queued trophy-dice uploads, hero-party uploads and leaderboard results. The asynchronous calls
 * follow one pattern. They store their arguments in static fields of PVP_ResponseCallbacks, set a
 * root callback on the shared client's g_callback or g_timeRelatedCallback, and then start the
 * request. Because the stored state is static, a second request of the same kind started before
 * the first answers overwrites it. The waiting flags set here are cleared by the matching response
 * logic.
 */
using System;
using UnityEngine;
using PrilaTro.Database;

namespace PrilaTro.PVP_Mode {
public class PVP_NetworkEvents {
	/// <summary>
	/// True while a dice-record read for the signed-in player is outstanding;
	/// GetMultiPlayerDataDice_ResponseLogic clears it.
	/// </summary>
	internal static bool IsWaitingForPlayerDataDice=false;
	/// <summary>
	/// Same as above for any player ID other than the signed-in one, normally the opponent.
	/// </summary>
	internal static bool IsWaitingForOpponenentDataDice;
	private static System.Collections.Generic.Queue<string> IpList;


	/// <summary>
	/// Calls GetADate a second time if the first attempt is empty. If both are empty it returns
	/// default(DateTime) instead of a parsed value.
	/// </summary>
	internal static DateTime GetDateTimeFromAmazon() {
		string strDate = GetADate();
		DebugLabel.Log ("GetDateTimeFromAmazon: " + strDate);

		if(strDate == string.Empty) {
			Console.WriteLine("GET DATE THE SECOND TIME");
			strDate = GetADate();
			if(strDate == string.Empty) {
				return new DateTime();
			}
		}

		return PlayerDataClient.ConvertStringToDateTime(strDate);
	}
	public delegate void DateTimeFunc(DateTime x);
	/// <summary>
	/// An empty dateString leaves outDTime as it was, which is the default reset by
	/// GetDateTimeFromAmazonAsync. The callback is invoked in both cases, so the caller is always
	/// notified.
	/// </summary>
	public static void GetDateTimeFromAmazonAsync_ResponseLogic(ref DateTime outDTime, 
	                                                            DateTimeFunc inFunctionCall,
	                                                            string dateString  )
	{
		if(dateString != string.Empty) {
			outDTime =PlayerDataClient.ConvertStringToDateTime(dateString);
		} 
		inFunctionCall (outDTime);
	}
	/// <summary>
	/// Resets the shared result and registers the caller's function before the request is posted,
	/// so the root callback has both when the response arrives.
	/// </summary>
	internal static void GetDateTimeFromAmazonAsync (DateTimeFunc inFunctionCall) 
	{
		PVP_ResponseCallbacks.GetDateTimeFromAmazonAsync_outDTime = new DateTime ();
		PVP_ResponseCallbacks.GetDateTimeFromAmazonAsync_inFunctionCall = inFunctionCall;
		PlayerDataClient.mDynamoDBClient.g_timeRelatedCallback = PVP_ResponseCallbacks.GetDateTimeFromAmazonAsync_RootCallback;
		string strDate = GetADate();
	}

	/// <summary>
	/// Posts an auth field to the server time endpoint through the UnityWebRequest component on the
	/// scene object named XNAEntry. It passes whatever g_timeRelatedCallback holds at that moment,
	/// so callers must set that callback before calling. The method returns string.Empty at once;
	/// the time arrives only through the callback.
	/// </summary>
	internal static string GetADate() {
		DebugLabel.Log("UpdateHeroPartyTable: Grabbing Server Time Stamp FIRST...");
		string webAdd = PrilaTro.ServerSettings.BaseUrl + "/devuser/aws-php-sample/gettime.php";
		
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> _postData
			= new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
		_postData.Add(new System.Collections.Generic.KeyValuePair<string, string>("tddw_auth", "YOUR_AUTH_TOKEN"));

		UnityWebRequest uw = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
		uw.PostWithoutData(webAdd, _postData, PlayerDataClient.mDynamoDBClient.g_timeRelatedCallback);
		return string.Empty;
	}


	private static string TryGetADate(System.Collections.Generic.Queue<string> ipList) {
		return GetADate ();
	}

	/// <summary>
	/// Stores the player ID and struct where WriteMultiPlayerDiceStruct_RootCallback can read them,
	/// and registers that callback before the time request is posted.
	/// </summary>
	internal static void WriteMultiPlayerDiceStruct (string playerID, 
	                                                 PlayerDataClient.MultiPlayerDiceStruct mpDs)
	{
		PVP_ResponseCallbacks.WriteMultiPlayerDiceStruct_playerID = playerID;
		PVP_ResponseCallbacks.WriteMultiPlayerDiceStruct_mpDs = mpDs;
		PlayerDataClient.mDynamoDBClient.g_timeRelatedCallback = PVP_ResponseCallbacks.WriteMultiPlayerDiceStruct_RootCallback;
		mpDs.TimeStampString = GetADate ();
	}

	/// <summary>
	/// Only a returnValue of 0 passes mpDs to the caller. The waiting flag is cleared in either
	/// case, and which flag is cleared depends on whether playerID is the signed-in player's.
	/// </summary>
	public static void GetMultiPlayerDataDice_ResponseLogic(int  returnValue,
	                                                        GotDataDice inFunctionCall,
	                                                        string playerID,
	                                                        PlayerDataClient.MultiPlayerDiceStruct mpDs)
	{
		if (returnValue == 0) {
			inFunctionCall (mpDs);
		}
		if (playerID == SignInController.mInstance.GetPlayerID ()) {
			IsWaitingForPlayerDataDice = false;
		} else {
			IsWaitingForOpponenentDataDice = false;
		}
	}
	public delegate void GotDataDice(PlayerDataClient.MultiPlayerDiceStruct x);
	/// <summary>
	/// Raises the matching waiting flag and builds an empty struct keyed by playerID. It stores
	/// everything for the root callback and registers it on g_callback before
	/// ReadMultiplayerDataDice starts the read.
	/// </summary>
	internal static void GetMultiPlayerDataDice(string playerID, GotDataDice inFunctionCall)
	{
		if (playerID == SignInController.mInstance.GetPlayerID ()) {
			IsWaitingForPlayerDataDice = true;
		} else {
			IsWaitingForOpponenentDataDice = true;
		}
		PlayerDataClient.MultiPlayerDiceStruct mpDs = new PlayerDataClient.MultiPlayerDiceStruct ();
		mpDs.UID = playerID;
		int returnValue = 0;
		
		PVP_ResponseCallbacks.GetMultiPlayerDataDice_inFunctionCall = inFunctionCall;
		PVP_ResponseCallbacks.GetMultiPlayerDataDice_playerID = playerID;
		PVP_ResponseCallbacks.GetMultiPlayerDataDice_mpDs = mpDs;
		PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.GetMultiPlayerDataDice_RootCallback;
		returnValue = PlayerDataClient.ReadMultiplayerDataDice(playerID, ref mpDs);
	}

	public static int WriteTrophyDiceToServer(string playerid, int trophyDice)
	{
		return PlayerDataClient.WriteTrophyDiceToServer (playerid, trophyDice);
	}
	/// <summary>
	/// Queues a scheduler event for the signed-in player with zero dice and only the fifth flag
	/// set. It then raises the hunting-grounds dice-count wait flag and starts the private
	/// trophy-dice read.
	/// </summary>
	internal static void GetPlayerTrophyDice () {
		PVP_NetworkEventScheduler.AddEvent (SignInController.mInstance.GetPlayerID (), 0, false, false, true, false);
		HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = true;
		PVP_GameManager.ReadOriginalPrivateTrophyDiceFromServer ();
	}

	
	/// <summary>
	/// The third argument is the level-failed flag. The fourth is whether the criticals earned
	/// reached the target.
	/// </summary>
	internal static void UploadPlayerTrophyDiceToServer (int DiceLostInLastBattle) {
		PVP_NetworkEventScheduler.AddEvent (SignInController.mInstance.GetPlayerID (), 
		                                    DiceLostInLastBattle, 
		                                    Game1.LevelFailed, 
		                                    PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget, 
		                                    false,
		                                    false);
	}
	
	/// <summary>
	/// Mirrors the player upload for the opponent, except that the level-failed flag is negated, so
	/// the opponent's record gets the opposite outcome. The criticals test is the same.
	/// </summary>
	internal static void UploadOpponentDataToServer (int DiceLostInLastBattle) {
		PVP_NetworkEventScheduler.AddEvent (PVP_GameManager.OpponentID, 
		                                    DiceLostInLastBattle, 
		                                    !Game1.LevelFailed,
		                                    PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget, 
		                                    false,
		                                    false);
	}

	
	/// <summary>
	/// Does nothing in a revenge battle. Otherwise the new time is server time plus the given hours
	/// (for example 10:00 plus 8 gives 18:00), written together with the opponent's current XP
	/// level.
	/// </summary>
	internal static void PushOpponentToNewTime(int HoursToMoveForward) {

		if (!PVPBattleRecord_Manager.ThisIsARevengeBattle) {
			DateTime DTimeObject = ServerDateTime.ServerDataTime.AddHours (HoursToMoveForward);
			string DTimeString = PlayerDataClient.DateTimeToString (DTimeObject);
			PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.PushOpponentToNewTime_RootCallback;
			HeroPartyClient.UpdateHeroRandomValueWithTime (PVP_GameManager.OpponentID, PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel, DTimeString);
		}
	}
	
	
	
	/// <summary>
	/// Uploads the party rebuilt from localplayer with the second argument false, under the
	/// signed-in player's ID and display name.
	/// </summary>
	internal static void UploadHeroPartyOnFinishingBattle(Player localplayer, 
	                                                      int SelectedLocalPlayerID) {
		PVP_GameManager.serverheroparty.WriteHeroPartyToServer (PVP_GameManager.PrepareHeroes(localplayer),
		                                                        false, 
		                                                        SignInController.mInstance.GetPlayerID (), 
		                                                        SignInController.mInstance.GetDisplayName (), 
		                                                       SelectedLocalPlayerID);
	}

	internal static void AutoUploadParty(Hero [] H, 
	                                     bool threaded, 
	                                     string playerid, 
	                                     string displayname, 
        	 	                         Player localplayer, 
	                                     int SelectedLocalPlayerID) {
		PVP_GameManager.serverheroparty.WriteHeroPartyToServer(PVP_GameManager.PrepareHeroes(localplayer), 
		                                                       false, playerid, displayname, SelectedLocalPlayerID);
	}
	/// <summary>
	/// Same upload as UploadHeroPartyOnFinishingBattle, except the second argument is true.
	/// </summary>
	internal static void UploadPartyToServerOnPressingBeginCombat(Player localplayer, 
	                                                              int SelectedLocalPlayerID) {
		PVP_GameManager.serverheroparty.WriteHeroPartyToServer(PVP_GameManager.PrepareHeroes(localplayer), 
		                                                       true,
		                                                       SignInController.mInstance.GetPlayerID (), 
		                                                       SignInController.mInstance.GetDisplayName (), 
		                                                       SelectedLocalPlayerID);
	}
	

	internal static void SubmitLeaderboardScore() {
		PrilaTro.Leaderboards.SubmitLeaderboardEntry.SubmitScore ();
	}
	/// <summary>
	/// Raises WaitingForLeaderBoards; LeaderboardsRetrieved clears it after passing the entries to
	/// both the view manager and the entry manager.
	/// </summary>
	internal static void RequestLeaderBoards() {
		PrilaTro.Leaderboards.LeaderboardViewManager.RequestingLeaderboards ();
		HuntingGroundsManager.WaitingForLeaderBoards = true;
	}
	internal static void LeaderboardsRetrieved(PrilaTro.Leaderboards.LeaderboardEntry [] LeaderboardEntries,
	                                           int DiceRequiredForNextRank_MinusOneForTopTeir) {
		PrilaTro.Leaderboards.LeaderboardViewManager.LeaderBoardsRetrieved (LeaderboardEntries, DiceRequiredForNextRank_MinusOneForTopTeir, 0, 0);
		PrilaTro.Leaderboards.LeaderBoardEntryManager.SetLeaderboardEntries (LeaderboardEntries, DiceRequiredForNextRank_MinusOneForTopTeir);
		HuntingGroundsManager.WaitingForLeaderBoards = false;
	}
}
} // Namespace
