/*
 * Holds the local player's progress. Per-instance data covers coins, heroes and per-monster
 * arrays, and a large set of static counters, flags and arrays is shared across the game.
 * ResetStaticVariablesToDefaults restores the static state, SetUpPlayerArray prepares the per-area
 * level bytes, and each validator pair stores an encoded copy of uncut dice, coins or phoenix
 * items that decodes back to the count. AddOrRemoveCoins changes the balance at once and queues an
 * amount that UpdatePlayer drains each frame while it animates the coin colour. PlayerInputMap
 * turns gamepad, keyboard and mobile state into per-frame action flags, and the cloud-save helpers
 * make sure a download cannot move stamina timestamps backward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;

namespace PrilaTro
{
    /// <summary>
    /// If you add anything that needs validating, %SaveLoad%
    /// </summary>
    public class Player
    {
        /// <summary>
        /// Monster Hunter (Singlerplayer Monster Catcher)
        /// </summary>
        internal static List<MonsterHunterReleaseSceenPrediction> monsterhunterpredictions;
        #region Variables

        //Do not save - Settings
        public PlayerInputMap playerinput;

        //Do not save but loaded in Monster screen
        public sbyte[] MonsterStickersCollected;

        internal static string Metrics_UID;
        /// <summary>
        /// Per-monster state with 1024 slots: the constructor fills each with -2, and
        /// SetUpMonstersSeenCount treats -1 or above as seen and 0 or above as caught.
        /// </summary>
        public int[] MonstersSeenOrCaptured;
        /// <summary>
        /// The constructor starts every one of the 1024 slots at -1.
        /// </summary>
        public sbyte[] ItemsCollected_Unassigned;
        /// <summary>
        /// 1024 entries that the constructor leaves at zero.
        /// </summary>
        public int[] NumberOfThisMonsterAssignedToParty;


        /// <summary>
        /// Always 16 heroes, each built by the constructor with its own index.
        /// </summary>
        public Hero[] heroes;
        /// <summary>
        /// Changed through AddOrRemoveCoins; CoinVallidator only matches it again after
        /// SetCoinVallidator runs.
        /// </summary>
        public int Coins;


        internal static bool[] CostumesPurchased = new bool[32]; //costume ID 0 is DLC 1, costume IDs 1 to 6 are DLC 0 theme.
        internal static int UncutDiceCount = 0;
        /// <summary>
        /// Encoded copies of the uncut dice, coin and phoenix counts, written by the
        /// Set...Vallidator methods and decoded by the matching getters.
        /// </summary>
        internal static int UncutDiceVallidator = 0;
        internal static int CoinVallidator = 0;
        internal static int PhoenixVallidator = 0;
        internal static int RiskyTowerMonsterCatcherLevel = 0;
        internal static int RiskyTowerRewardCurrency = 0;
        internal static int LevelsPlayed = 0;
        internal static int MonstersSeen = 0;
        internal static int MonstersCaught_AllTimeCount = 0;
        internal static int UniqueMonstersCaught = 0;
        internal static int PlayerTutorialsComplete = 0;
        internal static bool StaminaTutorialComplete = false;
        internal static int ShopItems_PhoenixUpItemsStored = 0;
        /// <summary>
        /// Starts at 1, not 0, and ResetStaticVariablesToDefaults restores it to 1.
        /// </summary>
        internal static int ShopItems_PheonixUp_UpgradeLevelLevel = 1;
        internal static int ShopItems_MonsterCatcher_UpgradeLevelLevel = 0;
        internal static int ShopItems_CurrentXPMultiplierItemLevel = 0;
        /// <summary>
        /// Also starts at 1, and a reset restores it to 1.
        /// </summary>
        internal static int ShopItems_GoldFabicatorMultiPlierLevel = 1;
        internal static bool ShopItems_MonsterCatcherActive = false;
        internal static bool ShopItems_XPFocusActive = false;
        internal static bool ShopItems_XPShieldActive = false;
        internal static int TrophyDiceCount = 0;
        internal static int Stat_TrohyDiceGained = 0;
        internal static int Stat_TrophyDceLost = 0;
        internal static int Stat_NumberofTimesTowerBattleCompleted = 0;
        internal static int Stat_NumberOfTimesTowerstarted = 0;
        internal static int Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = 0;
        internal static int Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = 0;
        internal static int Stat_AllTime_MultiplayerGamesWon = 0;
        internal static int Stat_AllTime_MultiplayerGamesLost = 0;
        internal static int Stat_AllTime_MultiplayerGamesPlayed = 0;
        internal static int Stat_AllTime_SinglePlayerGamesPlayed = 0;
        internal static int Stat_AllTime_SinglePlayerGamesLost = 0;
        internal static int Stat_AllTime_SinglePlayerGamesWon = 0;
        internal static int Stat_HighestAttackValue = 0;
        internal static int Stat_UniqueDaysLoggedIn = 0;
        internal static int StatNumberOfMonstersSetFree_Released = 0;
        internal static int Stat_AllTimeDiceBuilt = 0;
        internal static int Stat_AllTimeSoftCurrencyCollected = 0;
        internal static int Stat_AllTimeSoftCurrencySpent = 0;
        internal static int Stat_AllTimeSoftCurrencypurchased = 0;
        internal static int Stat_NumberOfTimesEnhanced = 0;
        internal static int Stat_NumberOfTimesSameMonsterEnhanced = 0;
        internal static int Stat_HighestLevelMonsterTrainedTo = 0;
        internal static int Stat_NumSmashDice = 0;
        internal static int Stat_UncutDicePurchasedWithIAP = 0;
        internal static int Stat_UncutDiceAllTimeSpent = 0;
        internal static int Stat_SoftCurrencyPurchased = 0;
        internal static float stat_total_spent_in_usd = 0f;
        internal static int ConsecutivePVPWins = 0;
        /// <summary>
        /// Default date, which ResetStaticVariablesToDefaults restores as well.
        /// </summary>
        internal static DateTime LastUniqueDay = new DateTime(2001, 6, 6);
        internal static bool IsLoggedInToGameCenterAndSollenex = false;
        internal static bool HasUsedCloudSave = false;
        internal static byte Progress_PVP_Tree_Ladder0 = 0;
        internal static byte Progress_PVP_Tree_Ladder1 = 0;
        internal static byte Progress_PVP_Tree_Ladder2 = 0;
        internal static byte Progress_PVP_Tree_Ladder3 = 0;
        internal static float LeaderboardShiftProgress = 0f;
        internal static bool Player_LocalPVPProgressCounterHasNewItemToAdd = false;

        internal static bool AchievementReached_TrainMonsterToLevel30 = false;

        /// <summary>
        /// Monster Hunter (Singlerplayer Monster Catcher)
        /// </summary>
        internal static List<MonsterHunterMonster> MonsterCatcherMonstersStored;
        /// <summary>
        /// ResetStaticVariablesToDefaults makes this 16 slots, each set to -1.
        /// </summary>
        internal static int[] MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased;
        /// <summary>
        /// ResetStaticVariablesToDefaults allocates 1024 entries and leaves each at 0.
        /// </summary>
        internal static int[] MonsterCatcher_MonstersHuntedSuccessfullySoFar;
        internal static bool HasOpenedAMonsterTrap = false;

        internal static DateTime PlayerLastTrophyFreezeTimeStamp;
        /// <summary>
        /// Null until CopyDateTimeArrausBeforeGettingCLoudSave gives each of these a one-element
        /// array; CheckDateTimeARraysAFterCloudSave reads index 0, so it needs that copy first.
        /// </summary>
        internal static DateTime[] OriginalDateTimeOfLocalStaminaBeforeDownload;
        internal static DateTime[] OriginalDateTimeOfPVPStaminaBeforeDownload;

        internal static int PlayerHasPurchasedFirstTimeBuyerPack = 0;

        internal static bool[] BuildingsBuilt;
        internal static int[] BuildingConstructionLevel;
        internal static int NumberOfBuildingPiecesStored = 0;

        /// <summary>
        /// -1 is the starting value, before any tier has been stored.
        /// </summary>
        internal static int LastRecievedLeaderboardTier = -1;
        internal static bool ArenaHasBeenRevealed = false;
        internal static bool RiskyTowerRevealed = false;
        internal static int RiskyTowerFlagPosition = -1;
        /// <summary>
        /// These start as empty arrays, not null, so their Length can be read before anything fills
        /// them.
        /// </summary>
        internal static bool[] RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[0];
        internal static byte[] RiskyTowerFlags_LevelsForEachSpecial = new byte[0];
        /// <summary>
        /// Allocated with 32 entries by SetUpPlayerArray; null before it runs.
        /// </summary>
        internal static byte[] CompletedLevelsPerArea;
        internal static byte[] UnlockedLevelsPerArea;

        public int HighestLevelReachedInRiskyTower;
        public int Stat_TotalEnemiesKilled;
        public int Stat_TotalDiceRolled;
        public int Stat_TimesDied;
        public int ChancesSinceModeratePayout;
        public int ChancesSinceItem;
        public int RareChancesSinceHighReward;
        /// <summary>
        /// A reset makes this 32 entries, all false.
        /// </summary>
        internal static bool[] TutorialsCompletedArray;
        /// <summary>
        /// 15 level slots: the constructor sets each to -1 except slot 0, which gets 1.
        /// </summary>
        public int[] CurentlyAvailableLevels;

        /// <summary>
        /// Colour fader for the coin display, restarted by SetGoldTransition and advanced in
        /// UpdatePlayer.
        /// </summary>
        public GameObject CoinsColour = new GameObject();
        /// <summary>
        /// AddItemsFromSmashAndSaveGame passes the shards won to this inventory's SubtractRecipe.
        /// </summary>
        public DiceRecipe_InventoryCount DiceShardInventory = new DiceRecipe_InventoryCount();

        
        /// <summary>
        /// Reset to 0 by each AddOrRemoveCoins call and advanced by DeltaTime in UpdatePlayer while
        /// coins are pending.
        /// </summary>
        public float CoinsAddedTimer;
        /// <summary>
        /// Set equal to the whole pending amount on each coin change, so UpdatePlayer drains that
        /// amount over about one unit of summed DeltaTime.
        /// </summary>
        public float CoinsPerSecondTransfered;
        /// <summary>
        /// Pending amount that UpdatePlayer moves toward zero and never past it; it has the sign of
        /// the most recent total change.
        /// </summary>
        public float CoinsStillBeingAdded;
        
        //Stamina
        internal static byte StaminaLifeCount_SinglePlayer;
        //--Pvp--
        public bool Refreshed_WithBattleStamina;
        /// <summary>
        /// The constructor gives this and TimeSinceLastPVPBattle fixed old dates, and the
        /// cloud-save check only ever moves either one later.
        /// </summary>
        public DateTime TimeLastBattleEnded;
        /// <summary>
        /// Both strings start as the hero-refreshed text.
        /// </summary>
        public string TimeToRefresh_StaminaString;
        public string TimeToRefresh_StaminaString_JustNumber;
        public bool ReturnedFromPVPBattle;
        public DateTime TimeSinceLastPVPBattle;
        public string TimeToReturnFromBattleFieldString;

        //Dye
        internal static int NumberOfQuestsCompleted = 0;
        internal static int RankedUpThisManyTimesInQuests = 0;
        /// <summary>
        /// A reset makes this 25 bytes, all zero.
        /// </summary>
        internal static byte[] DyeColoursAvailable;


        /// <summary>
        /// Builds a player with defaults: level slots, 16 heroes and the 1024-entry monster and
        /// item arrays with their sentinel values.
        /// </summary>
        public Player()
        {
            playerinput = new PlayerInputMap();
            // This is a static field set by the instance constructor, so each new Player resets
            // the single-player stamina count for the whole game.
            StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            TimeLastBattleEnded = new DateTime(1975, 1, 27);
            TimeSinceLastPVPBattle = new DateTime(1979, 11, 15);

            TimeToRefresh_StaminaString_JustNumber = AllGameText.Herorefreshed;
            TimeToRefresh_StaminaString = AllGameText.Herorefreshed;
            
            LeaderboardShiftProgress = 0;
            
            // Example: the array ends as [1, -1, -1, ... -1], so only the first slot holds a
            // level.
            CurentlyAvailableLevels = new int[15];
            for (int i = 0; i < 15; i++)
            {
                CurentlyAvailableLevels[i] = -1;
            }
            CurentlyAvailableLevels[0] = 1;
            CoinsColour.SetColoursToXNAColours(false, Microsoft.Xna.Framework.Graphics.Color.Goldenrod);
            heroes = new Hero[16];
            for (int i = 0; i < 16; i++)
            {
                Hero newhero = new Hero(i);
                heroes[i] = newhero;
                // Each hero gets its menu draw rectangle and a fixed scale of 7.
                heroes[i].SetDrawRectangleForMenu();
                heroes[i].scale = 7f;
            }

            MonstersSeenOrCaptured = new int[1024];
            MonsterStickersCollected = new sbyte[1024];
            ItemsCollected_Unassigned = new sbyte[1024];
            // One loop fills all three arrays because they share the same 1024 length.
            for (int i = 0; i < 1024; i++)
            {
                MonstersSeenOrCaptured[i] = -2;
                ItemsCollected_Unassigned[i] = -1;
                MonsterStickersCollected[i] = -1;
            }

            NumberOfThisMonsterAssignedToParty = new int[1024];
        }

        #endregion Variables

        #region Validation

        /// <summary>
        /// Recomputes all three encoded copies from the current live counts; run it after changing
        /// any of those counts by some route that skips the setters.
        /// </summary>
        internal static void ForceRevallidate(Player localplayer)
        {
            SetUncutDiceVallidator();
            SetCoinVallidator(localplayer);
            SetPhoenixVallidator();
        }

        internal static void SetUncutDiceVallidator()
        {
            // Encodes the count, for example 5 uncut dice gives (5 + 2) * -2 + 128 = 114.
            UncutDiceVallidator = (UncutDiceCount + 2) * -2 + 128;
        }
        internal static int GetCurrentVallidatedUncutDiceCount()
        {
            // Reverses the encoding: 114 gives (114 - 128) / -2 - 2 = 7 - 2 = 5, so the result
            // only matches UncutDiceCount if the setter ran after the last change.
            int val = (UncutDiceVallidator - 128) / (-2) - 2;
            return val;
        }
        internal static void SetCoinVallidator(Player localplayer)
        {
            // Example: 100 coins gives (100 + 3) * 2 - 3612 = -3406; coin counts near half of
            // int.MaxValue overflow the multiply, and the decode would then not return the
            // balance.
            CoinVallidator = (localplayer.Coins + 3) * 2 - 3612;
        }
        internal static int GetCurrentVallidatedCoinCount(Player localplayer)
        {
            // Reverses SetCoinVallidator: -3406 gives (-3406 + 3612) / 2 - 3 = 103 - 3 = 100.
            int val = (CoinVallidator + 3612) / 2 - 3;
            return val;
        }
        internal static void SetPhoenixVallidator()
        {
            // Example: 0 stored items gives (0 - 13) * 3 + 6 = -33.
            PhoenixVallidator = (ShopItems_PhoenixUpItemsStored - 13) * 3 + 6;
        }
        internal static int GetCurrentVallidatedPheonixCount()
        {
            // Reverses the encoding: -33 gives (-33 - 6) / 3 + 13 = -13 + 13 = 0.
            int val = (PhoenixVallidator - 6) / 3 + 13;
            return val;
        }

        /// <summary>
        /// Puts the static progress state back to new-game values by reallocating the arrays and
        /// zeroing counters and flags. Instance fields are not touched, and some statics such as
        /// CoinVallidator and the tower and arena reveal flags keep their values.
        /// </summary>
        internal static void ResetStaticVariablesToDefaults()
        {
           
            #region Ints

            MonsterCatcherMonstersStored = new List<MonsterHunterMonster>();
            DyeColoursAvailable = new byte[25];
            monsterhunterpredictions = new List<MonsterHunterReleaseSceenPrediction>();
            MonsterHunterReleaseSceenPrediction.SetUpNewList();
            MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased = new int[16];
            // Every hunted slot starts at -1.
            for (int i = 0; i < MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; i++)
            {
                MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[i] = -1;
            }
            MonsterCatcher_MonstersHuntedSuccessfullySoFar= new int[1024];
            for(int i = 0; i < MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i ++)
            {
                MonsterCatcher_MonstersHuntedSuccessfullySoFar[i] = -1;
            }
            TutorialsCompletedArray = new bool[32];
            for (int i = 0; i < TutorialsCompletedArray.Length; i++)
            {
                TutorialsCompletedArray[i] = false;
            }

                // Zeroed here so that the SetUncutDiceVallidator call further down encodes zero.
                UncutDiceCount = 0;

            CostumesPurchased = new bool[32]; //costume ID 0 is DLC 1, costume IDs 1 to 6 are DLC 0 theme.
            for(int i = 0; i < CostumesPurchased.Length; i ++)
            {
                CostumesPurchased[i] = false;
            }
            
            
            // The counts must be zero before their validators are recomputed; calling the setters
            // first would encode the old counts.
            ShopItems_PhoenixUpItemsStored = 0;
            SetPhoenixVallidator();
            SetUncutDiceVallidator();
            RiskyTowerMonsterCatcherLevel = 0;
            RiskyTowerRewardCurrency = 0;
            LevelsPlayed = 0;
            MonstersSeen = 0;
            MonstersCaught_AllTimeCount = 0;
            UniqueMonstersCaught = 0;
            PlayerTutorialsComplete = 0;
            AchievementReached_TrainMonsterToLevel30 = false;
            ShopItems_PhoenixUpItemsStored = 0;
            ShopItems_PheonixUp_UpgradeLevelLevel = 1;
            ShopItems_MonsterCatcher_UpgradeLevelLevel = 0;
            ShopItems_CurrentXPMultiplierItemLevel = 0;
            ShopItems_GoldFabicatorMultiPlierLevel = 1;
            ShopItems_MonsterCatcherActive = false;
            ShopItems_XPFocusActive = false;
            ShopItems_XPShieldActive = false;
            TrophyDiceCount = 0;
            Stat_TrohyDiceGained = 0;
            Stat_TrophyDceLost = 0;


            Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = 0;
            Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = 0;
            Stat_AllTime_MultiplayerGamesWon = 0;
            Stat_AllTime_MultiplayerGamesLost = 0;
            Stat_AllTime_MultiplayerGamesPlayed = 0;
            Stat_AllTime_SinglePlayerGamesPlayed = 0;
            Stat_AllTime_SinglePlayerGamesLost = 0;
            Stat_AllTime_SinglePlayerGamesWon = 0; 
            Stat_HighestAttackValue = 0; 
            Stat_UniqueDaysLoggedIn = 0; 
            StatNumberOfMonstersSetFree_Released = 0; 
            Stat_AllTimeDiceBuilt = 0; 
            Stat_AllTimeSoftCurrencyCollected = 0; 
            Stat_AllTimeSoftCurrencySpent = 0; 
            Stat_AllTimeSoftCurrencypurchased = 0; 
            Stat_NumberOfTimesEnhanced = 0; 
            Stat_NumberOfTimesSameMonsterEnhanced = 0; 
            Stat_HighestLevelMonsterTrainedTo = 0; 
            Stat_NumSmashDice = 0; 
            Stat_UncutDicePurchasedWithIAP = 0;
            Stat_UncutDiceAllTimeSpent = 0;
            Stat_SoftCurrencyPurchased = 0;
            stat_total_spent_in_usd = 0f;
            ConsecutivePVPWins = 0;
            LastUniqueDay = new DateTime(2001, 6, 6);
            HasUsedCloudSave = false;
            Progress_PVP_Tree_Ladder0 = 0;
            Progress_PVP_Tree_Ladder1 = 0;
            Progress_PVP_Tree_Ladder2 = 0;
            Progress_PVP_Tree_Ladder3 = 0;
            LeaderboardShiftProgress = 0;
            Player_LocalPVPProgressCounterHasNewItemToAdd = false;
            PlayerHasPurchasedFirstTimeBuyerPack = 0;

            // Both building arrays have 64 entries and share one loop, so they must stay the same
            // length.
            BuildingsBuilt = new bool[64];
            BuildingConstructionLevel = new int[64];
            for (int i = 0; i < BuildingsBuilt.Length; i++)
            {
                BuildingsBuilt[i] = false;
                BuildingConstructionLevel[i] = 0;
            }
            NumberOfBuildingPiecesStored = 0;

            // This runs after the earlier -1 fill, so each of the 1024 entries ends at 0.
            for(int i = 0; i < MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; i ++)
            {
                MonsterCatcher_MonstersHuntedSuccessfullySoFar[i] = 0;
            }
            #endregion Ints
        }

        /// <summary>
        /// Passes each listed static counter by reference to VallidateValue, so whatever that
        /// method writes lands in the field itself.
        /// </summary>
        internal static void VallidateStaticVariables()
        {
            VallidateValue(ref UncutDiceCount);
            VallidateValue(ref RiskyTowerMonsterCatcherLevel);
            VallidateValue(ref RiskyTowerRewardCurrency);
            VallidateValue(ref LevelsPlayed);
            VallidateValue(ref MonstersSeen);
            VallidateValue(ref MonstersCaught_AllTimeCount);
            VallidateValue(ref UniqueMonstersCaught);
            VallidateValue(ref PlayerTutorialsComplete);
            VallidateValue(ref ShopItems_PhoenixUpItemsStored);
            VallidateValue(ref ShopItems_MonsterCatcher_UpgradeLevelLevel);
            VallidateValue(ref ShopItems_CurrentXPMultiplierItemLevel);
            VallidateValue(ref TrophyDiceCount);
            VallidateValue(ref Stat_TrohyDiceGained);
            VallidateValue(ref Stat_TrophyDceLost);
            VallidateValue(ref Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers);
            VallidateValue(ref Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesWon);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesLost);
            VallidateValue(ref Stat_AllTime_MultiplayerGamesPlayed);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesPlayed);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesLost);
            VallidateValue(ref Stat_AllTime_SinglePlayerGamesWon);
            VallidateValue(ref Stat_HighestAttackValue);
            VallidateValue(ref Stat_UniqueDaysLoggedIn);
            VallidateValue(ref StatNumberOfMonstersSetFree_Released);
            VallidateValue(ref Stat_AllTimeDiceBuilt);
            VallidateValue(ref Stat_AllTimeSoftCurrencyCollected);
            VallidateValue(ref Stat_AllTimeSoftCurrencySpent);
            VallidateValue(ref Stat_AllTimeSoftCurrencypurchased);
            VallidateValue(ref Stat_NumberOfTimesEnhanced);
            VallidateValue(ref Stat_NumberOfTimesSameMonsterEnhanced);
            VallidateValue(ref Stat_HighestLevelMonsterTrainedTo);
            VallidateValue(ref Stat_NumSmashDice);
            VallidateValue(ref Stat_UncutDicePurchasedWithIAP);
            VallidateValue(ref Stat_UncutDiceAllTimeSpent);
            VallidateValue(ref Stat_SoftCurrencyPurchased);
            VallidateValue(ref ConsecutivePVPWins);
        }

        private static void VallidateValue(ref int value)
        {
        }

        internal static void SetPushNotification_PVP()
        {
            
        }
        internal static void SetPushNotification_SinglePlayer()
        {
            
        }
        #endregion Validation

        #region Functions

        /// <summary>
        /// Does its work only when UncutDice.AttemptToUseUncutDice accepts the dice count. It then
        /// updates the smash statistic, passes the shards to DiceShardInventory, saves this player
        /// when auto-save is on, and records metrics against localplayer.
        /// </summary>
        public void AddItemsFromSmashAndSaveGame(DiceRecipe_InventoryCount ShardsWon, int NumberOfDiceToSmash, Player localplayer)
        {
            if (UncutDice.AttemptToUseUncutDice(NumberOfDiceToSmash))
            {
                // Only counts from 1 to 10 go into the statistic; for example, 3 adds 3, while 0
                // or 11 is just logged and the shard, save and metrics steps still run.
                if(NumberOfDiceToSmash < 11 && NumberOfDiceToSmash > 0)
                {
                    Stat_NumSmashDice += NumberOfDiceToSmash;
                }
                else
                {
                    Console.WriteLine("DiceSmahedWasWeird " + NumberOfDiceToSmash);
                }
                this.DiceShardInventory.SubtractRecipe(ShardsWon, true);
                if (Game1.g_autoSave)
                {
                    SaveLoad.SaveScores(this, 0);
                }
                PrilaTro.Metrics.SmashDice.SetSmashDice(NumberOfDiceToSmash, ShardsWon, localplayer);
                PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.spend_dice_smash, LootType.UncutDice, NumberOfDiceToSmash, localplayer);
            }
        }

        /// <summary>
        /// Rebuilds both totals from scratch, and a caught monster counts in both. Example: [-2,
        /// -1, 0, 3] gives 3 seen and 2 caught.
        /// </summary>
        internal static void SetUpMonstersSeenCount(int[] This_MonstersSeenOrCaptured)
        {
            MonstersSeen = 0;
            UniqueMonstersCaught = 0;
            for (int i = 0; i < This_MonstersSeenOrCaptured.Length; i++)
            {
                if (This_MonstersSeenOrCaptured[i] >= -1)
                {
                    MonstersSeen++;
                }
                if (This_MonstersSeenOrCaptured[i] >= 0)
                {
                    UniqueMonstersCaught++;
                }
            }
        }

        /// <summary>
        /// Replaces the per-area arrays with 32 zeroed entries each and unlocks one level in area
        /// 0.
        /// </summary>
        internal static void SetUpPlayerArray()
        {
            CompletedLevelsPerArea = new byte[32];
            UnlockedLevelsPerArea = new byte[32];
            for (int i = 0; i < CompletedLevelsPerArea.Length; i++)
            {
                CompletedLevelsPerArea[i] = 0;
                UnlockedLevelsPerArea[i] = 0;
            }
            UnlockedLevelsPerArea[0] = 1;
        }

        /// <summary>
        /// Positive amounts add to the collected statistic and negative ones to the spent statistic
        /// as a positive value. Zero leaves both statistics alone but still restarts the colour
        /// effect and the transfer timer. The metrics total takes the signed amount either way.
        /// </summary>
        public void AddOrRemoveCoins(int NumberOfNewCoinsEarned)
        {
            SetGoldTransition();
            CoinsAddedTimer = 0;
            Coins += NumberOfNewCoinsEarned;
            AttackPowerCalculator.metrics_softcurrencyearned += NumberOfNewCoinsEarned;
            // Example: with 30 coins still pending, adding 50 makes 80 pending and a rate of 80,
            // so the whole remainder drains together.
            CoinsStillBeingAdded += NumberOfNewCoinsEarned;
            CoinsPerSecondTransfered = CoinsStillBeingAdded;
            if(NumberOfNewCoinsEarned > 0)
            {
                Stat_AllTimeSoftCurrencyCollected += NumberOfNewCoinsEarned;
            }
            else if(NumberOfNewCoinsEarned < 0)
            {
                Stat_AllTimeSoftCurrencySpent += (-NumberOfNewCoinsEarned);
            }

        }
        /// <summary>
        /// Restarts the coin colour effect by setting its colour values and then Goldenrod, the
        /// same colour the constructor applies.
        /// </summary>
        private void SetGoldTransition()
        {
            CoinsColour.SetColours(false, 0.2f, 1, 1, 1, 1, 1, 1);
            CoinsColour.SetColoursToXNAColours(true, Microsoft.Xna.Framework.Graphics.Color.Goldenrod);
        }

        #endregion Functions

        /// <summary>
        /// Refreshes input as player index 0, so keyboard and mobile buttons count, then advances
        /// the coin colour and drains any pending coins.
        /// </summary>
        public void UpdatePlayer(float DeltaTime, GamePadState_PreMap gamepadpremap, MobileButtonState_PreMap mobilebuttonstate, Vector2[] MultiTouchTapArray)
        {

            playerinput.SetPlayerInputState(gamepadpremap, 0, MultiTouchTapArray, mobilebuttonstate);
            CoinsColour.UpdateColours(DeltaTime);

            if (CoinsStillBeingAdded != 0)
            {
                CoinsAddedTimer += DeltaTime;
                // Once the colour reaches its target, the effect restarts, so it keeps repeating
                // for as long as coins are pending.
                if (CoinsColour.fRed == CoinsColour.fTargetRed && CoinsColour.fBlue == CoinsColour.fTargetBlue && CoinsColour.fGreen == CoinsColour.fTargetGreen)
                {
                    SetGoldTransition();
                }
                //Subtract transfer speed so long as CoinsStillBeingAdded is not negative
                bool positivecoinremainder = true;
                // The sign is taken before subtracting so that the clamp below stops at zero
                // instead of overshooting to the other side.
                if (CoinsStillBeingAdded < 0)
                {
                    positivecoinremainder = false;
                }
                // The rate has the same sign as the amount it was copied from, so this moves
                // toward zero. Example: 100 pending at rate 100 with DeltaTime 0.5 leaves 50; a
                // second 0.6 step gives -10, which is clamped to 0.
                CoinsStillBeingAdded -= DeltaTime * CoinsPerSecondTransfered;
                if (positivecoinremainder)
                {
                    CoinsStillBeingAdded = Math.Max(CoinsStillBeingAdded, 0);
                }
                else
                {
                    CoinsStillBeingAdded = Math.Min(CoinsStillBeingAdded, 0);
                }

            }
        }

        /// <summary>
        /// Snapshots both stamina timestamps into new one-element arrays; call this before a cloud
        /// download and CheckDateTimeARraysAFterCloudSave after it.
        /// </summary>
        internal static void CopyDateTimeArrausBeforeGettingCLoudSave(Player localplayer)
        {
            OriginalDateTimeOfPVPStaminaBeforeDownload = new DateTime[1];
            OriginalDateTimeOfLocalStaminaBeforeDownload = new DateTime[1];
            OriginalDateTimeOfPVPStaminaBeforeDownload[0] = new DateTime();
            OriginalDateTimeOfPVPStaminaBeforeDownload[0] = localplayer.TimeSinceLastPVPBattle;
            OriginalDateTimeOfLocalStaminaBeforeDownload[0] = new DateTime();
            OriginalDateTimeOfLocalStaminaBeforeDownload[0] = localplayer.TimeLastBattleEnded;
        }
        /// <summary>
        /// Keeps the later of each snapshot and downloaded time. For example, a snapshot at 14:00
        /// and a download at 12:00 restores 14:00, while a download at 15:00 stays.
        /// </summary>
        internal static void CheckDateTimeARraysAFterCloudSave(Player localplayer)
        {
            if (DateTime.Compare(OriginalDateTimeOfPVPStaminaBeforeDownload[0], localplayer.TimeSinceLastPVPBattle) > 0)
            {
                localplayer.TimeSinceLastPVPBattle = OriginalDateTimeOfPVPStaminaBeforeDownload[0];
            }
            if (DateTime.Compare(OriginalDateTimeOfLocalStaminaBeforeDownload[0], localplayer.TimeLastBattleEnded) > 0)
            {
                localplayer.TimeLastBattleEnded = OriginalDateTimeOfLocalStaminaBeforeDownload[0];
            }
        }
    }

    [Serializable]
    public class PlayerInputMap
    {
        /// <summary>
        /// Per-frame action flags; SetPlayerInputState clears the one-shot flags on each call, so a
        /// flag is true for only the frame it was triggered.
        /// </summary>
        public bool StopDice1Tapped = false;
        public bool StopDice2Tapped = false;
        public bool StopDice3Tapped = false;
        public bool StopDice4Tapped = false;
        public bool StopAllDiceButtonTaped = false;

        public bool BackButtonHeld = false;
        public bool BackbuttonPressed = false;
        public bool BackButtonReleased = false;

        public bool DoReRoll = false;
        public bool ConfirmAttack = false;
        public bool LockSelectedDice = false;
        public bool LeftNavTapped = false;
        public bool RightNavTapped = false;

        public PlayerInputMap()
        {

        }


        /// <summary>
        /// Keyboard and mobile back buttons only count for PlayerIndex 0, while the gamepad state
        /// counts for any index.
        /// </summary>
        public void SetPlayerInputState(GamePadState_PreMap gamepadstateforthisplayer, int PlayerIndex, Vector2[] MultiTouchTapArray, MobileButtonState_PreMap mobilebuttons)
        {

            StopDice1Tapped = false;
            StopDice2Tapped = false;
            StopDice3Tapped = false;
            StopDice4Tapped = false;
            StopAllDiceButtonTaped = false;
            LockSelectedDice = false;
            DoReRoll = false;
            LeftNavTapped = false;
            RightNavTapped = false;
            ConfirmAttack = false;

            BackbuttonPressed = gamepadstateforthisplayer.BackButtonIsTapped || (PC_KeyState.BackSpace_Pressed && PlayerIndex == 0) || (mobilebuttons.MobileBackButtonIsTapped && PlayerIndex == 0);
            // Here && binds tighter than ||, so the mobile term is tested with the index check
            // just as in the line above.
            BackButtonHeld = gamepadstateforthisplayer.BackButtonIsHeld || (PC_KeyState.BackSpace_Held && PlayerIndex == 0) || mobilebuttons.MobileBackButtonIsHeld && PlayerIndex == 0;
            BackButtonReleased = gamepadstateforthisplayer.BackButtonIsReleased || (PC_KeyState.BackSpace_Released && PlayerIndex == 0) || mobilebuttons.MobileBackButtonIsReleased && PlayerIndex == 0;

            // Only the first matching input in this order sets a flag. For example, if key 1 and
            // Space are both released in one frame, only StopDice1Tapped is set.
            if (PC_KeyState.Key_1IsReleased == true)
            {
                StopDice1Tapped = true;
            }
            else if (PC_KeyState.Key_2IsReleased == true)
            {
                StopDice2Tapped = true;
            }
            else if (PC_KeyState.Key_3IsReleased == true)
            {
                StopDice3Tapped = true;
            }
            else if (PC_KeyState.Key_4IsReleased == true)
            {
                StopDice4Tapped = true;
            }
            else if (PC_KeyState.Key_5IsReleased == true)
            {
                StopAllDiceButtonTaped = true;
            }
            else if (gamepadstateforthisplayer.A_buttonPressed == true || PC_KeyState.Space_Released == true)
            {
                // The A button or Space sets both the lock and reroll flags together.
                LockSelectedDice = true;
                DoReRoll = true;
            }
            else if (gamepadstateforthisplayer.DPad_L_Pressed == true || PC_KeyState.Left_Released == true)
            {
                LeftNavTapped = true;
            }
            else if (gamepadstateforthisplayer.DPad_R_Pressed == true || PC_KeyState.Right_Released == true)
            {
                RightNavTapped = true;
            }
            else if (gamepadstateforthisplayer.B_buttonPressed == true || PC_KeyState.Enter_Released == true)
            {
                ConfirmAttack = true;
            }
        }
    }

    class PleaseWaitMessage
    {
        internal static bool DrawMessage = false;
        /// <summary>
        /// Draws the wait text only when a screen fade is active, the next state is
        /// HuntingGroundsSetUp and DrawMessage has been set.
        /// </summary>
        internal static void DrawPleaseWait(Game1 Game1Instance, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            if (Game1Instance.screenfade.FadeActive == true)
            {
                if (Game1.nextgamestate == GameState.HuntingGroundsSetUp)
                {
                    if (DrawMessage)
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.PleaseWait, 3.0f, new Vector2(512, 500), Microsoft.Xna.Framework.Graphics.Color.White, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, false, true);
                    }
                }
            }
        }
    }
}
