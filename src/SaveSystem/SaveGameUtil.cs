/*
 * Turns the player's progress into one positional binary stream in a BWriter. It does this by
 * running each delegate in SaveFunctions in array order, and each delegate writes one section.
 * Nothing is tagged or delimited, so the field order is the file layout, and it must match
 * Save_1156.LoadVersion1156, which reads the same sections in the same sequence. Most values come
 * from static Player, Game1, quest and sign-in state, and a few come from the player instance
 * passed in. Some sections also have side effects: they update upload counters, the save
 * timestamp, hero stats and dice smash predictions.
 */
using System;
using UnityEngine;

namespace PrilaTro.SaveSystem
{
	public static class SaveGameUtil
	{
		#region DELEGATES

		/// <summary>
		/// Shape shared by every section writer, so each section can sit in the ordered array
		/// whether it reads static or instance state.
		/// </summary>
		private delegate void SavePartDelegate(BWriter writer, Player localplayer);

		#endregion DELEGATES		

		/// <summary>
		/// The order of this array is the order of sections in the stream. Inserting, removing or
		/// reordering an entry shifts every later field and breaks reading unless the loader's call
		/// order changes the same way. Save1156 comes last because its stored-monster extras rely
		/// on the monster count written earlier by SaveDataForMonsterCatcherAndBuldings.
		/// </summary>
		private static SavePartDelegate[] SaveFunctions = new SavePartDelegate[]
				  {
		SaveUncutDiceCount,	SaveVallidators,					SaveDateTime,								SaveSignInType,	SavePlayerID, 
		Metrics_UIDAndQuestData,			SaveDailyDungeonString,				SaveDataForMonsterCatcherAndBuldings,				SaveMonsterSeenOrCaptured,					SaveDiceShardInventory,
		SaveStats,					SavePlayerTutorialProgres,			SaveMonsterHunterPredictions,						SaveHeroes,									SaveLevelProgression,
		SaveAudioLevel,				SaveAudioBattleRecords,				SaveV116Variables,									SaveCinemaData,								SaveClothesData,
		Save1156
				  };
		/// <summary>
		/// Writes sections one after another into the same writer; an exception in any section
		/// stops the loop and leaves the later sections unwritten.
		/// </summary>
		public static void SaveGame(BWriter writer, Player localplayer)
		{
			foreach (var item in SaveFunctions)
			{
				item(writer, localplayer);
			}	
		}
		/// <summary>
		/// uncut shards
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="localplayer"></param>
		public static void SaveUncutDiceCount(BWriter writer, Player localplayer) //1
		{
			// The count is always written, but only a positive count is copied into the upload
			// field, so a zero count leaves the previous upload value untouched.
			writer.Write(Player.UncutDiceCount);
			if (Player.UncutDiceCount > 0)
			{
				Game1.g_uncutDiceToUpload = Player.UncutDiceCount;
			}
		}
		/// <summary>
		///  UncutDiceVallidator // CoinVallidator // PhoenixVallidator
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="localplayer"></param>
		public static void SaveVallidators(BWriter writer, Player localplayer)//2
		{
			// Three validator values in fixed order: uncut dice, coin, phoenix.
			writer.Write(Player.UncutDiceVallidator);
			writer.Write(Player.CoinVallidator);
			writer.Write(Player.PhoenixVallidator);
		}
		public static void SaveDateTime(BWriter writer, Player localplayer)//3
		{
			// The clock is refreshed first so the stored stamp is the moment of saving rather than
			// the last update, and the same value is kept in Game1.SaveTimeStamp. ToBinary packs
			// the ticks and the DateTimeKind into one long.
			TimeClockSystem.UptadeCurretTime();
			Game1.SaveTimeStamp = TimeClockSystem.CurrentDateTime;
			writer.Write(Game1.SaveTimeStamp.ToBinary());
		}
		public static void SaveSignInType(BWriter writer, Player localplayer)
		{
			// Two flags, then the sign-in type string, in the order LoadSignInType expects.
			writer.Write(Player.HasUsedCloudSave);
			writer.Write(Player.IsLoggedInToGameCenterAndSollenex);
			// save the type of the signed in account
			
			string SignInType = SignInController.mInstance.GetSignInType();
			writer.Write(SignInType);
		}
		public static void SavePlayerID(BWriter writer, Player localplayer)
		{
			// Gathers four identity strings from the sign-in controller and logs each one. They
			// are then written as primary ID, display name, secondary ID and secondary display
			// name.
			var PlayerId = SignInController.mInstance.GetPlayerID();
			var DisplayName = SignInController.mInstance.GetDisplayName();
			var SecondaryId = SignInController.mInstance.GetSecondaryID();
			var SecondaryDisplayName = SignInController.mInstance.GetSecondaryDisplayName();
			Debug.Log("SavePlayerID playerID:" + PlayerId);
			Debug.Log("SavePlayerID displayName:" + DisplayName);
			Debug.Log("SavePlayerID secondaryID:" + SecondaryId);
			Debug.Log("SavePlayerID secondaryDisplayName:" + SecondaryDisplayName);
			writer.Write(PlayerId);
			writer.Write(DisplayName);
			writer.Write(SecondaryId);
			writer.Write(SecondaryDisplayName);
		}
		public static void Metrics_UIDAndQuestData(BWriter writer, Player localplayer)//4
		{
			// The metrics UID, then three quests of four values each (level, progress, target,
			// objective type), 13 values in all. Each quest's extra value is written later, in
			// SaveCinemaData.
			writer.Write(Player.Metrics_UID);

			writer.Write(Quests.QuestManager.Quest1_Level);
			writer.Write(Quests.QuestManager.Quest1_ObjectiveProgressValue);
			writer.Write(Quests.QuestManager.Quest1_ObjectiveTargetValue);
			writer.Write(Quests.QuestManager.Quest1_ObjectiveType);

			writer.Write(Quests.QuestManager.Quest2_Level);
			writer.Write(Quests.QuestManager.Quest2_ObjectiveProgressValue);
			writer.Write(Quests.QuestManager.Quest2_ObjectiveTargetValue);
			writer.Write(Quests.QuestManager.Quest2_ObjectiveType);

			writer.Write(Quests.QuestManager.Quest3_Level);
			writer.Write(Quests.QuestManager.Quest3_ObjectiveProgressValue);
			writer.Write(Quests.QuestManager.Quest3_ObjectiveTargetValue);
			writer.Write(Quests.QuestManager.Quest3_ObjectiveType);

		}
		public static void SaveDailyDungeonString(BWriter writer, Player localplayer)//5
		{
			writer.Write(DailyDungeon.DailyDungeonString);
		}
		public static void SaveDataForMonsterCatcherAndBuldings(BWriter writer, Player localplayer)//6
		{
			// The fixed-size arrays here are written without a length, so the reader must already
			// know each size; changing an array's length moves every later field.
			for (int i = 0; i < Player.BuildingConstructionLevel.Length; i++)
			{
				writer.Write(Player.BuildingConstructionLevel[i]);
			}
			writer.Write(Player.NumberOfBuildingPiecesStored);

			for (int i = 0; i < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; i++)
			{
				writer.Write(Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[i]);
			}
			for (int i = 0; i < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i++)
			{
				writer.Write(Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar[i]);
			}

			// Unlike the arrays above, the stored-monster list is prefixed by its count, and each
			// monster's dice array by its own length. Example: one monster with 6 dice gives the
			// count, then ID, three colour components, capture dice, the length 6, six dice
			// values, capturing hero type, XP level and XP progress, 16 values in all.
			writer.Write(Player.MonsterCatcherMonstersStored.Count);
			for (int i = 0; i < Player.MonsterCatcherMonstersStored.Count; i++)
			{
				writer.Write(Player.MonsterCatcherMonstersStored[i].MonsterID);
				writer.Write(Player.MonsterCatcherMonstersStored[i].SecondaryColour.X);
				writer.Write(Player.MonsterCatcherMonstersStored[i].SecondaryColour.Y);
				writer.Write(Player.MonsterCatcherMonstersStored[i].SecondaryColour.Z);
				writer.Write(Player.MonsterCatcherMonstersStored[i].CaptureDiceStored);
				writer.Write(Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length);//length of dice
				for (int J = 0; J < Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; J++)
				{
					writer.Write(Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[J]);
				}
				writer.Write(Player.MonsterCatcherMonstersStored[i].HeroTypeThatCaptyredIt);
				writer.Write(Player.MonsterCatcherMonstersStored[i].XPLevel);
				writer.Write(Player.MonsterCatcherMonstersStored[i].XPProgressInToThisLevel);
			}
		}
		public static void SaveMonsterSeenOrCaptured(BWriter writer, Player localplayer)//7
		{
			// Seen-or-captured flags, then stickers, both from the player instance and both
			// without length prefixes.
			for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
			{
				writer.Write(localplayer.MonstersSeenOrCaptured[i]);
			}
			for (int i = 0; i < localplayer.MonsterStickersCollected.Length; i++)
			{
				writer.Write(localplayer.MonsterStickersCollected[i]);
			}
		}
		public static void SaveDiceShardInventory(BWriter writer, Player localplayer)//8
		{
			// Seven shard counts in fixed order: normal, rare, health, fire, forest, water, very
			// rare.
			writer.Write(localplayer.DiceShardInventory.NormalShardCount);
			writer.Write(localplayer.DiceShardInventory.RareShardCount);
			writer.Write(localplayer.DiceShardInventory.HealthShardCount);
			writer.Write(localplayer.DiceShardInventory.FireShardCount);
			writer.Write(localplayer.DiceShardInventory.ForestShardCount);
			writer.Write(localplayer.DiceShardInventory.WaterShardCount);
			writer.Write(localplayer.DiceShardInventory.VeryRareShardCount);
		}
		public static void SaveStats(BWriter writer, Player localplayer)//9
		{
			// A long run of single values whose order alone defines the layout LoadStats reads;
			// LastUniqueDay is stored as a ToBinary long.
			writer.Write(Player.LastRecievedLeaderboardTier);
			writer.Write(Player.PlayerTutorialsComplete);
			writer.Write(Player.StaminaTutorialComplete);
			writer.Write(Player.AchievementReached_TrainMonsterToLevel30);
			writer.Write(Player.ShopItems_PheonixUp_UpgradeLevelLevel);
			writer.Write(Player.ShopItems_PhoenixUpItemsStored);
			writer.Write(Player.ShopItems_MonsterCatcher_UpgradeLevelLevel);
			writer.Write(Player.TrophyDiceCount);
			writer.Write(Player.ConsecutivePVPWins);
			writer.Write(Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer);
			writer.Write(Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers);
			writer.Write(Player.MonstersCaught_AllTimeCount);
			writer.Write(Player.Stat_AllTime_MultiplayerGamesWon);
			writer.Write(Player.Stat_AllTime_MultiplayerGamesLost);
			writer.Write(Player.Stat_UniqueDaysLoggedIn);
			writer.Write(Player.StatNumberOfMonstersSetFree_Released);
			writer.Write(Player.LastUniqueDay.ToBinary());
			writer.Write(Player.Stat_HighestAttackValue);
			writer.Write(Player.Stat_AllTime_MultiplayerGamesPlayed);
			writer.Write(Player.Stat_TrohyDiceGained);
			writer.Write(Player.Stat_TrophyDceLost);
			writer.Write(Player.Progress_PVP_Tree_Ladder0);
			writer.Write(Player.Progress_PVP_Tree_Ladder1);
			writer.Write(Player.Progress_PVP_Tree_Ladder2);
			writer.Write(Player.Progress_PVP_Tree_Ladder3);
			writer.Write(Player.Stat_AllTimeDiceBuilt);
			writer.Write(Player.Stat_AllTimeSoftCurrencyCollected);
			writer.Write(Player.Stat_AllTimeSoftCurrencySpent);
			writer.Write(Player.Stat_AllTimeSoftCurrencypurchased);
			writer.Write(Player.Stat_SoftCurrencyPurchased);
			writer.Write(Player.stat_total_spent_in_usd);
			writer.Write(Player.Stat_NumberOfTimesEnhanced);
			writer.Write(Player.Stat_NumberOfTimesSameMonsterEnhanced);
			writer.Write(Player.Stat_HighestLevelMonsterTrainedTo);
			writer.Write(Player.Stat_NumSmashDice);
			writer.Write(Player.Stat_UncutDicePurchasedWithIAP);
			writer.Write(Player.Stat_UncutDiceAllTimeSpent);
			writer.Write(Player.Stat_AllTime_SinglePlayerGamesPlayed);
			writer.Write(Player.Stat_AllTime_SinglePlayerGamesLost);
			writer.Write(Player.Stat_AllTime_SinglePlayerGamesWon);
			writer.Write(Player.LeaderboardShiftProgress);
			// Unassigned items are written without a length, while each of the two risky tower
			// arrays below is preceded by its length.
			for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
			{
				writer.Write(localplayer.ItemsCollected_Unassigned[i]);
			}
			int IntLength = Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length;
			writer.Write(IntLength);
			for (int i = 0; i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; i++)
			{
				writer.Write(Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i]);
			}
			IntLength = Player.RiskyTowerFlags_LevelsForEachSpecial.Length;
			writer.Write(IntLength);
			for (int i = 0; i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; i++)
			{
				writer.Write(Player.RiskyTowerFlags_LevelsForEachSpecial[i]);
			}
			writer.Write(Player.RiskyTowerFlagPosition);
			writer.Write(Player.ArenaHasBeenRevealed);//bool
			writer.Write(Player.RiskyTowerRevealed);//bool

