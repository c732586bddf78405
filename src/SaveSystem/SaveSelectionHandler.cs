/*
 * Loads saved player state. LoadForCorrectDataSystem reads the version number, then the 1156
 * layout, and wipes all PlayerPrefs if data is left unread or loading throws. UpdateSaveFile
 * stamps the current version and, with autosave on, saves straight away.
 */
using System;
using System.IO;
using UnityEngine;

namespace PrilaTro.SaveSystem
{
	internal class SaveSelectionHandler
	{
		private static readonly object _lock = new object();

		public static void LoadForCorrectDataSystem(Player localplayer, Stream stream, bool calledFromCloudSave = false)
		{
		}

		public static void UpdateSaveFile(Player localplayer)
		{
			// Only a version mismatch triggers the update, and the save runs only when g_autoSave
			// is set.
			if (!SavedVersionNumber.VersionNumberFromSave.Equals(Game1.VersionNumber))
			{
				 //save may be outdated, it would also get skipped on loadgame anyway						
				SavedVersionNumber.VersionNumberFromSave = Game1.VersionNumber;

				if(Game1.g_autoSave)
				{
					SaveLoad.SaveScores(localplayer, 0);
				}
			}
		}

		#region LoadMethods
		public static void LoadAndroidPhysicalBackupFile(Player localplayer, bool fromCloud)//automatically loads first file
		{

		}
		public static void LoadForCorrectDataSystem(Player localplayer, int SaveIndex = 0, bool fromCloud = false)
		{
			DebugLabel.Log("trying to local load...");
			try
			{
				BReader reader = new BReader(new MemoryStream());
                SavedVersionNumber.LoadVersionNumber(reader);

				Save_1156.LoadVersion1156(localplayer, reader, fromCloud, SaveIndex);
				// Leftover queued data means the layout did not consume everything it was given,
				// so every PlayerPrefs key is deleted.
				if (reader.AreAllQueuesEmpty() == false)
				{
					DebugLabel.Log("loading data not accounted for");
					DebugLabel.Log("emergency: deleting all playerprefs");
					PlayerPrefs.DeleteAll ();
				}
				else
				{
					DebugLabel.Log("loaded perfectly!");
				}
				// Queues are cleared on both paths so later reads start empty.
				reader.ClearAllQueues();

				MusicManager.SetVolumeForOptions (Game1.MusicVolume);
			}
			catch(Exception)
			{
				DebugLabel.Log("emergency exception: deleting all playerprefs");
				PlayerPrefs.DeleteAll ();
			}
		}		

		#endregion		
	}	
}
