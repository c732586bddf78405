/*
 * Restores saved game state from a binary stream, one block per method. Each static loader pulls a
 * fixed sequence of integers, booleans, bytes, doubles, strings and 64-bit timestamps from the
 * shared BReader. It writes them straight into static fields of Player, QuestManager, Game1 and
 * other classes, or into the Player instance passed in. The methods keep no state of their own;
 * only the reader's position links them, so the caller must invoke them in the order the data was
 * written, and each must read exactly the sequence that was stored. LoadStats and
 * LoadStatsDepricated read two different layouts, as do the two monster catcher loaders, so the
 * caller must pick the one that matches the data.
 */
using UnityEngine;
using System;
using PrilaTro.Quests;
using PrilaTro.ShopInterirors.CinemaUI;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace PrilaTro.SaveSystem
{
	/// <summary>
	/// Holds only static loaders, so every result lands in static fields or in the Player passed as
	/// an argument; nothing is kept on an instance of this class.
	/// </summary>
	internal class StaticSaveFunctions
	{
		
		/// <summary>
		/// Empty; every loader is static, so callers never need an instance.
		/// </summary>
		public StaticSaveFunctions ()
		{
		}
		
		

		
		internal static void LoadUncutDiceCount(BReader reader, Player localplayer)
		{
			// Reads a single Int32 into the static Player.UncutDiceCount, overwriting whatever
			// value was there before.
			Player.UncutDiceCount = reader.ReadInt32 ();		
		}		
		
		internal static void LoadVallidators(BReader reader, Player localplayer)
		{
			// Three Int32 values in fixed order: uncut dice, coin, then phoenix. Swapping these
			// lines would give each field another field's stored value without any error being
			// raised.
			Player.UncutDiceVallidator = reader.ReadInt32 ();
			Player.CoinVallidator = reader.ReadInt32 ();
			Player.PhoenixVallidator = reader.ReadInt32 ();	
		}
		internal static void LoadDateTime(BReader reader, Player localplayer)
		{
			long savedStamp = reader.ReadInt64 ();
			// DateTime.FromBinary decodes a value produced by DateTime.ToBinary, including its
			// Kind, so the stamp keeps its local or UTC meaning.
			Game1.SaveTimeStamp = DateTime.FromBinary (savedStamp);
		}
		internal static void LoadSignInType(BReader reader, Player localplayer, bool calledFromCloudSave)
		{		
			// Applied on every call, whether or not the load comes from a cloud save.
			Player.HasUsedCloudSave = reader.ReadBoolean ();	
		
		
			// Both values are read even when they are thrown away below, so that the reader moves
			// past this block and the next loader starts at the right position.
			bool LoggedInOrNot = reader.ReadBoolean ();
			string LastLoginType = reader.ReadString ();
		
		
			// A cloud-sourced load keeps the current login flag and sign-in type; only a local
			// load hands them to Player and SignInController.
			if(!calledFromCloudSave){
				Player.IsLoggedInToGameCenterAndSollenex = LoggedInOrNot;
				SignInController.mInstance.LoadSignInType(LastLoginType);
					
				
			}
		}
		internal static void LoadPlayerID(BReader reader, Player localplayer, bool calledFromCloudSave)
		{
			// Four strings in fixed order: ID, display name, secondary ID and secondary display
			// name. All four are read on both paths below.
			string playerID = reader.ReadString ();
			string displayName = reader.ReadString ();
			string secondryID = reader.ReadString ();
			string secondryDisplayName = reader.ReadString ();
			
			Debug.Log ("oriPlayerID:" + playerID);
			Debug.Log ("oriDis:" + displayName);
			Debug.Log ("oriSecID:" + secondryID);
			Debug.Log ("oriSecDis:" + secondryDisplayName);
			
				// The cloud path first passes the four values to the SetOri setters, then loads
				// them exactly as the local path does; the local path skips the SetOri calls.
				if (calledFromCloudSave) {
					SignInController.mInstance.SetOriPlayerID(playerID);
					SignInController.mInstance.SetOriDisplayName(displayName);
					
					SignInController.mInstance.SetOriSecondaryPlayerID(secondryID);
					SignInController.mInstance.SetOriSecondaryDisplayName(secondryDisplayName);
								
					

					SignInController.mInstance.LoadPlayerID(playerID);
					SignInController.mInstance.LoadDisplayName(displayName);
					
					SignInController.mInstance.LoadSecondaryID(secondryID);
					SignInController.mInstance.LoadSecondaryDisplayName(secondryDisplayName);
				} else {
					SignInController.mInstance.LoadPlayerID (playerID);
					SignInController.mInstance.LoadDisplayName (displayName);
					SignInController.mInstance.LoadSecondaryID (secondryID);
					SignInController.mInstance.LoadSecondaryDisplayName (secondryDisplayName);
				}

		}
		internal static void LoadMetrics_UIDAndQuestData(BReader reader, Player localplayer)
		{	
			// The block is one string followed by twelve Int32 values.
			Player.Metrics_UID = reader.ReadString ();
			
			// Each of the three quests takes four Int32 values in the order level, progress,
			// target, type; the pattern repeats for quests 2 and 3.
			QuestManager.Quest1_Level = reader.ReadInt32 ();
			QuestManager.Quest1_ObjectiveProgressValue = reader.ReadInt32 ();
			QuestManager.Quest1_ObjectiveTargetValue = reader.ReadInt32 ();
			QuestManager.Quest1_ObjectiveType = reader.ReadInt32 ();
			
			QuestManager.Quest2_Level = reader.ReadInt32 ();
			QuestManager.Quest2_ObjectiveProgressValue = reader.ReadInt32 ();
			QuestManager.Quest2_ObjectiveTargetValue = reader.ReadInt32 ();
			QuestManager.Quest2_ObjectiveType = reader.ReadInt32 ();
			
			QuestManager.Quest3_Level = reader.ReadInt32 ();
			QuestManager.Quest3_ObjectiveProgressValue = reader.ReadInt32 ();
			QuestManager.Quest3_ObjectiveTargetValue = reader.ReadInt32 ();
			QuestManager.Quest3_ObjectiveType = reader.ReadInt32 ();
			
		}
		internal static void LoadDailyDungeonString(BReader reader, Player locaplayer)
		{
			// A single string replaces the stored daily dungeon string.
			DailyDungeon.DailyDungeonString = reader.ReadString ();
		}
		internal static void LoadMonsterSeenOrCaptured(BReader reader, Player localplayer)
		{
			// The number of values read comes from the length of the existing array and not from
			// the data. If MonstersSeenOrCaptured holds 100 entries, exactly 100 Int32 values are
			// consumed, so the array size must match what was written.
			for (int i = 0; i<localplayer.MonstersSeenOrCaptured.Length; i++) {
				localplayer.MonstersSeenOrCaptured[i]=reader.ReadInt32 ();	
			}

			for (int i = 0; i<localplayer.MonsterStickersCollected.Length; i++) {
				// One signed byte per sticker entry, again sized by the array already in memory.
				localplayer.MonsterStickersCollected[i]=reader.ReadSByte();	
			}
		}
		internal static void LoadDiceShardInventory(BReader reader, Player localplayer)
		{	
			// Seven shard counts in fixed order; the targets are fields of the player's
			// DiceShardInventory instance, not statics.
			localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32 ();
			localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32 ();
			localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32 ();
			localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32 ();																														
			localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32 ();
			localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32 ();	
			localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32 ();
			
		}
		internal static void LoadStats(BReader reader, Player localplayer)
		{	
			// Scalar stats come first, then the unassigned items, the two length-prefixed risky
			// tower arrays, the flag position, the two reveal flags, and three instance counters.
			Player.LastRecievedLeaderboardTier = reader.ReadInt32 ();
			Player.PlayerTutorialsComplete = reader.ReadInt32();
			Player.StaminaTutorialComplete = reader.ReadBoolean ();	
			Player.AchievementReached_TrainMonsterToLevel30 = reader.ReadBoolean ();	
			Player.ShopItems_PheonixUp_UpgradeLevelLevel = reader.ReadInt32();
			Player.ShopItems_PhoenixUpItemsStored = reader.ReadInt32();
			Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = reader.ReadInt32 ();
			Player.TrophyDiceCount = reader.ReadInt32 ();
		   	Player.ConsecutivePVPWins = reader.ReadInt32 ();
		  	Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = reader.ReadInt32 ();
		  	Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = reader.ReadInt32 ();
		  	Player.MonstersCaught_AllTimeCount = reader.ReadInt32 ();
			Player.Stat_AllTime_MultiplayerGamesWon = reader.ReadInt32 ();
		 	Player.Stat_AllTime_MultiplayerGamesLost = reader.ReadInt32 ();
			Player.Stat_UniqueDaysLoggedIn = reader.ReadInt32 ();
			Player.StatNumberOfMonstersSetFree_Released= reader.ReadInt32 ();
			// A 64-bit timestamp sits in the middle of the Int32 run, so a reader that treated it
			// as two Int32 values would misalign every later stat.
			Player.LastUniqueDay = DateTime.FromBinary (reader.ReadInt64 ());	
			Player.Stat_HighestAttackValue = reader.ReadInt32 ();
			Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
			Player.Stat_TrohyDiceGained = reader.ReadInt32 ();
			Player.Stat_TrophyDceLost = reader.ReadInt32 ();
			Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte ();
			Player.Stat_AllTimeDiceBuilt = reader.ReadInt32 ();
			Player.Stat_AllTimeSoftCurrencyCollected = reader.ReadInt32 ();
		   	Player.Stat_AllTimeSoftCurrencySpent = reader.ReadInt32 ();
		    Player.Stat_AllTimeSoftCurrencypurchased = reader.ReadInt32 ();
			Player.Stat_SoftCurrencyPurchased = reader.ReadInt32 ();
			// Stored as a double and narrowed to float, so the stored value is rounded to the
			// nearest float.
			Player.stat_total_spent_in_usd = (float)reader.ReadDouble ();
			Player.Stat_NumberOfTimesEnhanced = reader.ReadInt32 ();
			Player.Stat_NumberOfTimesSameMonsterEnhanced = reader.ReadInt32 ();
			Player.Stat_HighestLevelMonsterTrainedTo = reader.ReadInt32 ();
			Player.Stat_NumSmashDice = reader.ReadInt32 ();
		    Player.Stat_UncutDicePurchasedWithIAP = reader.ReadInt32 ();
		   	Player.Stat_UncutDiceAllTimeSpent = reader.ReadInt32 ();
			Player.Stat_AllTime_SinglePlayerGamesPlayed = reader.ReadInt32 ();
		  	Player.Stat_AllTime_SinglePlayerGamesLost = reader.ReadInt32 ();
			Player.Stat_AllTime_SinglePlayerGamesWon = reader.ReadInt32 ();
			// In this layout LeaderboardShiftProgress comes last among the scalar stats;
			// LoadStatsDepricated reads it right after the four ladder bytes.
			Player.LeaderboardShiftProgress = (float) reader.ReadDouble();
			
			// Sized by the existing ItemsCollected_Unassigned array; one signed byte per entry.
			for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++) {
				localplayer.ItemsCollected_Unassigned [i] = reader.ReadSByte ();	
			}
						
			// Length-prefixed: the stored count sizes a fresh array that replaces the old one, and
			// a stored 0 leaves an empty array with no further reads.
			int lenth_for = (int)reader.ReadInt32 ();
			Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[lenth_for];
			for (int i = 0; i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; i++) {
				Player.RiskyTowerFlags_PerHero_HasDiedInThisTower [i] = reader.ReadBoolean ();
			}
			// The same variable is reused for the second length prefix, which sizes the
			// per-special level bytes.
			lenth_for = (int)reader.ReadInt32 ();
			Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[lenth_for];
			for (int i = 0; i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; i++) {
				Player.RiskyTowerFlags_LevelsForEachSpecial [i] = reader.ReadByte ();	
			}
			Player.RiskyTowerFlagPosition = (int) reader.ReadInt32 ();
			
			Player.ArenaHasBeenRevealed = reader.ReadBoolean();
			Player.RiskyTowerRevealed = reader.ReadBoolean();
			// These three counters go onto the Player instance, unlike the static stats above.
			localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32 ();
			localplayer.Stat_TotalDiceRolled = reader.ReadInt32 ();
			localplayer.Stat_TimesDied = reader.ReadInt32 ();
			
		}
		
		/// <summary>
		/// Reads the same fields as LoadStats in a different layout. LeaderboardShiftProgress
		/// follows the four ladder bytes, and stat_total_spent_in_usd is stored as an Int32. Using
		/// the wrong loader shifts every read after the ladder bytes.
		/// </summary>
		internal static void LoadStatsDepricated(BReader reader, Player localplayer)
		{
			Player.LastRecievedLeaderboardTier = reader.ReadInt32 ();
			Player.PlayerTutorialsComplete = reader.ReadInt32();
			Player.StaminaTutorialComplete = reader.ReadBoolean ();	
			Player.AchievementReached_TrainMonsterToLevel30 = reader.ReadBoolean ();	
			Player.ShopItems_PheonixUp_UpgradeLevelLevel = reader.ReadInt32();
			Player.ShopItems_PhoenixUpItemsStored = reader.ReadInt32();
			Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = reader.ReadInt32 ();
			Player.TrophyDiceCount = reader.ReadInt32 ();
		   	Player.ConsecutivePVPWins = reader.ReadInt32 ();
		  	Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = reader.ReadInt32 ();
		  	Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = reader.ReadInt32 ();
		  	Player.MonstersCaught_AllTimeCount = reader.ReadInt32 ();
			Player.Stat_AllTime_MultiplayerGamesWon = reader.ReadInt32 ();
		 	Player.Stat_AllTime_MultiplayerGamesLost = reader.ReadInt32 ();
			Player.Stat_UniqueDaysLoggedIn = reader.ReadInt32 ();
			Player.StatNumberOfMonstersSetFree_Released= reader.ReadInt32 ();
			Player.LastUniqueDay = DateTime.FromBinary (reader.ReadInt64 ());	
			Player.Stat_HighestAttackValue = reader.ReadInt32 ();
			Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
			Player.Stat_TrohyDiceGained = reader.ReadInt32 ();
			Player.Stat_TrophyDceLost = reader.ReadInt32 ();
			Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte ();
			Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte ();
			// Read here, immediately after the ladder bytes, instead of at the end of the scalar
			// stats as in LoadStats.
			Player.LeaderboardShiftProgress = (float) reader.ReadDouble();
			Player.Stat_AllTimeDiceBuilt = reader.ReadInt32 ();
			Player.Stat_AllTimeSoftCurrencyCollected = reader.ReadInt32 ();
		   	Player.Stat_AllTimeSoftCurrencySpent = reader.ReadInt32 ();
		    Player.Stat_AllTimeSoftCurrencypurchased = reader.ReadInt32 ();
			Player.Stat_SoftCurrencyPurchased = reader.ReadInt32 ();
			// An Int32 converted implicitly to float, so only whole numbers can come from this
			// layout; for example a stored 12 becomes 12.0f.
			Player.stat_total_spent_in_usd = reader.ReadInt32 ();
			Player.Stat_NumberOfTimesEnhanced = reader.ReadInt32 ();
			Player.Stat_NumberOfTimesSameMonsterEnhanced = reader.ReadInt32 ();
			Player.Stat_HighestLevelMonsterTrainedTo = reader.ReadInt32 ();
			Player.Stat_NumSmashDice = reader.ReadInt32 ();
		    Player.Stat_UncutDicePurchasedWithIAP = reader.ReadInt32 ();
		   	Player.Stat_UncutDiceAllTimeSpent = reader.ReadInt32 ();
			Player.Stat_AllTime_SinglePlayerGamesPlayed = reader.ReadInt32 ();
		  	Player.Stat_AllTime_SinglePlayerGamesLost = reader.ReadInt32 ();
			Player.Stat_AllTime_SinglePlayerGamesWon = reader.ReadInt32 ();
			
			// The remainder of this method matches the end of LoadStats read for read.
			for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++) {
				localplayer.ItemsCollected_Unassigned [i] = reader.ReadSByte ();	
			}
			
			int lenth_for = (int)reader.ReadInt32 ();
			Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[lenth_for];
			for (int i = 0; i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; i++) {
				Player.RiskyTowerFlags_PerHero_HasDiedInThisTower [i] = reader.ReadBoolean ();
			}
			lenth_for = (int)reader.ReadInt32 ();
			Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[lenth_for];
			for (int i = 0; i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; i++) {
				Player.RiskyTowerFlags_LevelsForEachSpecial [i] = reader.ReadByte ();	
			}
			Player.RiskyTowerFlagPosition = (int) reader.ReadInt32 ();
			
			Player.ArenaHasBeenRevealed = reader.ReadBoolean();
			Player.RiskyTowerRevealed = reader.ReadBoolean();
			localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32 ();
			localplayer.Stat_TotalDiceRolled = reader.ReadInt32 ();
			localplayer.Stat_TimesDied = reader.ReadInt32 ();
		}
		
		internal static void LoadPlayerTutorialProgres(BReader reader, Player localplayer)
		{
			// One boolean per entry of the existing TutorialsCompletedArray; its length decides
			// how many values are read.
			for (int i = 0; i < Player.TutorialsCompletedArray.Length; i++) {
				Player.TutorialsCompletedArray[i] = reader.ReadBoolean ();	
			}		
		}
		
		internal static void LoadMonsterHunterPredictions(BReader reader, Player localplayer)
		{
			// Count-prefixed list. With a count of 2 and LengthOfFuture of 5, this block consumes
			// 1 + 2 × 5 = 11 Int32 values. The list is replaced, not appended to, and a count of 0
			// leaves it empty.
			int readsize = (int)reader.ReadInt32 ();
			Player.monsterhunterpredictions = new System.Collections.Generic.List<MonsterHunterReleaseSceenPrediction> ();
			for (int i = 0; i < readsize; i++) {
				MonsterHunterReleaseSceenPrediction temp = new MonsterHunterReleaseSceenPrediction ();
				temp.TheFuture = new System.Collections.Generic.List<int> ();
				for (int j = 0; j < MonsterHunterReleaseSceenPrediction.LengthOfFuture; j++) {
					temp.TheFuture.Add ((int)reader.ReadInt32 ());
				}
				Player.monsterhunterpredictions.Add (temp);
			}
		}
		
		/// <summary>
		/// In this layout each stored catcher monster is only an ID plus three colour doubles. It
		/// lacks the capture dice, dice array, hero type and XP fields that
		/// LoadDataForMonsterCatcherAndBuldings reads.
		/// </summary>
		internal static void LoadDataForMonsterCatcherAndBuldingsDepricated(BReader reader, Player localplayer)
		{
			// The three fixed-size arrays are filled using their in-memory lengths; the monster
			// list that follows is count-prefixed.
			for (int i = 0; i < Player.BuildingConstructionLevel.Length; i++) {
				Player.BuildingConstructionLevel [i] = reader.ReadInt32 ();
			}	
			Player.NumberOfBuildingPiecesStored = (int)reader.ReadInt32 ();
			for (int i = 0; i < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; i++) {
				Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased [i] = reader.ReadInt32 ();	
			}
			for (int i = 0; i < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i++) {
				Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar [i] = reader.ReadInt32 ();	
			}
			int size_monster_list=(int)reader.ReadInt32();
			Player.MonsterCatcherMonstersStored = new System.Collections.Generic.List<MonsterHunterMonster> ();
			for (int i = 0; i < size_monster_list; i++) {
				MonsterHunterMonster tempmonster = new MonsterHunterMonster ();
				tempmonster.MonsterID = reader.ReadInt32 ();
				tempmonster.SecondaryColour = new Vector3 (-1, -1, -1);
				// Each colour channel is stored as a double and narrowed to float.
				tempmonster.SecondaryColour.X = (float)reader.ReadDouble ();
				tempmonster.SecondaryColour.Y = (float)reader.ReadDouble ();
				tempmonster.SecondaryColour.Z = (float)reader.ReadDouble ();
				Player.MonsterCatcherMonstersStored.Add (tempmonster);
			}
		}
		
		/// <summary>
		/// Reads the same leading arrays as the variant above, then a richer record for each stored
		/// monster.
		/// </summary>
		internal static void LoadDataForMonsterCatcherAndBuldings(BReader reader, Player localplayer)
		{
			for (int i = 0; i < Player.BuildingConstructionLevel.Length; i++) {
				Player.BuildingConstructionLevel [i] = reader.ReadInt32 ();
			}	
			Player.NumberOfBuildingPiecesStored = (int)reader.ReadInt32 ();
			for (int i = 0; i < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; i++) {
				Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased [i] = reader.ReadInt32 ();	
			}
			for (int i = 0; i < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i++) {
				Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar [i] = reader.ReadInt32 ();	
			}
			int size_monster_list=(int)reader.ReadInt32();
			// The list is rebuilt from scratch, so monsters already in memory are dropped before
			// the stored ones are added.
			Player.MonsterCatcherMonstersStored = new System.Collections.Generic.List<MonsterHunterMonster> ();
			for (int i = 0; i < size_monster_list; i++) {
				MonsterHunterMonster tempmonster = new MonsterHunterMonster ();
				tempmonster.MonsterID = reader.ReadInt32 ();
				tempmonster.SecondaryColour = new Vector3 (-1, -1, -1);
				tempmonster.SecondaryColour.X = (float)reader.ReadDouble ();
				tempmonster.SecondaryColour.Y = (float)reader.ReadDouble ();
				tempmonster.SecondaryColour.Z = (float)reader.ReadDouble ();
				tempmonster.CaptureDiceStored = (int)reader.ReadInt32();
				// Per-monster count prefix for the dice array. Load1156 later reads one DiceLevel
				// for each entry of this array, so this length also sets the size of that later
				// block.
				int numDie=(int)reader.ReadInt32();
				tempmonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[numDie];
				for (int j = 0; j < numDie; j++) {
					tempmonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[j] = reader.ReadByte();
				}
				tempmonster.HeroTypeThatCaptyredIt = reader.ReadByte();
				tempmonster.XPLevel=(int)reader.ReadInt32();
				tempmonster.XPProgressInToThisLevel=(int)reader.ReadInt32();
				Player.MonsterCatcherMonstersStored.Add (tempmonster);
			}
		}
		
		internal static void LoadHeroes(BReader reader, Player localplayer)
		{
			// Five shared values come before the per-hero records: the stamina byte, two
			// timestamps and two risky tower integers.
			Player.StaminaLifeCount_SinglePlayer=reader.ReadByte();
			localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
			localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
			Player.RiskyTowerMonsterCatcherLevel = (int) reader.ReadInt32();
			Player.RiskyTowerRewardCurrency = (int)reader.ReadInt32();
			// One record per entry of the existing heroes array, in array order; the array and
			// each hero object must already exist, since only their fields are assigned.
			for (int i = 0; i < localplayer.heroes.Length; i++) {
				localplayer.heroes[i].RiskyTowerProgress=(int)reader.ReadInt32();
				localplayer.heroes[i].AdventureProgress=(int)reader.ReadInt32();
				localplayer.heroes[i].AdventureRewards=(int)reader.ReadInt32();
				localplayer.heroes[i].AdventureRewardCurrency=(int)reader.ReadInt32();
				localplayer.heroes[i].skin_Appearance=reader.ReadByte();
				localplayer.heroes[i].battledata.CaptureDice=(int)reader.ReadInt32();
				localplayer.heroes[i].PremiumMonsterSlotsPurchased=(int)reader.ReadInt32();
				localplayer.heroes[i].battledata.SecondaryColour=new Vector3 (0, 0, 0);
				localplayer.heroes[i].battledata.SecondaryColour.X=(float)reader.ReadDouble ();
				localplayer.heroes[i].battledata.SecondaryColour.Y=(float)reader.ReadDouble ();
				localplayer.heroes[i].battledata.SecondaryColour.Z=(float)reader.ReadDouble ();
				localplayer.heroes[i].TertiaryColour=new Vector3 (0, 0, 0);
				localplayer.heroes[i].TertiaryColour.X=(float)reader.ReadDouble ();
				localplayer.heroes[i].TertiaryColour.Y=(float)reader.ReadDouble ();
				localplayer.heroes[i].TertiaryColour.Z=(float)reader.ReadDouble ();
				localplayer.heroes[i].IsUnlocked=reader.ReadBoolean();
				// Exactly four active dice and, below, exactly four held items are read, whatever
				// the array lengths are, so those arrays need at least four slots.
				for (int j = 0; j < 4; j++) {
					localplayer.heroes[i].battledata.ActiveDiceList[j]=(DiceType)reader.ReadInt32();
				}
				// Each hero dice status entry takes two Int32 values, status then slot; pet
				// entries below take four.
				for (int j = 0; j < localplayer.heroes[i].battledata.sDiceStatus.Length; j++) {
					localplayer.heroes[i].battledata.sDiceStatus[j].dicestatus=(DiceStatus)reader.ReadInt32(); 
					localplayer.heroes[i].battledata.sDiceStatus[j].SlotAssignedTo=(int)reader.ReadInt32();
				}
				for (int j = 0; j < 4; j++) {
					localplayer.heroes[i].battledata.itemsheld.items[j].ItemID=(int)reader.ReadInt32();
					// SetUpItem runs only after ItemID is assigned, so each item is prepared from
					// the ID just loaded.
					localplayer.heroes[i].battledata.itemsheld.items[j].SetUpItem();
				}
				localplayer.heroes[i].battledata.CurrentXPLevel=(int)reader.ReadInt32();
				localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel=(int)reader.ReadInt32();
				localplayer.heroes[i].battledata.NumberOfUnlockedDice=(int)reader.ReadInt32();
				localplayer.heroes[i].battledata.MaxHealth=(int)reader.ReadInt32();
				// The health bar is rebuilt from the MaxHealth value just read, so these two lines
				// must stay in this order.
				localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar (localplayer.heroes[i].battledata.MaxHealth);
				localplayer.heroes[i].Stat_DiceRolled = (int) reader.ReadInt32();
				localplayer.heroes[i].Stat_EnemiesKilled = (int) reader.ReadInt32();
				localplayer.heroes[i].Stat_EnemiesCaptured = (int) reader.ReadInt32();
				localplayer.heroes[i].Stat_MultiplayerBattles = (int) reader.ReadInt32();
				localplayer.heroes[i].Stat_RollingRoundsCompleted = (int) reader.ReadInt32();
				localplayer.heroes[i].Stat_TotalATtackPointsRolled = (int) reader.ReadInt32();
				// CalculateStats runs after the hero's own fields and counters are loaded and
				// before any of its pets are read.
				localplayer.heroes[i].CalculateStats();
				// Party assignments are indexes into PetMonsters, read with the length of the
				// existing assignment array.
				for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++) {
					localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j]=(int)reader.ReadInt32();
				}
				for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++) {
					// Each pet record reads: growth scale, capture dice, colour, XP level and
					// progress, ID, max health, unlocked dice count, four dice, dice statuses,
					// four items, then rank.
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.MonsterGrowthScale=(float)reader.ReadDouble();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CaptureDice=(int)reader.ReadInt32();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour = new Vector3 (0, 0, 0);
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.X=(float)reader.ReadDouble ();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Y=(float)reader.ReadDouble ();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Z=(float)reader.ReadDouble ();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPLevel=(int)reader.ReadInt32();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPProgressInToThisLevel=(int)reader.ReadInt32();
					localplayer.heroes[i].PetMonsters[j].MonsterID=(int)reader.ReadInt32 ();
					localplayer.heroes[i].PetMonsters[j].MaxHealth=(int)reader.ReadInt32 ();
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.NumberOfUnlockedDice=(int)reader.ReadInt32();
					// Pets get a fresh four-slot ActiveDiceList, whereas for heroes the existing
					// list is filled in place.
					localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList=new DiceType[4];
					for (int inner = 0; inner < 4; inner++) {
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList[inner]=(DiceType)reader.ReadInt32();
					}
					for (int inner = 0; inner < localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus.Length; inner++) {
						// Pet dice statuses also carry a level and XP value, so each entry
						// consumes four Int32 values.
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[inner].dicestatus=(DiceStatus)reader.ReadInt32(); 
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[inner].SlotAssignedTo=(int)reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[inner].DiceLevel=(int)reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[inner].DiceXP_ThisLevel=(int)reader.ReadInt32();
					}
					for (int inner = 0; inner<4; inner++) {
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[inner].ItemID=(int)reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[inner].SetUpItem();
					}
					localplayer.heroes[i].PetMonsters[j].petmonster.Rank_WorstZero_S5=(int)reader.ReadInt32();
					// MonsterID -1 marks an empty slot. Its fields were still read to keep the
					// stream aligned, but instead of running setup, its battle MaxHealth is forced
					// to 0.
					if(localplayer.heroes[i].PetMonsters[j].MonsterID!=-1)
					{
						localplayer.heroes[i].PetMonsters[j].SetMonstersUpAfterDataLoad();
					}
					else
					{
						localplayer.heroes[i].PetMonsters[j].petmonster.battledata.MaxHealth=0;
					}
				}
				// Runs once per hero, after all its pets are loaded.
				localplayer.heroes[i].SetUpUnlocksAfterLoad();
			}
		}
		
		internal static void loadLevelProgression(BReader reader, Player localplayer)
		{	                                                             
			// The level counter is followed by the two per-area byte arrays, which are sized by
			// their in-memory lengths.
			Player.LevelsPlayed = (int)reader.ReadInt32();
			for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++) {
				Player.CompletedLevelsPerArea [i] = reader.ReadByte ();	
			}
			for (int i = 0; i < Player.UnlockedLevelsPerArea .Length; i++) {
				Player.UnlockedLevelsPerArea [i] = reader.ReadByte ();	
			}
			localplayer.HighestLevelReachedInRiskyTower = (int)reader.ReadInt32 ();
			// A fixed 15 values are read, so CurentlyAvailableLevels must have at least 15
			// entries.
			for (int i = 0; i < 15; i++) {
				localplayer.CurentlyAvailableLevels[i] = (int)reader.ReadInt32();
			}
			// Coins is the last value of this block and is stored on the Player instance.
			localplayer.Coins = (int)reader.ReadInt32 ();
		}
		
		internal static void LoadAudioLevel(BReader reader, Player localplayer)
		{	
			// Volumes are stored as integer tenths; a stored 7 becomes 0.7f and a stored 10
			// becomes 1.0f.
			Game1.MusicVolume = (float)reader.ReadInt32 () * 0.1f;
			Game1.SFXVolume = (float)reader.ReadInt32 () * 0.1f;
		}

		internal static void LoadBattleRecords(BReader reader, Player localplayer)
		{			                                                             
			// The revenge battle loader reads from the same reader and must consume exactly its
			// own block before the purchase flag that follows.
			SaveRevengeBattles.LoadRevengeBattles(reader);
			Player.PlayerHasPurchasedFirstTimeBuyerPack = (int)reader.ReadInt32();
		}
		internal static void LoadV116Variables(BReader reader, Player localplayer)
		{			         
			// Three values: the pause-menu speed-up flag, then two tower counters.
			PauseScreen.pauseMenuSpeedUpPressed = reader.ReadBoolean();
			Player.Stat_NumberofTimesTowerBattleCompleted = reader.ReadInt32();
			Player.Stat_NumberOfTimesTowerstarted = reader.ReadInt32();
		}
		internal static void LoadTownCinema(BReader reader, Player localplayer)
		{			       
			// The 24-hour rewards stamp is decoded like the other timestamps, then followed by the
			// stamp count, three quest extra values and two quest counters.
			long savedStamp = reader.ReadInt64 ();
			Game1.TwentyFourHourRewardsTimeStamp = DateTime.FromBinary (savedStamp);
			Game1.CinemaStampsCollected = reader.ReadInt32 ();
			QuestManager.Quest1_ExtraValue = (int)reader.ReadInt32();
			QuestManager.Quest2_ExtraValue = (int)reader.ReadInt32();
			QuestManager.Quest3_ExtraValue = (int)reader.ReadInt32();
			Player.NumberOfQuestsCompleted = reader.ReadInt32();
			Player.RankedUpThisManyTimesInQuests = reader.ReadInt32();
		}
		internal static void LoadClothingPurchased(BReader reader, Player localplayer)
		{				
			// A fresh 32-entry array is always allocated and filled, so exactly 32 booleans are
			// read and any earlier array is replaced.
			Player.CostumesPurchased = new bool[32];
			for (int i = 0; i < Player.CostumesPurchased.Length; i++) {
				Player.CostumesPurchased[i]=reader.ReadBoolean();
			}
		}
		internal static void Load1156(BReader reader, Player localplayer)
		{		
			
			
			// The dye colours are read with the length of the existing array, one byte each.
			Debug.Log("Load1156 Player.DyeColoursAvailable.Length: " + Player.DyeColoursAvailable.Length);
			for (int i = 0; i < Player.DyeColoursAvailable.Length; i++) {
				Player.DyeColoursAvailable[i]=reader.ReadByte();
			}	
	
			// This block stores no monster count; the loop follows the list already filled by
			// LoadDataForMonsterCatcherAndBuldings, so that load must run first. For example, a
			// list of 3 monsters with 4 dice each consumes 3 × (2 + 4) Int32 values plus 3
			// doubles.
			for (int i = 0; i < Player.MonsterCatcherMonstersStored.Count; i++) {
				Player.MonsterCatcherMonstersStored[i].HP=(int)reader.ReadInt32();
				Player.MonsterCatcherMonstersStored[i].Rank=(int)reader.ReadInt32();
				// DiceLevel is sized to match the monster's dice array, one level per die.
				Player.MonsterCatcherMonstersStored[i].DiceLevel = new int[Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length];
				for (int j = 0; j < Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; j++) {
					Player.MonsterCatcherMonstersStored[i].DiceLevel[j]=(int)reader.ReadInt32();
				}
				Player.MonsterCatcherMonstersStored[i].GrowthScale=(float)reader.ReadDouble();
			}
			// When no predictor exists yet, SetFreshPredcitions(true) is called first. The loop
			// below expects DiceSMashPredictor to be non-null, and its length and each
			// shardsforsmash length decide how many values are read.
			if(GameBalancing_UncutDiceShatter.DiceSMashPredictor==null)
			{
				GameBalancing_UncutDiceShatter.SetFreshPredcitions(true);	
			}
			for (int i = 0; i < GameBalancing_UncutDiceShatter.DiceSMashPredictor.Length; i++) {
				for (int j = 0; j < GameBalancing_UncutDiceShatter.DiceSMashPredictor[i].shardsforsmash.Length; j++) {
					// The stored values overwrite each shard entry in place, one Int32 cast to
					// DiceShardType per entry.
					GameBalancing_UncutDiceShatter.DiceSMashPredictor[i].shardsforsmash[j]=(DiceShardType)reader.ReadInt32();
				}
			}
			// Six Int32 values in fixed order: the three DNA predictions, then the three item
			// predictions.
			RedemtionReveal.PredictionDNA1 = (int)reader.ReadInt32();
			RedemtionReveal.PredictionDNA2 = (int)reader.ReadInt32();
			RedemtionReveal.PredictionDNA3 = (int)reader.ReadInt32();
			RedemtionReveal.PredictionItem1 =(int)reader.ReadInt32();
			RedemtionReveal.PredictionItem2 = (int)reader.ReadInt32();
			RedemtionReveal.PredictionItem3 = (int)reader.ReadInt32();

			// The final value is the last cloud save time, decoded from a 64-bit value like the
			// other timestamps.
			long temptime = (long)reader.ReadInt64();
			Game1.LastCloudSaveDateTime  = DateTime.FromBinary(temptime);

		}
	}

}