			// Counters from the player instance close the section, after the static ones.
			writer.Write(localplayer.Stat_TotalEnemiesKilled);//int
			writer.Write(localplayer.Stat_TotalDiceRolled);//int
			writer.Write(localplayer.Stat_TimesDied);//int	 
		}

		public static void SavePlayerTutorialProgres(BWriter writer, Player localplayer)//10
		{
			// Tutorial flags, with no length prefix.
			for (int i = 0; i < Player.TutorialsCompletedArray.Length; i++)
			{
				writer.Write(Player.TutorialsCompletedArray[i]);
			}
		}
		public static void SaveMonsterHunterPredictions(BWriter writer, Player localplayer)//11
		{
			// Only the outer prediction count is written. Each TheFuture list follows without its
			// own count, so its length must be known when reading.
			writer.Write(Player.monsterhunterpredictions.Count);
			for (int i = 0; i < Player.monsterhunterpredictions.Count; i++)
			{
				for (int K = 0; K < Player.monsterhunterpredictions[i].TheFuture.Count; K++)
				{
					writer.Write(Player.monsterhunterpredictions[i].TheFuture[K]);
				}
			}
		}
		public static void SaveHeroes(BWriter writer, Player localplayer)//12
		{
			// Header values come before the per-hero blocks: stamina lives and two ToBinary
			// timestamps, then the risky tower catcher level.
			writer.Write(Player.StaminaLifeCount_SinglePlayer);
			writer.Write(localplayer.TimeLastBattleEnded.ToBinary());
			writer.Write(localplayer.TimeSinceLastPVPBattle.ToBinary());
			writer.Write(Player.RiskyTowerMonsterCatcherLevel);//int
			writer.Write(Player.RiskyTowerMonsterCatcherLevel);//int

			// One block per hero, with no hero count written, so the reader must expect the same
			// number of heroes. Within a block the order is progress values, colours, unlock flag,
			// dice, items, XP, stats, party indexes, then each pet.
			for (int i = 0; i < localplayer.heroes.Length; i++)
			{
				writer.Write(localplayer.heroes[i].RiskyTowerProgress);//int
				writer.Write(localplayer.heroes[i].AdventureProgress);//int
				writer.Write(localplayer.heroes[i].AdventureRewards);//int
				writer.Write(localplayer.heroes[i].AdventureRewardCurrency);//int
				writer.Write(localplayer.heroes[i].skin_Appearance);//int
				writer.Write(localplayer.heroes[i].battledata.CaptureDice);//int 
				writer.Write(localplayer.heroes[i].PremiumMonsterSlotsPurchased);//int 

				writer.Write(localplayer.heroes[i].battledata.SecondaryColour.X);
				writer.Write(localplayer.heroes[i].battledata.SecondaryColour.Y);
				writer.Write(localplayer.heroes[i].battledata.SecondaryColour.Z);

				writer.Write(localplayer.heroes[i].TertiaryColour.X);
				writer.Write(localplayer.heroes[i].TertiaryColour.Y);
				writer.Write(localplayer.heroes[i].TertiaryColour.Z);

				writer.Write(localplayer.heroes[i].IsUnlocked);

				// Exactly four active dice and four held items are written per hero, cast to int,
				// so those lists need at least four entries. Each hero dice slot writes two values
				// (status and assigned slot), while a pet's dice slot below writes four.
				for (int j = 0; j < 4; j++)
				{
					writer.Write((int)localplayer.heroes[i].battledata.ActiveDiceList[j]);
				}
				
				for (int j = 0; j < localplayer.heroes[i].battledata.sDiceStatus.Length; j++)
				{
					writer.Write((int)localplayer.heroes[i].battledata.sDiceStatus[j].dicestatus);
					writer.Write(localplayer.heroes[i].battledata.sDiceStatus[j].SlotAssignedTo);
				}
				for (int j = 0; j < 4; j++)
				{
					writer.Write(localplayer.heroes[i].battledata.itemsheld.items[j].ItemID);
				}
				writer.Write(localplayer.heroes[i].battledata.CurrentXPLevel);
				writer.Write(localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel);
				writer.Write(localplayer.heroes[i].battledata.NumberOfUnlockedDice);

				writer.Write(localplayer.heroes[i].battledata.MaxHealth);
				writer.Write(localplayer.heroes[i].Stat_DiceRolled);
				writer.Write(localplayer.heroes[i].Stat_EnemiesKilled);
				writer.Write(localplayer.heroes[i].Stat_EnemiesCaptured);
				writer.Write(localplayer.heroes[i].Stat_MultiplayerBattles);
				writer.Write(localplayer.heroes[i].Stat_RollingRoundsCompleted);
				writer.Write(localplayer.heroes[i].Stat_TotalATtackPointsRolled);

				// CalculateStats runs during saving, after this hero's stats are written and
				// before its party and pet data.
				localplayer.heroes[i].CalculateStats();

				// The party index array and the pet array are both written without lengths.
				for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)//MonsterPartyreferenceIndexArray
				{
					writer.Write(localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j]);
				}

