/*
 * Holds PVP battle records, converts them to and from bytes, and keeps a static local list of them
 * with expiry timing. PVPBattleRecord writes its fields in one fixed order and reads them back in
 * that order, either through BinaryWriter/BinaryReader, which MemoryStream transfer also uses, or
 * through the BWriter/BReader pair. PVPBattleRecord_Manager copies records downloaded into
 * PVP_GameManager.battlerecords into localbattlerecords, marks large losses as revenge battles,
 * sums stolen and earned dice for the results screen, and prunes old entries.
 * PVPBattleRecord_WithTime adds the first-seen time, a countdown string and a new flag, and its
 * save writes the time and dice count ahead of the base record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using UnityEngine;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode
{
    /// <summary>
    /// One battle against an opponent as exchanged between players. Both save methods and both read
    /// methods handle the same ten fields in the same order, so a field added to one must be added
    /// to all four at the same position.
    /// </summary>
    class PVPBattleRecord
    {

        public string opponentID;
        public string opponentDisplayName;
        public byte opponentHeroIndex;
        public int trophyDiceStolen;
        public byte heroIndex;
        public bool hasLocalHeroLost;
        /// <summary>
        /// Three bytes each. The readers take exactly three bytes per color and the writers write
        /// the array as it is, so any other length would shift every later field.
        /// </summary>
        public byte[] secondaryColor;
        public byte[] tertiaryColor;
        public byte skin;
        public byte revengeCount;

        /// <summary>
        /// Defaults are empty strings, zero counts and three-byte colors, and a record keeps them
        /// when the version check skips a read.
        /// </summary>
        public PVPBattleRecord()
        {
            opponentID = string.Empty;
            opponentDisplayName = string.Empty;
            opponentHeroIndex = 0;
            trophyDiceStolen = 0;
            heroIndex = 0;
            hasLocalHeroLost = false;
            secondaryColor = new byte[3];
            tertiaryColor = new byte[3];
            skin = 0;
            revengeCount = 0;
        }

        /// <summary>
        /// Writes through the standard BinaryWriter: strings with a length prefix, trophyDiceStolen
        /// as four bytes, the colors as raw bytes and the rest as one byte each.
        /// ReadBattleRecordFromFile_MobileVersion reads them back in this order.
        /// </summary>
        public void SaveBattleRecordToFile_MobileVersion(BinaryWriter writer)
        {

            writer.Write(opponentID);
            writer.Write(opponentDisplayName);
            writer.Write(opponentHeroIndex);
            writer.Write(trophyDiceStolen);
            writer.Write(heroIndex);
            writer.Write(hasLocalHeroLost);
            writer.Write(secondaryColor);
            writer.Write(tertiaryColor);
            writer.Write(skin);
            writer.Write(revengeCount);
        }

        /// <summary>
        /// Uses the same field order as the mobile writer but writes through BWriter, so it pairs
        /// with ReadBattleRecordFromFile. It also logs both names, and logs again when the id
        /// equals the display name.
        /// </summary>
        public void SaveBattleRecordToFile(BWriter writer)
        {
                writer.Write(opponentID);
                writer.Write(opponentDisplayName);
                UnityEngine.Debug.Log("SaveBattleRecordToFile opponentID: " + opponentID);
                UnityEngine.Debug.Log("SaveBattleRecordToFile opponentDisplayName: " + opponentDisplayName);
                if (opponentID == opponentDisplayName)
                {
                    Debug.Log("fuck. name and id is the same.");
                }
                
                writer.Write(opponentHeroIndex);
                writer.Write(trophyDiceStolen);
                writer.Write(heroIndex);
                writer.Write(hasLocalHeroLost);
                writer.Write(secondaryColor);
                writer.Write(tertiaryColor);
                writer.Write(skin);
                writer.Write(revengeCount);
        }

        public void ReadBattleRecordFromFile_MobileVersion(BinaryReader reader, string version)
        {

            // The version string is parsed with the invariant culture, so "1.3" parses the same on
            // devices whose locale uses a comma as the decimal separator.
            float versionNumber = Convert.ToSingle(version, System.Globalization.CultureInfo.InvariantCulture);

            Console.WriteLine("VERSION CHECK: "+ versionNumber);

            // Records from a version more than 0.05 above the local one are not read at all. With
            // a local version of 1.2, "1.3" goes to the update check, nothing is consumed from the
            // reader and the fields keep their defaults, while "1.24" is read.
            if (versionNumber > Game1.MultiPlayerVersionNumber + 0.05f)
            {
                version_number_force_update.CheckVersionNumberFromRemoteData(versionNumber);
            }
            else
            {
                opponentID = reader.ReadString();
                opponentDisplayName = reader.ReadString();
                UnityEngine.Debug.Log("ReadBattleRecordFromFile opponentID: " + opponentID);
                UnityEngine.Debug.Log("ReadBattleRecordFromFile opponentDisplayName: " + opponentDisplayName);

                if (opponentID == opponentDisplayName)
                {
                    Debug.Log("wtf opponentID == opponentDisplayName");
                }


                // Read order and sizes must mirror SaveBattleRecordToFile_MobileVersion exactly.
                opponentHeroIndex = reader.ReadByte();
                trophyDiceStolen = reader.ReadInt32();
                heroIndex = reader.ReadByte();
                hasLocalHeroLost = reader.ReadBoolean();
                secondaryColor = reader.ReadBytes(3);
                tertiaryColor = reader.ReadBytes(3);
                skin = reader.ReadByte();
                revengeCount = reader.ReadByte();
               

            }
        }

        public void ReadBattleRecordFromFile(BReader reader, string version)
        {

            // Applies the same version gate as the mobile reader.
            // PVPBattleRecord_WithTime.LoadFromFile passes the local version here, so on that path
            // the gate does not skip the read.
            float versionNumber = Convert.ToSingle(version, System.Globalization.CultureInfo.InvariantCulture);

            Console.WriteLine("VERSION CHECK: " + versionNumber);

            if (versionNumber > Game1.MultiPlayerVersionNumber + 0.05f)
            {
                version_number_force_update.CheckVersionNumberFromRemoteData(versionNumber);
            }
            else
            {
                opponentID = reader.ReadString();
                opponentDisplayName = reader.ReadString();

                UnityEngine.Debug.Log("ReadBattleRecordFromFile opponentID: " + opponentID);
                UnityEngine.Debug.Log("ReadBattleRecordFromFile opponentDisplayName: " + opponentDisplayName);

                if (opponentID == opponentDisplayName)
                {
                    Debug.Log("wtf opponentID == opponentDisplayName");
                }

                // Mirrors the write order of SaveBattleRecordToFile.
                opponentHeroIndex = reader.ReadByte();
                trophyDiceStolen = reader.ReadInt32();
                heroIndex = reader.ReadByte();
                hasLocalHeroLost = reader.ReadBoolean();
                secondaryColor = reader.ReadBytes(3);
                tertiaryColor = reader.ReadBytes(3);
                skin = reader.ReadByte();
                revengeCount = reader.ReadByte();
            }
        }

        /// <summary>
        /// Flushes so the buffered bytes reach the stream, then rewinds to position 0 so the caller
        /// can read or send it from the start. The writer is never disposed, which leaves the
        /// stream open.
        /// </summary>
        public MemoryStream ToMemoryStream()
        {
            MemoryStream memstream = new MemoryStream();

            BinaryWriter binarywriter = new BinaryWriter(memstream);

            SaveBattleRecordToFile_MobileVersion(binarywriter);

            binarywriter.Flush();

            memstream.Seek(0, SeekOrigin.Begin);

            return memstream;
        }

        /// <summary>
        /// Reads from the stream's current position, so a stream from ToMemoryStream can be passed
        /// in as returned. The version string goes through the same gate as the mobile reader.
        /// </summary>
        public void FromMemoryStream(MemoryStream ms, string version)
        {
            BinaryReader reader = new BinaryReader(ms);
            ReadBattleRecordFromFile_MobileVersion(reader,  version);

        }

    }

    /// <summary>
    /// All state is static and shared: the local record list, the revenge-battle bookkeeping and
    /// the dice totals for each download.
    /// </summary>
    class PVPBattleRecord_Manager
    {
        //The local list. Will get merged with remote list if it finds anything.
        internal static List<PVPBattleRecord_WithTime> localbattlerecords;

        //If this is a revenge battle, then we need to make sure when the recordst updates, we don't update it!
        internal static bool ThisIsARevengeBattle;

        internal static int RevengeCounter;


        internal static int NumberOfTrophyDiceLocalPlayerThinksAreStolen;

        internal static int NumberOfTrophyDiceRemotePlayerActuallyStole;

        /// <summary>
        /// Index into localbattlerecords used by both purge methods. It must hold a valid position
        /// before either method is called, or RemoveAt throws.
        /// </summary>
        internal static int IndexOfRevengeBattleRecord;

        /// <summary>
        /// Reset to zero and filled by AddNewBattleRecordsToList for the results screen.
        /// </summary>
        internal static int TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer;
        internal static int TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles;
        public PVPBattleRecord_Manager()
        {

        }


        /// <summary>
        /// A record counts as a revenge battle when more dice than this were removed, so with 1 a
        /// loss of 2 or more qualifies.
        /// </summary>
        internal static int RevengeBattleThreshold = 1;



        /// <summary>
        /// Always starts from an empty list. SaveLoad.LoadScores runs only when autosave is on and
        /// a non-empty value is stored under "tddw_" plus the signed-in player id.
        /// </summary>
        internal static void LoadlocalbattleRecords(Player localplayer)
        {
            localbattlerecords = new List<PVPBattleRecord_WithTime>();

            if (Game1.g_autoSave && string.Empty != PlayerPrefs.GetString("tddw_" + SignInController.mInstance.GetPlayerID(), string.Empty))
            {
                Debug.Log("LoadlocalbattleRecords: SaveLoad.LoadScores...");
                SaveLoad.LoadScores(localplayer, iSaveSlotIndex: 0, bCheckEmpty: false);
            }
        }

        internal static void SaveLocalBattleRecords(Player localplayer)
        {
            SaveLoad.SaveScores(localplayer, iSaveSlotIndex: 0);
        }

        //called after a battle
        internal static void PurgeUselessBattleRecordsAfterCompletingBattle()
        {
        }

        /// <summary>
        /// Removes the chosen revenge record from memory only, whereas the other purge method also
        /// saves the list.
        /// </summary>
        internal static void PurgeRevengeBattleOpponentAfterStartingBattle(Player localplayer)
        {

            localbattlerecords.RemoveAt(IndexOfRevengeBattleRecord);
        }

        internal static void PurgeRevengeBattleOpponentThatIsNoLongerInDataBase(Player localplayer)
        {

            localbattlerecords.RemoveAt(IndexOfRevengeBattleRecord);
            SaveLocalBattleRecords(localplayer);
        }


        internal static void AddNewBattleRecordsToList()
        {
            // Refreshes the clock once, so every record from this download gets the same
            // first-seen time.
            TimeClockSystem.UptadeCurretTime();


            TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer = 0;
            TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles = 0;

            int remotesum = 0;

            for (int i = 0; i < PVP_GameManager.battlerecords.Count; i++)
            {
                remotesum += PVP_GameManager.battlerecords[i].trophyDiceStolen;
            }


            // Copies each downloaded record into a new timed record marked as new.
            for (int i = 0; i < PVP_GameManager.battlerecords.Count; i++)
            {
                
                //Create a record and set the time to now.
                PVPBattleRecord_WithTime br = new PVPBattleRecord_WithTime();

                br.DateTimeFirstSeen = TimeClockSystem.CurrentDateTime;
                br.IsNew = true;

                br.revengeCount = PVP_GameManager.battlerecords[i].revengeCount;

                br.opponentID = PVP_GameManager.battlerecords[i].opponentID;
                br.opponentDisplayName = PVP_GameManager.battlerecords[i].opponentDisplayName;
                DebugLabel.Log("br.opponentDisplayName: "+ br.opponentDisplayName);

                br.opponentHeroIndex = PVP_GameManager.battlerecords[i].opponentHeroIndex;
                br.trophyDiceStolen = PVP_GameManager.battlerecords[i].trophyDiceStolen;
                br.TrophyDiceRemovedFromLocalPlayer = PVP_GameManager.battlerecords[i].trophyDiceStolen;

                br.TrophyDiceRemovedFromLocalPlayer = PVP_GameManager.battlerecords[i].trophyDiceStolen;
                
                // For example, 3 dice removed is above the threshold of 1, so the record is a
                // revenge battle, while 1 die removed is not.
                if (br.TrophyDiceRemovedFromLocalPlayer > RevengeBattleThreshold)
                {
                    br.IsRevengeBattle = true;
                }
                else
                {
                    br.IsRevengeBattle = false;
                }

                br.heroIndex = PVP_GameManager.battlerecords[i].heroIndex;
                br.hasLocalHeroLost = PVP_GameManager.battlerecords[i].hasLocalHeroLost;
                br.secondaryColor = PVP_GameManager.battlerecords[i].secondaryColor;
                br.tertiaryColor = PVP_GameManager.battlerecords[i].tertiaryColor;
                br.skin = PVP_GameManager.battlerecords[i].skin;

                //Need these stats for the result sceen.
                if (br.TrophyDiceRemovedFromLocalPlayer > 0)
                {
                    TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer += br.TrophyDiceRemovedFromLocalPlayer;
                }
                else
                {
                    TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles -= br.TrophyDiceRemovedFromLocalPlayer;
                }





                //make sure does not contain then push back because it has all the lastes information about number and dice.
                bool HasOpponentID = true;
                // A stored record that matches on display name, opponent hero, dice, hero and
                // expiry string marks this one as present; this method never sets the new record's
                // expiry string. Records inserted earlier in the same loop take part in the check.
                foreach (var brstored in localbattlerecords)
                {
                    if (brstored.opponentDisplayName == br.opponentDisplayName
                         && brstored.opponentHeroIndex == br.opponentHeroIndex
                         && brstored.trophyDiceStolen == br.trophyDiceStolen
                         && brstored.heroIndex == br.heroIndex
                         && brstored.TimeUntilExpiryString == br.TimeUntilExpiryString
                         )
                    {
                        HasOpponentID = false;
                    }
                }

                // Only records with no match are added, and they go to the front, so the list runs
                // newest first and later entries of one download sit ahead of earlier ones.
                if (HasOpponentID)
                {
                    localbattlerecords.Insert(0, br);
                }
            }

        }

        /// <summary>
        /// Reads the count written by SaveToFile, then that many records, replacing the whole list.
        /// A count of zero or less leaves the list empty.
        /// </summary>
        internal static void LoadFromFile(BReader reader)
        {
            int length = reader.ReadInt32();

            localbattlerecords = new List<PVPBattleRecord_WithTime>();


            for (int i = 0; i < length; i++)
            {

                PVPBattleRecord_WithTime br = new PVPBattleRecord_WithTime();
                br.LoadFromFile(reader);

                // IsRevengeBattle is not stored in the file, so it is rebuilt here from the
                // removed-dice count. This step only ever sets the flag and never clears it.
                if (br.TrophyDiceRemovedFromLocalPlayer > RevengeBattleThreshold)
                {
                    br.IsRevengeBattle = true;
                }


                localbattlerecords.Add(br);

            }
        }

        internal static void SaveToFile(BWriter writer)
        {

            // A list that was never loaded is saved with a count of 0, so LoadFromFile still reads
            // a valid header.
            if (localbattlerecords == null)
            {
                writer.Write(0);
            }
            else
            {
                int length = localbattlerecords.Count;
                writer.Write(length);

                for (int i = 0; i < localbattlerecords.Count; i++)
                {
                    localbattlerecords[i].SaveToFile(writer);
                }
            }


        }

        /// <summary>
        /// Clears the new flag on every record, which makes them all subject to pruning in
        /// FlushBattleRecords.
        /// </summary>
        static void ResetAllNoNoLongerNew()
        {
            for (int i = localbattlerecords.Count - 1; i >= 0; i--)
            {
                localbattlerecords[i].IsNew = false;
            }
        }


        /// <summary>
        /// Prunes records that are no longer new. Records with more than one die stolen, or already
        /// flagged, are kept as revenge battles until they expire, and all others are removed.
        /// </summary>
        internal static void FlushBattleRecords_removenonrevenge_andRevengeBattlesPastTheirDate()
        {
            TimeClockSystem.UptadeCurretTime();

            // Walks backwards so RemoveAt does not shift records that have not been visited yet.
            for (int i = localbattlerecords.Count - 1; i >= 0; i--)
            {
                // New records are left untouched, whatever their dice count.
                if (localbattlerecords[i].IsNew == true)
                {
                    continue;
                }
                else
                {
                    if (localbattlerecords[i].trophyDiceStolen > 1 || localbattlerecords[i].IsRevengeBattle)
                    {
                        // For example, with an expiry of 24 hours, a record first seen at 10:00 is
                        // removed by the first flush after 10:00 the next day.
                        localbattlerecords[i].IsRevengeBattle = true;


                        //only delete the revenge battles from the local data base when they expire
                        if (TimeClockSystem.CurrentDateTime > localbattlerecords[i].DateTimeFirstSeen.AddHours(GameBalanceStats.ExpiryTimeForPVPBalle_InHours))
                        {
                            localbattlerecords.RemoveAt(i);
                            continue;
                        }
                    }
                    else
                    {
                        localbattlerecords.RemoveAt(i);
                        continue;
                    }
                }

            }
        }
    }


    /// <summary>
    /// A battle record plus the time it was first seen and the display state the list needs.
    /// SaveToFile and LoadFromFile wrap the base record with that time and the removed-dice count.
    /// </summary>
    class PVPBattleRecord_WithTime : PVPBattleRecord
    {

        public bool IsRevengeBattle;
        public DateTime DateTimeFirstSeen;

        public string TimeUntilExpiryString;

        /// <summary>
        /// Set equal to trophyDiceStolen on download. A positive value means dice were lost, and
        /// the value decides revenge status.
        /// </summary>
        public int TrophyDiceRemovedFromLocalPlayer;

        /// <summary>
        /// True for records from the latest download. It is not saved, so loaded records start as
        /// false.
        /// </summary>
        public bool IsNew;

        int Minutes;
        int Seconds;
        int Hours;

        public PVPBattleRecord_WithTime()
        {

        }
        
        /// <summary>
        /// Builds the countdown only once the clock is past the first-seen time; before that, the
        /// string keeps its previous value.
        /// </summary>
        public void UpdateBattleRecordWithTime()
        {
            if (TimeClockSystem.CurrentDateTime > DateTimeFirstSeen)
            {
                long difflong = TimeClockSystem.CurrentDateTime.Ticks - DateTimeFirstSeen.Ticks;
                TimeSpan diff = new TimeSpan(difflong);

                // Uses the whole elapsed hours from TotalHours, so elapsed days count toward the
                // countdown.
                Hours = GameBalanceStats.ExpiryTimeForPVPBalle_InHours - (int)diff.TotalHours - 1;
                // With an expiry of 24 hours and 2h 15m 30s elapsed: Hours is 24-2-1 = 21, Minutes
                // is 60-15-1 = 44 and Seconds is 60-30 = 30, giving "21h:44m:30".
                Minutes = 60 - diff.Minutes - 1;
                Seconds = 60 - diff.Seconds;

                string localhours = string.Empty + Hours;

                // Values below 10 are padded with a leading zero, and zero shows as "00".
                if (Hours == 0)
                {
                    localhours = "00";
                }
                else
                    if (Hours < 10)
                    {
                        localhours = "0" + Hours;
                    }
                    
                
               

                string localminutes = string.Empty + Minutes;
                if (Minutes == 60)
                {
                    localminutes = "00";
                }
                else
                    if (Minutes < 10)
                {
                    localminutes = "0" + Minutes;
                }

                string localstringsecs = string.Empty + Seconds;
                // When the elapsed time is a whole number of minutes, Seconds is 60 and shows as
                // "00".
                if (Seconds == 60)
                {
                    localstringsecs = "00";
                }
                else
                    if (Seconds < 10)
                    {
                        localstringsecs = "0" + Seconds;
                    }

                TimeUntilExpiryString = localhours + "h:" + localminutes + "m:" + localstringsecs;


                

                // Expired means the whole elapsed hours are past the limit, or equal to it with
                // any minutes or seconds left over; expiry also clears revenge eligibility.
                if ((int)diff.TotalHours > GameBalanceStats.ExpiryTimeForPVPBalle_InHours ||
                    ((int)diff.TotalHours == GameBalanceStats.ExpiryTimeForPVPBalle_InHours && (diff.Minutes > 0 || diff.Seconds > 0)))
                {
                    IsRevengeBattle = false;
                    TimeUntilExpiryString = AllGameText.BattleRecord_Expired;
                }
            }
        }

        public void SaveToFile(BWriter writer)
        {
            // Writes the first-seen time first as the 64-bit DateTime.ToBinary value, then the
            // removed-dice count, then the base fields. LoadFromFile reads them in the same order.
            writer.Write(DateTimeFirstSeen.ToBinary());
            writer.Write(TrophyDiceRemovedFromLocalPlayer);
            
            SaveBattleRecordToFile(writer);
        }

        public void LoadFromFile(BReader reader)
        {
            DateTimeFirstSeen = DateTime.FromBinary(reader.ReadInt64());
            reader.Read(ref  TrophyDiceRemovedFromLocalPlayer);
            
            // Passes the local version, so the base record is read in the current format.
            ReadBattleRecordFromFile(reader, Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
