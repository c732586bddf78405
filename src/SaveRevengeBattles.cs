using System;
using UnityEngine;
using PrilaTro.PVP_Mode;

namespace PrilaTro
{
   internal class SaveRevengeBattles  {

        public static float VersionNumberFromSave;

        static String FileName ="RevengeBattles";
		/// <summary>
		/// All revengeBattles are store in PVPBattleRecord
		/// </summary>
		/// <param name="reader"></param>
		internal static void LoadRevengeBattles(BReader reader)
		{
			// The revenge record layout is read by PVPBattleRecord_Manager, mirroring SaveToFile.
			PVPBattleRecord_Manager.LoadFromFile(reader);
		}
		/// <summary>
		/// In order to create normal battle
		/// </summary>
		/// <param name="writer"></param>
		internal static void SaveRevengeSystem(BWriter writer)
		{
			PVPBattleRecord_Manager.SaveToFile(writer);
		}			
    }
}