				//bottom of petmonster structure
				for (int j = 0; j < localplayer.heroes[i].PetMonsters.Length; j++)
				{
					// Per-pet block: growth scale, capture dice, colour, XP, monster ID, health,
					// unlocked dice count, four active dice, per-slot dice data, four held items,
					// then rank. Example: a pet with 6 dice slots writes 24 values in the slot
					// loop, four per slot.
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.MonsterGrowthScale);//float
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CaptureDice);//int 

					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.X);
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Y);
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.SecondaryColour.Z);

					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPLevel);//int
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.CurrentXPProgressInToThisLevel);//int 

					writer.Write(localplayer.heroes[i].PetMonsters[j].MonsterID);//int 
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.MaxHealth);//int 
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.NumberOfUnlockedDice);//int 
					
					for (int k = 0; k < 4; k++)
					{
						writer.Write((int)localplayer.heroes[i].PetMonsters[j].petmonster.battledata.ActiveDiceList[k]);
					}					
						
					for (int k = 0; k < localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus.Length; k++)
					{
						writer.Write((int)localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].dicestatus);
						writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].SlotAssignedTo);
						writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].DiceLevel);
						writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.sDiceStatus[k].DiceXP_ThisLevel);						
					}
					for (int k = 0; k < 4; k++)
					{
						writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.battledata.itemsheld.items[k].ItemID);
					}
					writer.Write(localplayer.heroes[i].PetMonsters[j].petmonster.Rank_WorstZero_S5);
				}
			}
		}
		public static void SaveLevelProgression(BWriter writer, Player localplayer)//13
		{
			// Level count, then two per-area arrays without lengths, the highest risky tower
			// level, and exactly 15 available levels, so CurentlyAvailableLevels must hold at
			// least 15 entries.
			writer.Write(Player.LevelsPlayed);
			for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++)
			{
				writer.Write(Player.CompletedLevelsPerArea[i]);
			}
			for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; i++)
			{
				writer.Write(Player.UnlockedLevelsPerArea[i]);
			}
			writer.Write(localplayer.HighestLevelReachedInRiskyTower);
			for (int i = 0; i < 15; i++)
			{
				writer.Write(localplayer.CurentlyAvailableLevels[i]);
			}
			writer.Write(localplayer.Coins);
			// As with uncut dice, coins are always written, but only a positive total is copied
			// for upload.
			if (localplayer.Coins > 0)
			{
				Game1.g_coinsToUpload = localplayer.Coins;
			}
		}
		public static void SaveAudioLevel(BWriter writer, Player localplayer)//14
		{
			// Volumes are scaled by 10 and truncated to int, keeping one decimal step: 0.75
			// becomes 7.5 and is stored as 7.
			writer.Write((int)(Game1.MusicVolume * 10));
			writer.Write((int)(Game1.SFXVolume * 10));							  
		}
		public static void SaveAudioBattleRecords(BWriter writer, Player localplayer)//15
		{
			// Revenge battle records go through PVPBattleRecord_Manager, followed by the
			// first-time buyer flag; the loader reads this section after heroes.
			SaveRevengeBattles.SaveRevengeSystem(writer);
			writer.Write(PrilaTro.Player.PlayerHasPurchasedFirstTimeBuyerPack);
		}
		public static void SaveV116Variables(BWriter writer, Player localplayer)//16
		{			
			// The speed-up flag, then two tower counters.
			writer.Write(PauseScreen.pauseMenuSpeedUpPressed);
			writer.Write(Player.Stat_NumberofTimesTowerBattleCompleted);

			writer.Write(Player.Stat_NumberOfTimesTowerstarted);
		}
		public static void SaveCinemaData(BWriter writer, Player localplayer)//17
		{
			// The reward timestamp as a ToBinary long, cinema stamps, the three quest extra values
			// left out of Metrics_UIDAndQuestData, then the quest totals.
			writer.Write(Game1.TwentyFourHourRewardsTimeStamp.ToBinary());
			writer.Write(Game1.CinemaStampsCollected);

			writer.Write(Quests.QuestManager.Quest1_ExtraValue);
			writer.Write(Quests.QuestManager.Quest2_ExtraValue);
			writer.Write(Quests.QuestManager.Quest3_ExtraValue);

			writer.Write(Player.NumberOfQuestsCompleted);
			writer.Write(Player.RankedUpThisManyTimesInQuests);

		}
		public static void SaveClothesData(BWriter writer, Player localplayer)
		{
			// Costume flags, with no length prefix.
			for (int i = 0; i < Player.CostumesPurchased.Length; i++)
			{
				writer.Write(Player.CostumesPurchased[i]);
			}
		}
		public static void Save1156(BWriter writer, Player localplayer)
		{
			// Dye colours, then extra data for each stored monster with no count of its own. It
			// relies on the count already written by SaveDataForMonsterCatcherAndBuldings, so the
			// list must not change between those two sections.
			Debug.Log("Save1156 Player.DyeColoursAvailable.Length: " + PrilaTro.Player.DyeColoursAvailable.Length);
			for (int i = 0; i < Player.DyeColoursAvailable.Length; i++)
			{
				writer.Write(Player.DyeColoursAvailable[i]);
			}
			for (int i = 0; i < Player.MonsterCatcherMonstersStored.Count; i++)
			{
				writer.Write(Player.MonsterCatcherMonstersStored[i].HP);
				writer.Write(Player.MonsterCatcherMonstersStored[i].Rank);
				// Dice levels are written once per entry of the unlocked-dice array, so DiceLevel
				// must have at least that many entries.
				for (int J = 0; J < Player.MonsterCatcherMonstersStored[i].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; J++)
				{
					writer.Write(Player.MonsterCatcherMonstersStored[i].DiceLevel[J]);
				}
				writer.Write(Player.MonsterCatcherMonstersStored[i].GrowthScale);
			}

			// Save dice smash predictions
			if (GameBalancing_UncutDiceShatter.DiceSMashPredictor == null)
			{
				// Predictions are created when missing so the loop below always has an array to
				// write.
				GameBalancing_UncutDiceShatter.SetFreshPredcitions(true);
			}
			for (int i = 0; i < GameBalancing_UncutDiceShatter.DiceSMashPredictor.Length; i++)
			{
				for (int J = 0; J < GameBalancing_UncutDiceShatter.DiceSMashPredictor[i].shardsforsmash.Length; J++)
				{
					// Each shard value is cast to int before writing.
					writer.Write((int)GameBalancing_UncutDiceShatter.DiceSMashPredictor[i].shardsforsmash[J]);
				}
			}

			// Save Reedwmption cinema
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionDNA1);
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionDNA2);
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionDNA3);
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionItem1);
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionItem2);
			writer.Write(PrilaTro.ShopInterirors.CinemaUI.RedemtionReveal.PredictionItem3);

			// Save last cloud save data
			writer.Write(Game1.LastCloudSaveDateTime.ToBinary());			
		}	

	}
}
