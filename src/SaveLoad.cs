using System;
using UnityEngine;

namespace PrilaTro
{
    static class SaveLoad
    {
        static readonly object _lock = new object();
        /// <summary>
        /// Holds the save key to the single-save path; neither field is read anywhere in this
        /// class.
        /// </summary>
        private static readonly bool useDoubleSaveMechanism = false;

        public static string GetBoolTostring(bool thisbool)
        {
            string Result = "0";
            if (thisbool)
            {
                Result = "1";
            }

            
            return Result;
        }

        public static bool GetStringtoBool(string MySTring)
        {
            bool Result = false;
            // Anything that is not an integer makes Convert.ToInt32 throw, and only exactly 1
            // means true.
            int il = Convert.ToInt32(MySTring);
            if (il == 1)
            {
                Result = true;
            }

            return Result;
        }



        /// <summary>
        /// Replaces the caller's player through ref and resets the static player state, so no
        /// values from the old save remain.
        /// </summary>
        public static void ResetSaveData(ref Player localplayer)       //raised out, so we can access it from the game, too.
        {
            localplayer = new Player();
            Player.ResetStaticVariablesToDefaults();
            Player.SetUpPlayerArray();
        }

        public static void LoadScores(Player localplayer, int saveIndex = 0, bool fromCloud = false)  //raised out, so we can access it from the game, too.
        {
            PrilaTro.SaveSystem.SaveSelectionHandler.LoadForCorrectDataSystem(localplayer, saveIndex, fromCloud);
        }

        /// <summary>
        /// With bCheckEmpty, nothing is loaded while the signed-in player has no save yet.
        /// </summary>
        public static void LoadScores(Player localplayer, int iSaveSlotIndex, bool bCheckEmpty, bool fromCloud = false)
        {
            if (!bCheckEmpty || string.Empty != PlayerPrefs.GetString("tddw_" + SignInController.mInstance.GetPlayerID(), string.Empty))
            {
                LoadScores(localplayer, iSaveSlotIndex, fromCloud);
            }
        }

        public static void SaveAndroidPhysicalSave(Player localplayer)
        {
        }

        //new save functionality, thanks to code in microsofts XNA layer
        public static void SaveScoresToStaticString(Player localplayer)
        {

            // Writes the version number before the game data, because loading reads the version
            // first. Any exception is logged and dropped, so the caller gets no signal that the
            // save failed.
            try
            {
                BWriter writer = new BWriter(null);

                PrilaTro.SaveSystem.SavedVersionNumber.SaveVersionNumber(writer);
                PrilaTro.SaveSystem.SaveGameUtil.SaveGame(writer, localplayer);
                writer.SaveToStaticString();
            }
            catch (Exception exception)
            {
                DebugLabel.LogKong("exception caught: " + exception.ToString());
                Debug.LogError("exception caught: " + exception.ToString());
            }
        }
        public static void SaveScores(Player localplayer, int iSaveSlotIndex = 0)     //raised out, so we can access it from the game, too.
        {
            DebugLabel.Log("SaveScores was called.");
            try
            {
                // Writing the version first and then the game data is the order the loader
                // expects.
                BWriter writer = new BWriter(null);  //don't even supply a filename yet. We'll pass off the file bytes to the save system here shortly.
                PrilaTro.SaveSystem.SavedVersionNumber.SaveVersionNumber(writer);
                PrilaTro.SaveSystem.SaveGameUtil.SaveGame(writer, localplayer);
                writer.Close();
            }
            catch (Exception exception)
            {
                DebugLabel.LogKong("exception caught: " + exception.ToString());
                Debug.LogError("exception caught: " + exception.ToString());
                
            }
        }

    }
}
