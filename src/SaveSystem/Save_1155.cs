/*
 * Reads an older save layout from the reader in the same section order as Save_1156. It differs
 * only in reading stats through LoadStatsDepricated and in having no final Load1156 section. Every
 * call advances the shared reader, so the order must match the stream exactly; a skipped or extra
 * read shifts all later values. Battle records are read after heroes.
 */
using System;
using PrilaTro.PVP_Mode;
using Ionic.Zlib;
using PrilaTro.ShopInterirors.CinemaUI;
using PrilaTro.Quests;

namespace PrilaTro.SaveSystem
{
    class Save_1155
    {
        public static void LoadVersion1155(Player localplayer, BReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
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
            // Stats are read by LoadStatsDepricated rather than LoadStats, the one difference in
            // this sequence up to the clothing section.
            StaticSaveFunctions.LoadStatsDepricated(reader, localplayer);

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

            // Both stamina disable flags are cleared after every load through this path, whatever
            // they held before.
            Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
    }
}
