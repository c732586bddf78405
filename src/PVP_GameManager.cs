/*
 * Drives the online player-versus-player flow from one static class whose flags and counters are
 * shared with the callback, scheduler and dice-validation code. Most server requests work in two
 * steps: a method sets the shared PlayerDataClient.mDynamoDBClient.g_callback and starts the
 * request, and the matching _ResponseLogic method later gets the result code. Request context that
 * the callback cannot carry is first stored in static fields on PVP_ResponseCallbacks. Fetching a
 * specific opponent chains into reading that opponent's private trophy dice, and only that read
 * sets SpecificEnemyFromServerHasBeenSet and NewHeroHasBeenSet. After a battle, dice are settled
 * and uploaded for both sides and a battle record is written into the opponent's slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

using PrilaTro.PVP_Mode;
using PrilaTro.Database;
using PrilaTro.PVP_Criticals;

namespace PrilaTro {
  internal static class PVP_GameManager {
	//for tracking status of data retrieval coroutines
    internal static bool PlayerDiceDataIsInvalid = false;
    internal static bool OpponentDIceDataIsInvalid = false;
    internal static bool OppoenentShieldActive = false;
    internal static bool WaitingForTrophyDiceDownload = false;
    internal static bool TrophyDiceDownloaded = false;

    /// <summary>
    /// The opponent being fought; SetUpOpponentSmartObjectsForPVP and LocalPlayerRoundCompleted
    /// dereference it, so it must be assigned before either runs.
    /// </summary>
    public static Hero PVPOpponentHero = null;
    /// <summary>
    /// Replaced by a new list on every battle-record response, so after a failed fetch it is empty
    /// rather than holding the previous records.
    /// </summary>
    internal static List<PVPBattleRecord> battlerecords = null;

    internal static Database.PlayerDataClient.MultiPlayerDiceStruct OpponentDataDice;

    /// <summary>
    /// Dice staked by the opponent; added to the local total after a battle and sent negated to
    /// UploadOpponentDataToServer on a local win.
    /// </summary>
    internal static int OponentVulnerableDice = 0;
    internal static int InsuranceDogBlockedDueToHigherDiceValue = 0;
    internal static int InsuranceDogDiceCountForRevengeBattle = 0;
    internal static int NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = 0;
    internal static int FrozenDice = 0;
    internal static int PVP_BonusDIceStakeIfOpponentTooLow = 0;
    internal static int PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue = 0;
    internal static int PVP_OponentManager_DiceWinBlockedDueToFrozenDice = 0;
    internal static int OponentNewFrozenDice = 0;
    internal static int OpponentHoursSinceBattle = 0;

    internal static int OpponentTrophyDice = 0;
    internal static int OpponentTrophyDiceForDrawingOnly = 0;

    internal static int TrophyDiceStolenFromOpponentByLocalPlayerInThelastRound = 0;

    internal static bool TrophyDIceEarnedRatherThanTaken = false;

    private static float ScreenTimer = 0.0f;

    internal static bool PVPGameComplete = false;

    public static string OpponentID = string.Empty;
    public static string OpponentDisplayName = string.Empty;

    public static Server_HeroParty serverheroparty = new Server_HeroParty();

    internal static int EnemyRationCount = 0;
    /// <summary>
    /// Set by RetrieveSpecificEnemy and cleared only when the opponent's private trophy dice read
    /// completes, whether it succeeds or fails.
    /// </summary>
    internal static bool RecievingSpecificEnemyFromServer = false;
    internal static bool SpecificEnemyFromServerHasBeenSet = false;
    internal static bool RecievingHeroFromServer = false;
    internal static bool RecievingBattleRecordsFromServer = false;
    /// <summary>
    /// While this and RecievingHeroFromServer are both false, SetUpPVP_Response saves and reloads
    /// local battle records.
    /// </summary>
    internal static bool NewHeroHasBeenSet = false;

    internal static int LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles;
    internal static int Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles;
    internal static bool RetrieveingPrivatePlayerTrophyDiceCountFromServer = false;
    internal static bool RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;
    internal static bool RetrieivingOpponentTrophyDiceFromServer = false;

    internal static int PlayerNewFrozenDice = 0;
    internal static int PlayerHoursSinceLastBattle = 0;
    internal static int PlayerVulnerableDice = 0;
    internal static int PlayerOldFrozenDiceForFreezingScreen = 0;
    internal static int PlayerDiceLeftAfterFrozenUnfilteredRawValue = 0;
    internal static int PlayerVulnerableBonusDiceForEnemy_ForRevenge = 0;
    internal static bool ShowUpdatedFreezingMode = false;

    internal static int PlayerTrophyDiceAtStartOfLastBattle = 0;

    internal static int OpponentOriginalTrophyDice = 0;
    internal static int OpponentOriginalFrozenDice = 0;
    internal static int OpponentNewTrophyDice = 0;
    internal static int OpponentNewFrozenDice = 0;
    internal static int OpponentHoursSinceLastBattle = 0;

    public static bool InternetConnetionActive = true;

    public static int CurrentHeroIndex = 0;

    /// <summary>
    /// Does nothing while a hero fetch is running or after one has finished; otherwise it saves
    /// scores when autosave is on and then loads the local battle records.
    /// </summary>
    public static void SetUpPVP_Response(Player localplayer) {
      if (!NewHeroHasBeenSet && !RecievingHeroFromServer) {
        //Ensure the local player's data is stored remotely.
        if (Game1.g_autoSave == true)
          SaveLoad.SaveScores(localplayer, 0);

        PVPBattleRecord_Manager.LoadlocalbattleRecords(localplayer);
      }
    }

    public static void SetUpPVP(Hero activehero, Player localplayer) {

      // The callback must be in place before the read starts, because the response goes to
      // whatever g_callback holds; the hero index is then read into CurrentHeroIndex by ref.
      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.SetUpPVP_RootCallback;
      PlayerDataClient.ReadCurrentHeroIndex(SignInController.mInstance.GetPlayerID(), ref CurrentHeroIndex);
    }

    internal static void UploadLocalParty(Player localplayer, int SelectedLocalPlayerID) {
      PVP_NetworkEvents.UploadPartyToServerOnPressingBeginCombat(localplayer, SelectedLocalPlayerID);
    }

    //get an enemy with a valid hero party from the server
    internal static void RetrieveRandomEnemy(int HeroLevel, Player localplayer, int SelectedLocalPlayerID) {
      // get a hero of same level
      PVP_GameManager.serverheroparty.MakePartyFromStream(HeroLevel, localplayer, SelectedLocalPlayerID);
    }
    
    /// <summary>
    /// Result codes: 0 is success, 2 means the opponent no longer exists in the database, and any
    /// other value is a failure passed on to serverheroparty.
    /// </summary>
    public static void RetrieveSpecificEnemy_ResponseLogic(HeroPartyPackage pack, Player localplayer, int code, ref int outHeroIndex) {

      DebugLabel.Log("RetrieveSpecificEnemy_ResponseLogic code: " + code.ToString());
      
      if (code == 0) {
        //# hack: stored variables since new way of doing request doesn't return scope      
        PVP_ResponseCallbacks.RetrieveSpecificEnemy_ResponseLogic_pack = pack;
        PVP_ResponseCallbacks.RetrieveSpecificEnemy_ResponseLogic_outHeroIndex = outHeroIndex;
      
        // move retrieving of trophy dice to its own request
        
        PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.OnRetrieveSpecificEnemySucceeded_ReadOponentsPrivateTrophyDiceFromServer_RootCallback;    
        // The callback set on the line above is the one the next request uses, because this call
        // reaches ReadOponentsPrivateTrophyDiceFromServer, which starts its read without setting a
        // callback of its own.
        OnRetrieveSpecificEnemySucceeded();
        
      }else if (code == 2) {
        // A missing opponent is dropped from the revenge list instead of being reported as a
        // failure.
        PVPBattleRecord_Manager.PurgeRevengeBattleOpponentThatIsNoLongerInDataBase(localplayer);
      }else {
        OnRetrieveSpecificEnemyFailed();
        serverheroparty.OnReceiveFailure(HeroPartyClient.ErrorCode);
      }
    }
    
    static internal void RetrieveSpecificEnemy(string Opponent_UID, int Opponent_heroIndex, Player localplayer) {
      
      int OutHeroIndex = 0;
      
      // These two flags tell waiting code that a fetch is in progress; they change again in
      // OnReadingPrivateTrophyDiceSucceeded or in the failure branch of
      // ReadOponentsPrivateTrophyDiceFromServer_ResponseLogic.
      RecievingSpecificEnemyFromServer = true;
      SpecificEnemyFromServerHasBeenSet = false;

      int OutHeroLevel = 0;

      //# hack: stored variables since new way of doing request doesn't return scope
      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.RetrieveSpecificEnemy_RootCallback;
      DebugLabel.Log("RetrieveSpecificEnemy: Opponent_UID = " + Opponent_UID + ", Opponent_heroIndex = " + Opponent_heroIndex.ToString());
      // The local package and out values are not read afterwards; the package used is the one
      // handed to RetrieveSpecificEnemy_ResponseLogic.
      HeroPartyPackage pack = HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex(Opponent_UID, Opponent_heroIndex, ref OutHeroLevel, ref OutHeroIndex);
    }

    public static void OnRetrieveSpecificEnemySucceeded() {
      
      PVP_GameManager.ReadOponentsPrivateTrophyDiceFromServer();
    }

    private static void OnRetrieveSpecificEnemyFailed() {
      UnityEngine.Debug.Log("Unable to find specific enemy.");
    }

    /// <summary>
    /// Builds the record from the opponent's point of view and stores it under opponentID, so the
    /// opponent later reads it as a battle against the local player.
    /// </summary>
    public static void WriteBattleRecordIntoOpponentSlot(string opponentID,
                                                         string myID,
                                                         string myDisplayName,
                                                         byte myHeroIndex,
                                                         int trophyDiceStolen,
                                                         byte heroIndex,
                                                         bool lostBool,
                                                         byte[] secondaryColor,
                                                         byte[] tertiaryColor,
                                                         byte skin,
                                                         byte revengeCount) {

      UnityEngine.Debug.Log("WriteBattleRecordIntoOpponentSlot opponentID: " + opponentID);
      UnityEngine.Debug.Log("WriteBattleRecordIntoOpponentSlot myID: " + myID);
      UnityEngine.Debug.Log("WriteBattleRecordIntoOpponentSlot myDisplayName: " + myDisplayName);

      // These checks only log; the write still goes ahead.
      if (opponentID == myID)
        UnityEngine.Debug.Log("wtf opponentID is myself");
      
      if (myID == myDisplayName)
        UnityEngine.Debug.Log("wtf myID == myDisplayName");
      
      UnityEngine.Debug.Log("before new PVPBattleRecord()");
      PVPBattleRecord tempbattlerecord = new PVPBattleRecord();
      UnityEngine.Debug.Log("after new PVPBattleRecord()");

      // The perspective is swapped here: in the opponent's slot, the local player is the opponent.
      tempbattlerecord.opponentID = myID;
      tempbattlerecord.opponentDisplayName = myDisplayName;
      tempbattlerecord.opponentHeroIndex = myHeroIndex;

      tempbattlerecord.trophyDiceStolen = trophyDiceStolen;
      tempbattlerecord.heroIndex = heroIndex; // can be used to access an opponent's material loadout 
      // LocalPlayerRoundCompleted passes the negation of its own loss flag, so a local win is
      // stored as the opponent's hero having lost.
      tempbattlerecord.hasLocalHeroLost = lostBool;

      tempbattlerecord.secondaryColor = secondaryColor;
      tempbattlerecord.tertiaryColor = tertiaryColor;
      tempbattlerecord.skin = skin;

      MemoryStream mstemp = tempbattlerecord.ToMemoryStream();

      UnityEngine.Debug.Log("Opponent ID is: " + tempbattlerecord.opponentID);
      UnityEngine.Debug.Log("My ID is: " + myID);

      PlayerDataClient.WriteBattleEntryToTable(opponentID, mstemp);
    }

    /// <summary>
    /// Each stream is turned into a record in list order using the version that came back with it;
    /// on any nonzero code the list stays empty and only the receiving flag is cleared.
    /// </summary>
    public static void RetrieveBattleRecord_ResponseLogic(int code, List<MemoryStream> msList, string version) {

      battlerecords = new List<PVPBattleRecord>();

      if (code == 0) {
        for (int i = 0; i < msList.Count; i++) {
          battlerecords.Add(new PVPBattleRecord());
          battlerecords[i].FromMemoryStream(msList[i], version);
        }

        OnBattleRecordReceived(battlerecords);
      } else {
        OnBattleRecordFailure();
      }
    }

    public static void RetrieveBattleRecord() {
      // Stays true until OnBattleRecordReceived or OnBattleRecordFailure runs.
      RecievingBattleRecordsFromServer = true;

      string playerID = SignInController.mInstance.GetPlayerID();

      string version = string.Empty;
      List<MemoryStream> msList = new List<System.IO.MemoryStream>();

      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.RetrieveBattleRecord_RootCallback;
      
      // hack, don't know how to forward this
      PVP_ResponseCallbacks.GetBattleEntryFromTable_streamList = msList;
      PVP_ResponseCallbacks.GetBattleEntryFromTable_GetItemCallback_version = version;
      
      // start request        
      int code = PlayerDataClient.GetBattleEntryFromTable(playerID, ref msList, ref version);

    }

    public static void ClearBattleRecord() {
      string playerID = SignInController.mInstance.GetPlayerID();
      PlayerDataClient.ClearBattleEntryFromTable(playerID);
    }

    public static void OnBattleRecordReceived(List<PVPBattleRecord> battlerecords) {
      RecievingBattleRecordsFromServer = false;
      PVPBattleRecord_Manager.AddNewBattleRecordsToList();
    }

    public static void OnBattleRecordFailure() {
      RecievingBattleRecordsFromServer = false;
    }

    public static void SetUpOpponentSmartObjectsForPVP(ref SmartObject[] monsters) {
      // The health bar's full value is set from MaxHealth before it is filled, so the bar starts
      // at the opponent's real maximum.
      PVPOpponentHero.battledata.characterhealthbar.FullHealthValue = PVPOpponentHero.battledata.MaxHealth;
      PVPOpponentHero.battledata.characterhealthbar.SetHealthBarToFull();

      // Two passes: the first counts the hero plus every assigned pet slot (index above -1), the
      // second fills an array of exactly that size; for example, assignments [2, -1, 0] give
      // [hero, PetMonsters[2].petmonster, PetMonsters[0].petmonster].
      int count = 1;
      for (int i = 0; i < PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++) {
        if (PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
          count++;
      }

      monsters = new SmartObject[count];
      monsters[0] = PVPOpponentHero;
      count = 1;
      for (int i = 0; i < PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++) {
        if (PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1) {
          monsters[count] = PVPOpponentHero.PetMonsters[PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
          count++;
        }
      }

      // call setasopponent since we pushing our hero into remote party
      for (int i = 0; i < monsters.Length; i++) {
        // Only Hero entries are marked as opponents; pet monsters keep their current setup.
        if (monsters[i] is Hero) {
          (monsters[i] as Hero).SetAsOpponent();
        }
      }

      //The opponent character in the PVP mode should not spawn pokemon
      monsters[0].PokeSpawningActive = false;

      for (int i = 0; i < monsters.Length; i++) {
        for (int j = 0; j < monsters[i].battledata.itemsheld.items.Length; j++) {
          // Each held item gets its slot position from its index j in the items array.
          monsters[i].battledata.itemsheld.items[j].SetItemPositionsForeSlots(j, false);
          monsters[i].ResetForGame();
        }
      }
    }

    public static void HeroRetrievalSucceeded() {
    }

    /// <summary>
    /// Returns true only for a local win (LevelFailed false); the earned flag and the per-round
    /// stolen count are reset first, so values from an earlier round never carry over.
    /// </summary>
    internal static bool GetDiceTrophyDiceFromEnemy(Player localplayer, int SelectedLocalPlayerID) {

      bool result = false;

      TrophyDIceEarnedRatherThanTaken = false;
      TrophyDiceStolenFromOpponentByLocalPlayerInThelastRound = 0;

      //local victory
      if (Game1.LevelFailed == false) {

        PVP_ELOSystem.GetDiceFromLocalWin();
        result = true;

        if (PVPBattleRecord_Manager.ThisIsARevengeBattle == true &&
            PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget)
          PVP_Mode.PVPReults.PVP_Calculator.GetRevengeBattleValuesForWin();

      } else {
        //local defeat
        PVP_ELOSystem.GetTrophyDiceFromLocalLoss();
        // The PrivateDice deduction below is overwritten a few lines later, when PrivateDice is
        // set equal to the clamped total.
        Player.TrophyDiceCount -= PlayerVulnerableDice; // if we lost, deduct the number of protection dice the computer counted against us...

        SignInController.PlayerDiceData.PrivateDice -= PlayerVulnerableDice;
      }

      // Which statistic grows depends only on whether the opponent stake is positive, not on
      // LevelFailed.
      if ((OponentVulnerableDice + PVP_BonusDIceStakeIfOpponentTooLow) > 0) {
        Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers += (OponentVulnerableDice + PVP_BonusDIceStakeIfOpponentTooLow);
      } else {
        Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer += PlayerVulnerableDice;
      }

      // Example: 3 dice, a loss with 5 vulnerable and no opponent stake gives 3 - 5 = -2, which
      // the next line clamps to 0.
      Player.TrophyDiceCount += (OponentVulnerableDice + PVP_BonusDIceStakeIfOpponentTooLow);
      //Dont go under 0 trophy dice
      Player.TrophyDiceCount = Math.Max(Player.TrophyDiceCount, 0);

      // Trophy and private dice are both set to the same settled total before the dice struct is
      // uploaded.
      SignInController.PlayerDiceData.TrophyDice = Player.TrophyDiceCount;
      SignInController.PlayerDiceData.PrivateDice = Player.TrophyDiceCount;

      PlayerHoursSinceLastBattle = 0;

      // Local uploads happen before SetUpOpponentDataAfterBattle, and the opponent's data is
      // uploaded only after that call has prepared it.
      PVP_NetworkEvents.UploadHeroPartyOnFinishingBattle(localplayer, SelectedLocalPlayerID);
      GameBalancing_PVPDiceVallidator.SetUpPlayerDiceDataForUploadAfterBattle();
      PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), SignInController.PlayerDiceData);
      PVP_NetworkEvents.SubmitLeaderboardScore();

      // at the end of the battle, set our opponent's frozen, and write to thier hero slot
      GameBalancing_PVPDiceVallidator.SetUpOpponentDataAfterBattle();

      // The sign gives the opponent's change: +PlayerVulnerableDice when the local player lost,
      // and for example -3 when the local player won against an opponent with 3 vulnerable dice.
      if (Game1.LevelFailed == true)
        PVP_NetworkEvents.UploadOpponentDataToServer(PlayerVulnerableDice);
      else
        PVP_NetworkEvents.UploadOpponentDataToServer((-OponentVulnerableDice));

      return result;
    }

    internal static void LocalPlayerRoundCompleted(bool LocalPlayerLostToRemotPVPOpponent, Hero heroWhoJustFinishedBattle, Player localplayer) {
      // Old records are flushed before the new record is written.
      PVPBattleRecord_Manager.FlushBattleRecords_removenonrevenge_andRevengeBattlesPastTheirDate();

      int RevengeCount = 0;
      // The dice recorded for the opponent include the revenge bonus dice as well as the
      // opponent's vulnerable dice.
      int HowManyTrophyDiceDidThisPlayerDislocodeFromOpponent = OponentVulnerableDice + PlayerVulnerableBonusDiceForEnemy_ForRevenge;

      // Store revenge count:
      if (PVPBattleRecord_Manager.ThisIsARevengeBattle == true)
        RevengeCount = PVPBattleRecord_Manager.RevengeCounter;// RevengeCounter is only set once...

      UnityEngine.Debug.Log("a1a1a1: " + SignInController.mInstance.GetPlayerID() + " " + SignInController.mInstance.GetDisplayName());

      // Colour channels are floats scaled by 255 and truncated to bytes, so 0.5 is stored as 127
      // and 1.0 as 255.
      WriteBattleRecordIntoOpponentSlot(OpponentID, SignInController.mInstance.GetPlayerID(), SignInController.mInstance.GetDisplayName(),
                                        (byte) heroWhoJustFinishedBattle.TemplateCharacterArrayIndexID,
                                        (HowManyTrophyDiceDidThisPlayerDislocodeFromOpponent), (byte) PVPOpponentHero.TemplateCharacterArrayIndexID,
                                        !LocalPlayerLostToRemotPVPOpponent,
                                        new byte[] {(byte) (heroWhoJustFinishedBattle.battledata.SecondaryColour.X * 255),
                                                    (byte) (heroWhoJustFinishedBattle.battledata.SecondaryColour.Y * 255),
                                                    (byte) (heroWhoJustFinishedBattle.battledata.SecondaryColour.Z * 255)},
                                        new byte[] {(byte) (heroWhoJustFinishedBattle.TertiaryColour.X * 255),
                                                    (byte) (heroWhoJustFinishedBattle.TertiaryColour.Y * 255),
                                                    (byte) (heroWhoJustFinishedBattle.TertiaryColour.Z * 255)},
                                        heroWhoJustFinishedBattle.skin_Appearance, (byte) PVPBattleRecord_Manager.RevengeCounter);

      // If the selected opponent has no rations left, the opponent is pushed forward by one
      // defrost cycle.
      if (serverheroparty.GetSelectedOpponentRationCount() == 0)
        PVP_NetworkEvents.PushOpponentToNewTime(GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle);
    }

    /// <summary>
    /// Returns the unlocked heroes whose index is below Game1.TotalNumberOfHeroes, in array order,
    /// with rations reset so that a random number of the first ones have food.
    /// </summary>
    public static Hero[] PrepareHeroes(Player localplayer) {

      int count = 0;
      //Count heroes
      for (int i = 0; i < localplayer.heroes.Length; i++) {
        if (localplayer.heroes[i].IsUnlocked == true && i < Game1.TotalNumberOfHeroes) {
          count++;
        }
      }

      //add all unlocked heroes to an array
      Hero[] TemplateHeroes = new Hero[count];

      count = 0;

      //Decide whether to pick hero with food or without food
      int NumberOfPlayerHeroes = PVP_ELOSystem.GetHeroesUnlocked(localplayer);
      // Random.Next excludes the upper bound, so the result runs from 0 to one less than the
      // unlocked count; it is 0 when that count is 0.
      NumberOfPlayerHeroes = Game1.Rnd.Next(0, NumberOfPlayerHeroes);

      for (int i = 0; i < localplayer.heroes.Length; i++) {
        if (localplayer.heroes[i].IsUnlocked == true && i < Game1.TotalNumberOfHeroes) {
          
          // The first r qualifying heroes get food and the rest do not; for example, with 4
          // unlocked heroes and r = 2, heroes one and two have food and heroes three and four do
          // not.
          if (NumberOfPlayerHeroes <= 0) // pick hero without food
            localplayer.heroes[i].ResetRations(false);
          else // pick hero with food
            localplayer.heroes[i].ResetRations(true);

          TemplateHeroes[count] = localplayer.heroes[i];
          count++;
          NumberOfPlayerHeroes--;
        }
      }
      
      return TemplateHeroes;
    }

    public static void SetUpPVPLevelSelect(float DeltaTime, List<FramedButton> SubmenuButtons) {

      //grey out button
      int count = 0;

      // Offline, the first two buttons show the internet error with flashing text, all later
      // buttons are disabled, and every button's result is set to None so that pressing it does
      // nothing.
      if (PlatformState.InternetIsAvailable == false) {
        foreach (FramedButton fb in SubmenuButtons) {
          if (count <= 1) {
            fb.SetToError();

            if (fb.FlashingText == false)
              fb.FlashingText = true;

            fb.SetButtonText(true, AllGameText.IneternetError, AllGameText.IneternetErrortwo);
            fb.buttonresult = ButtonResult.None;
          } else {
            fb.SetDisabled();
            fb.buttonresult = ButtonResult.None;
          }
          count++;
        }
      } else {

        foreach (FramedButton fb in SubmenuButtons) {
          // Online, only the first two buttons are changed; any later buttons keep the state they
          // already had.
          if (count == 0) {
            fb.SetButtonText(true, AllGameText.EnterHuntingGroundsOne, AllGameText.EnterHuntingGroundsTwo);
            fb.buttonresult = ButtonResult.StartHuntingGroundsMode;

            fb.SetEnabled();
            
            if (fb.FlashingText == false)
              fb.FlashingText = true;
          } else if (count == 1) {

            // A disabled button or one named "NULL" is switched on with the results text, and an
            // already enabled button shows the wait text without flashing; both give UploadParty.
            if (fb.enabled == false || fb.ButtonName == "NULL") {
              if (fb.FlashingText == false)
                fb.FlashingText = true;

              fb.SetEnabled();
              fb.SetButtonText(true, AllGameText.OnlineBattleResults, AllGameText.OnlineBattleResultsTwo);
              fb.buttonresult = ButtonResult.UploadParty;
            } else {
              fb.FlashingText = false;
              fb.SetEnabled();
              fb.SetButtonText(true, AllGameText.OnlineBattleResultsWait, AllGameText.OnlineBattleResultsWaitTwo);
              fb.buttonresult = ButtonResult.UploadParty;
            }
          }
          count++;
        }
      }
    }

    public static void SendTrophyDiceToServer_ResponseLogic(int code, string playerid) {
      
      // Code 0 is success; every other code goes to the failure handler.
      if (code == 0) {
        OnSendingTrophyDiceSucceeded(playerid);
      } else {
        OnSendingTrophyDiceFailed(playerid);
      }
    }
    
    public static void SendTrophyDiceToServer(string playerid, int trophydiceCount) {
      // The player id is stored before the request starts so that the root callback can pass it to
      // SendTrophyDiceToServer_ResponseLogic.
      PVP_ResponseCallbacks.SendTrophyDiceToServer_playerid = playerid;
      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.SendTrophyDiceToServer_RootCallback;
      int code = PlayerDataClient.WriteTrophyDiceToServer(playerid, trophydiceCount);
    }

    public static void ReadOriginalPrivateTrophyDiceFromServer_ResponseLogic(int code) {
      // On success the local id is passed on, which sends OnReadingPrivateTrophyDiceSucceeded into
      // its local-player branch; on failure this only logs and
      // RetrieveingPrivatePlayerTrophyDiceCountFromServer stays true.
      if (code == 0) {
        OnReadingPrivateTrophyDiceSucceeded(SignInController.mInstance.GetPlayerID());
      } else {
        Console.WriteLine("failed to read personal trophy dice");
      }
    }
    
    public static void ReadOriginalPrivateTrophyDiceFromServer() {
      RetrieveingPrivatePlayerTrophyDiceCountFromServer = true;

      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.ReadOriginalPrivateTrophyDiceFromServer_RootCallback;

      int code = PlayerDataClient.ReadPrivateTrophyDiceFromServer(SignInController.mInstance.GetPlayerID(), ref LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles);
    }

    public static void ReadOponentsPrivateTrophyDiceFromServer_ResponseLogic(int code) {
      // On failure the three in-progress flags are cleared while SpecificEnemyFromServerHasBeenSet
      // and NewHeroHasBeenSet stay false, which lets waiting code tell failure apart from success.
      if (code == 0) {
        OnReadingPrivateTrophyDiceSucceeded(OpponentID);
      } else {
        UnityEngine.Debug.Log("failed to read opponent trophy dice");
        RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;
        RecievingSpecificEnemyFromServer = false;
        RecievingHeroFromServer = false;
      }
    }


    /// <summary>
    /// Reads the count for the current OpponentID, which must already be set, into
    /// Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles; the response goes to the callback
    /// that RetrieveSpecificEnemy_ResponseLogic set.
    /// </summary>
    public static void ReadOponentsPrivateTrophyDiceFromServer() {
      RetrieveingPrivateOpponentTrophyDiceCountFromServer = true;

      RecievingHeroFromServer = true;
      PVP_GameManager.NewHeroHasBeenSet = false;
      
      int code = PlayerDataClient.ReadPrivateTrophyDiceFromServer(OpponentID, ref Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles);
    }

    private static void OnReadingPrivateTrophyDiceSucceeded(string playerid) {

      // The id decides whose read finished; only the opponent branch marks the specific enemy as
      // set, but both branches end the hero fetch.
      if (playerid == SignInController.mInstance.GetPlayerID()) {
        RetrieveingPrivatePlayerTrophyDiceCountFromServer = false;
        CheckTrophyDiceForOverSteal();
      } else {
        RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;
        PVP_GameManager.RecievingSpecificEnemyFromServer = false;
        PVP_GameManager.SpecificEnemyFromServerHasBeenSet = true;
      }

      RecievingHeroFromServer = false;
      PVP_GameManager.NewHeroHasBeenSet = true;
    }

    public static void CheckTrophyDiceForOverSteal() {
      if (RetrieveingPrivatePlayerTrophyDiceCountFromServer == false &&
          HuntingGroundsManager.WaitingForServerToRetrieveDiceCount == false) {
        // Both the local player and HuntingGround managers have retrieved the local player's private dice count.
      }
    }

    /// <summary>
    /// Does not use PlayerDataClient: it posts form parameters to BaseUrl through the
    /// UnityWebRequest component on the XNAEntry GameObject, and the reply is handled by
    /// GetMultiplayerDataDiceStructFromServer_GetItemCallback.
    /// </summary>
    public static void GetMultiplayerDataDiceStructFromServer(string playerid) {
      // server url to handle item = GetItem
      string url = PrilaTro.ServerSettings.BaseUrl + "/devserver/aws-php-sample/getitem.php";

      List<KeyValuePair<string, string>> param = new List<KeyValuePair<string, string>>();
      param.Add(new KeyValuePair<string, string>("tddw_auth", "YOUR_AUTH_TOKEN"));
      param.Add(new KeyValuePair<string, string>("tablename", "playersavedata_v2"));
      param.Add(new KeyValuePair<string, string>("frozendice", "a"));
      param.Add(new KeyValuePair<string, string>("trophydice", "a"));
      param.Add(new KeyValuePair<string, string>("privatetrophydice", "a"));
      param.Add(new KeyValuePair<string, string>("playerid", "a"));
      param.Add(new KeyValuePair<string, string>("timestamp", "a"));
      UnityWebRequest dynamodb = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
      dynamodb.PostWithoutData(url, param, PVP_ResponseCallbacks.GetMultiplayerDataDiceStructFromServer_GetItemCallback);
    }

    public static void GetTrophyDiceFromServer_ResponseLogic(int code, int trophydiceCount, string playerid) {
      if (code == 0) {
        OnReadingTrophyDiceSucceeded(trophydiceCount, playerid);
      } else {
        OnReadingTrophyDiceFailed(playerid);
      }
    }
    
    public static void GetTrophyDiceFromServer(string playerid) {
      // The player id is stored for the callback; the real count arrives in
      // GetTrophyDiceFromServer_ResponseLogic, not in the local trophydiceCount.
      PVP_ResponseCallbacks.GetTrophyDiceFromServer_playerid = playerid;
      PlayerDataClient.mDynamoDBClient.g_callback = PVP_ResponseCallbacks.GetTrophyDiceFromServer_RootCallback;

      int trophydiceCount = 0;
      int code = PlayerDataClient.ReadTrophyDiceFromServer(playerid, ref trophydiceCount);
    }

    //things to do if trophy dice sent successfully
    private static void OnSendingTrophyDiceSucceeded(string playerid) {
      Console.WriteLine("Trophy Dice sent");

      // Passes the result to the scheduler, which gives it to the first queued event that accepts
      // this player id.
      PVP_NetworkEventScheduler.TrophyDiceUploaded(playerid);
    }

    //things to do if these items were not sent
    private static void OnSendingTrophyDiceFailed(string playerid) {
      Console.WriteLine("Error: Unable to send Trophy Dice");

      PVP_NetworkEventScheduler.TrophyDiceDownloadError(playerid);
    }

    //things to do if trophy dice retrieved successfully
    public static void OnReadingTrophyDiceSucceeded(int trophyDiceCount, string playerid) {
      DebugLabel.Log("Trophy Dice retrieved: " + trophyDiceCount.ToString() + " from " + playerid);

      // The downloaded count reaches the scheduler together with the player id, so the event
      // waiting on that player can use it.
      PVP_NetworkEventScheduler.TrophyDIceCountDownloadedFromServer(trophyDiceCount, playerid);
    }

    //things to do if trophy dice not retrieved successfully
    private static void OnReadingTrophyDiceFailed(string playerid) {
      Console.WriteLine("Unable to retrieve Trophy Dice for " + playerid);

      PVP_NetworkEventScheduler.TrophyDiceDownloadError(playerid);
    }
  }
}
