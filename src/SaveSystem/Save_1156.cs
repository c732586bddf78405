/*
 * Reads the current save layout: one load call per SaveGameUtil.SaveFunctions entry, in the same
 * order, from one shared BReader. SaveSelectionHandler calls it right after reading the version
 * number. Because the stream is positional, any change to the writer's section order or field
 * count must be mirrored here, or every later read shifts.
 */
using System;
using PrilaTro.PVP_Mode;
using Ionic.Zlib;
using PrilaTro.ShopInterirors.CinemaUI;
using PrilaTro.Quests;

namespace PrilaTro.SaveSystem
{
    class Save_1156
    {
        public static void LoadVersion1156(Player localplayer, BReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
        {
            StaticSaveFunctions.LoadUncutDiceCount(reader, localplayer);
            StaticSaveFunctions.LoadVallidators(reader, localplayer);

            StaticSaveFunctions.LoadDateTime(reader, localplayer);

            StaticSaveFunctions.LoadSignInType(reader, localplayer, calledFromCloudSave);
            StaticSaveFunctions.LoadPlayerID(reader, localplayer, calledFromCloudSave);

            StaticSaveFunctions.LoadMetrics_UIDAndQuestData(reader, localplayer);
            StaticSaveFunctions.LoadDailyDungeonString(reader, localplayer);
            StaticSaveFunctions.LoadDataForMonsterCatcherAndBuldings(reader, localplayer);
            StaticSaveFunctions.LoadMonsterSeenOrCaptured(reader, localplayer);

            StaticSaveFunctions.LoadDiceShardInventory(reader, localplayer);

            // update to new
            StaticSaveFunctions.LoadStats(reader, localplayer);

            // should load scripts together
            StaticSaveFunctions.LoadPlayerTutorialProgres(reader, localplayer);

            // should load scripts together
            StaticSaveFunctions.LoadMonsterHunterPredictions(reader, localplayer);


            StaticSaveFunctions.LoadHeroes(reader, localplayer);
            StaticSaveFunctions.loadLevelProgression(reader, localplayer);
            StaticSaveFunctions.LoadAudioLevel(reader, localplayer);

            StaticSaveFunctions.LoadBattleRecords(reader, localplayer);//they need to be loaded after heroes are.
            // Version Extra bool for 1.15.6.
            StaticSaveFunctions.LoadV116Variables(reader, localplayer);
            StaticSaveFunctions.LoadTownCinema(reader, localplayer);
            StaticSaveFunctions.LoadClothingPurchased(reader, localplayer);
            // Load1156 runs last, mirroring Save1156; its per-monster data has no count of its own
            // and depends on the stored-monster list loaded earlier in this sequence.
            StaticSaveFunctions.Load1156(reader, localplayer);

            // Both stamina disable flags end false after loading.
            Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
    }
}
