using UnityEngine;
using Amazon;
using Amazon.Runtime;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DocumentModel;
using Amazon.DynamoDBv2.Model;
using Ionic.Zlib;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System;
using PrilaTro;
using PrilaTro.PVP_Mode;

namespace PrilaTro.Database
{
    // :::::::::::::::::::::::::::::::::::::::::::::::::::
    // ::::::::::  playersavedata_v2 table :::::::::::::
    // :::::::::::::::::::::::::::::::::::::::::::::::::::
    // We are using the playersavedata_v2 for: (1) saving 4 trophy dice - for hunting ground, (2) fight data, PVP battle data for history of wins and losses
    // and (3) for level status for party inventory.


    public static class PlayerDataClient
    {
        /// <summary>
        /// Used only to encrypt the player id for the playerid key attribute. Every request in this
        /// class encrypts the id with it, so reads and writes must share it to address the same
        /// row.
        /// </summary>
        private const string IDPASSPHASE = "<ID_PASSPHRASE>";
        /// <summary>
        /// Encrypts stored attribute values in the writers and decrypts them in the response logic.
        /// A value written with this passphrase must be read back with the same one.
        /// </summary>
        public const string PASSPHASE = "<DATA_PASSPHRASE>";

        /// <summary>
        /// Table name shared by every request below. Each request addresses the single item for one
        /// player in this table.
        /// </summary>
        public const string PLAYERSAVEDATATABLENAME = "playersavedata_v2";

        /// <summary>
        /// Shared client used by every request. It stays null until SetClient runs, and many
        /// methods reassign its g_callback field just before they send a request.
        /// </summary>
        public static AmazonDynamoDBClient mDynamoDBClient;

        /// <summary>
        /// Must be called before any request method. With a null client the request throws inside
        /// the try block and the method reports failure. In the read methods that catch only Amazon
        /// exceptions, the exception reaches the caller instead.
        /// </summary>
        public static void SetClient( AmazonDynamoDBClient client ) { mDynamoDBClient = client; }


        /// <summary>
        /// Requests the levelstatus attribute of the player's row with a strongly consistent read,
        /// so a status written just before is visible. After sending the request the method returns
        /// string.Empty to SaveLevelStatusToTable.
        /// </summary>
        static string _GetLevelStatusFromTable( string playerid )
        {
            Console.WriteLine("Doing level status check...");
            // AttributesToGet limits the returned item to levelstatus, so no other attribute of
            // the row comes back.
            GetItemRequest request = new GetItemRequest
            {
                TableName = PLAYERSAVEDATATABLENAME,
                Key = new Dictionary<string, AttributeValue>()
                {
                    {"playerid", new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    
                },
                AttributesToGet = new List<string>()
                {
                    "levelstatus"
                },
                ConsistentRead = true,
                ReturnConsumedCapacity = "TOTAL"
            };

            // The handler is assigned on the shared client immediately before GetItem, because
            // other methods in this class overwrite g_callback with their own handlers.
            mDynamoDBClient.g_callback = PVP_ResponseCallbacks._GetLevelStatusFromTable_GetItemCallback;
            GetItemResponse response = mDynamoDBClient.GetItem(request);

            return string.Empty;
        }

        /// <summary>
        /// Stores the player's current level status and level-to-hero index, after first removing
        /// hero party entries for levels that no longer appear. Returns 0 when the request is sent
        /// without an exception and 1 when one is caught; Amazon failures also set
        /// HeroPartyClient.mErrorCode. A null heroes array throws inside
        /// GenerateLevelStatusFromHeroes, is caught by the general handler and returns 1.
        /// </summary>
        public static int SaveLevelStatusToTable(string playerid, Hero[] heroes )
        {
            try {
                string playerlevelstatus = _GetLevelStatusFromTable(playerid);
                // Distinct levels of the current heroes joined by underscores; for example, levels
                // 3, 5, 3 give "3_5". The same string is written to levelstatus below.
                string servertoresettterestatus = GenerateLevelStatusFromHeroes( heroes );
                Console.WriteLine("Test against: " + playerlevelstatus + " from table.");
                // :::: delete heroes from table that does not exist anymore
                if (playerlevelstatus != string.Empty)
                {
                    // Both statuses are split into level strings so they can be compared as text.
                    // For example, stored "3_5_7" and new "3_7" give [3,5,7] and [3,7].
                    List<string> playerlevelstatusarray = playerlevelstatus.Split(('_')).ToList();
                    List<string> serverlevelstatusarray = servertoresettterestatus.Split(('_')).ToList();
                    foreach (string lvlstat in playerlevelstatusarray)
                    {
                        // Continuing that example, only "5" is missing from the new list, so
                        // DeleteFromHeroPartyTable is called once with playerid and "5". A level
                        // present in both lists is kept.
                        if (serverlevelstatusarray.Contains(lvlstat) == false)
                        {
                            // not here, delete
                            HeroPartyClient.DeleteFromHeroPartyTable( playerid, lvlstat );
                        }
                    }
                }
                // :::: end 



                string index_array = string.Empty;
                // Builds one "level,templateIndex_" pair per hero in array order, keeping
                // duplicates and a trailing underscore. Heroes at levels 3 and 5 with template
                // indices 0 and 2 give "3,0_5,2_", which
                // GetLevelToHeroIndexListFromTable_ResponseLogic parses back.
                foreach ( Hero hero in heroes )
                {
                    index_array += hero.GameBattleData.CurrentXPLevel + "," + hero.TemplateCharacterArrayIndexID + "_";
                }
                // UpdateItem with PUT actions creates the row if it is missing and overwrites only
                // these three attributes. Dice, battle records and the row's other attributes are
                // left as they are.
                UpdateItemRequest request = new UpdateItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>()
                    {
                        {"playerid", new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                        
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>()
                    {
                        {"levelstatus", new AttributeValueUpdate
                            {
                                Action = "PUT",
                                Value = new AttributeValue().WithS(servertoresettterestatus)
                            } 
                        },
                        {"leveltoheroindex", new AttributeValueUpdate
                            {
                                Action = "PUT",
                                Value = new AttributeValue().WithS(index_array)
                            } 
                        },
                        {"version", new AttributeValueUpdate
                            {
                                Action = "PUT",
                                Value = new AttributeValue().WithN(Game1.MultiPlayerVersionNumber.ToString())
                            } 
                        },
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                // Sets this update's handler on the shared client just before sending, for the
                // same reason as in _GetLevelStatusFromTable.
                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.SaveLevelStatusToTable_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);
                
            }
            catch (AmazonDynamoDBException e) {
                // AmazonDynamoDBException derives from AmazonServiceException, so it must be
                // caught first. Both handlers record the service error code in
                // HeroPartyClient.mErrorCode for callers to inspect.
                Console.WriteLine( "DynamoDB Message(SaveLevelStatusToTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine( "Service Exception(SaveLevelStatusToTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e) {
                // Non-Amazon exceptions, such as those from a null client or null heroes, are only
                // logged and leave HeroPartyClient.mErrorCode unchanged.
                Console.WriteLine("General Exception(SaveLevelStatusToTable): " + e.Message);
                return 1;
            }

            // 0 means the request was issued without an exception, not that the returned item was
            // checked.
            return 0;
        }

        /// <summary>
        /// Turns the leveltoheroindex string from a GetItemResponse into entries mapping template
        /// index to level, adding them to the dictionary the caller passes. A missing result, item
        /// or attribute is logged and leaves the dictionary unchanged.
        /// </summary>
        public static void GetLevelToHeroIndexListFromTable_ResponseLogic( GetItemResponse response, ref Dictionary<int, int> heroLevelList )
        {
            if (response.GetItemResult == null)
            {
                Debug.Log("GetLevelToHeroIndexListFromTable_ResponseLogic: null response.GetItemResult");
                return;
            }

            if (response.GetItemResult.Item == null )
            {
                Debug.Log("GetLevelToHeroIndexListFromTable_ResponseLogic: null response.GetItemResult.Item");
                return;
            }

            if ( response.GetItemResult.Item.ContainsKey("leveltoheroindex") == false )
            {
                Debug.Log("GetLevelToHeroIndexListFromTable_ResponseLogic: missing key leveltoheroindex");
                return;
            }


            var leveltoheroindex = response.GetItemResult.Item["leveltoheroindex"].S;
            // "3,0_5,2_" splits into "3,0", "5,2" and a final empty string produced by the
            // trailing underscore.
            string[] levelpairs = leveltoheroindex.Split(("_").ToCharArray());

            foreach( string lvl_pair in levelpairs )
            {
                // The empty piece after the trailing underscore ends the loop. Any pairs after an
                // empty piece, such as one caused by doubled underscores, are also skipped.
                if (lvl_pair == string.Empty )
                    break;

                string[] lvlFirst = lvl_pair.Split((",").ToCharArray() );
                // The key is the template index and the value is the level, so "3,0" adds 0 -> 3.
                // Dictionary.Add throws if the key already exists, for example when two heroes
                // share a template index or the caller's dictionary already holds it. A piece
                // without a comma throws IndexOutOfRangeException. This method catches neither.
                heroLevelList.Add(Convert.ToInt32(lvlFirst[1]), Convert.ToInt32(lvlFirst[0]));
            }
        }

        /// <summary>
        /// Sends a strongly consistent read of the leveltoheroindex attribute alone. The dictionary
        /// is filled by GetLevelToHeroIndexListFromTable_ResponseLogic from a GetItemResponse.
        /// Returns 1 after logging any caught exception and 0 otherwise.
        /// </summary>
        public static int GetLevelToHeroIndexListFromTable(string playerid, ref Dictionary<int,int> heroLevelList )
        {
            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>()
                    {
                        {"playerid", new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                        
                    },
                    AttributesToGet = new List<string>()
                    {
                        "leveltoheroindex"
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                    GetItemResponse response = mDynamoDBClient.GetItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine( "DynamoDB Message(GetLevelToHeroIndexListFromTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine( "Service Exception(GetLevelToHeroIndexListFromTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e) {
                Console.WriteLine("General Exception(GetLevelToHeroIndexListFromTable): " + e.Message);
                return 1;
            }

            return 0;
        }


        /// <summary>
        /// Copies the battlerecords binary set and the version number from a GetItemResponse into
        /// the caller's references. Each output keeps its previous value when its attribute is
        /// absent, and every path that completes returns 0.
        /// </summary>
        public static int GetBattleEntryFromTable_GetItemResponseLogic( GetItemResponse response, ref List<MemoryStream> streamList, ref string version )
        {
            // Consumed capacity is present only because the requests set ReturnConsumedCapacity to
            // TOTAL, and it is logged here for diagnosis.
            if ( response.GetItemResult != null && response.GetItemResult.ConsumedCapacity != null)
                Console.WriteLine("\nConsumed capacity from playersavedata (GetBattleEntryFromTable): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");


            // A missing or empty item counts as success, with both outputs left as they were.
            if ( response.GetItemResult.Item == null || response.GetItemResult.Item.Count == 0 ) // could happen is battle record list is empty.
                return 0;

            if ( response.GetItemResult.Item.ContainsKey("battlerecords") )
            {
                // streamList is replaced by the item's BS list, one MemoryStream per stored battle
                // record. DynamoDB sets have no guaranteed element order.
                streamList = response.GetItemResult.Item["battlerecords"].BS;
            }
            if (response.GetItemResult.Item.ContainsKey("version"))
            {
                // version holds the number in its text form, for example "3", because DynamoDB
                // transmits N values as strings.
                version = response.GetItemResult.Item["version"].N;
            }

            return 0;
        }
        /// <summary>
        /// Requests only battlerecords and version with a strongly consistent read. The ref outputs
        /// are filled by GetBattleEntryFromTable_GetItemResponseLogic. Returns 1 after logging any
        /// caught exception and 0 otherwise.
        /// </summary>
        public static int GetBattleEntryFromTable( string playerid, ref List<MemoryStream> streamList, ref string version )
        {
            try {
                GetItemRequest request = new GetItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { "battlerecords" },
                        { "version"}
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL" // This to work requires AWSConfigs.LoggingConfig.LogMetrics = true; <== turned on
                };

                    GetItemResponse response = mDynamoDBClient.GetItem(request);

            }
            catch (AmazonDynamoDBException e) {

                Console.WriteLine( "DynamoDB Message(GetBattleEntryFromTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {

                Console.WriteLine( "Service Exception(GetBattleEntryFromTable): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e) {

                Console.WriteLine("General Exception(GetBattleEntryFromTable): " + e.Message);
                return 1;
            }

            return 0;
        }

        // *** Trophy Dice ***
        public static int WriteTrophyDiceToServer(string playerid, int trophyDice)
        {
            // Public trophy dice go to the trophydice attribute.
            return _WriteTrophyDiceToServer(playerid, trophyDice, false);
        }

        public static int WritePrivateTrophyDiceToServer(string playerid, int trophyDice)
        {
            // Private trophy dice go to the privatetrophydice attribute of the same row.
            return _WriteTrophyDiceToServer(playerid, trophyDice, true);
        }

        /// <summary>
        /// Overwrites one dice attribute with the count as decimal text encrypted with PASSPHASE;
        /// 4, for example, is stored as the cipher text of "4". This writer does not assign
        /// g_callback, so the client keeps whichever handler was set last.
        /// </summary>
        static int _WriteTrophyDiceToServer(string playerid, int trophyDice, bool privateBool)
        {
            string dicename = "trophydice";
            if (privateBool)
                dicename = "privatetrophydice";

            try {
                
                // PUT replaces the previous count outright and does not increment it, so callers
                // must pass the final total.
                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { dicename, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(trophyDice.ToString(), PASSPHASE) )
                            }
                        }
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                UpdateItemResponse response = mDynamoDBClient.UpdateItem( request );
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine( "DynamoDB Message(WriteTrophyDiceToServer): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine( "Service Exception(WriteTrophyDiceToServer): " + e.Message );
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteTrophyDiceToServer): " + e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Reads the public trophydice attribute. The count itself is set by
        /// _ReadTrophyDiceFromServer_ResponseLogic.
        /// </summary>
        public static int ReadTrophyDiceFromServer(string playerid, ref int trophydicecount)
        {
            return _ReadTrophyDiceFromServer(playerid, ref trophydicecount, false);
        }

        /// <summary>
        /// Same as ReadTrophyDiceFromServer, but for the privatetrophydice attribute.
        /// </summary>
        public static int ReadPrivateTrophyDiceFromServer(string playerid, ref int trophydicecount)
        {
            return _ReadTrophyDiceFromServer(playerid, ref trophydicecount, true);
        }

        /// <summary>
        /// Decrypts a trophy dice count from a GetItemResponse into trophydicecount, preferring
        /// trophydice when both attributes are present. Each read method requests only one of the
        /// two, so normally just one appears. If neither is present the count keeps its previous
        /// value. Decrypted text that is not an integer makes Convert.ToInt32 throw, and this
        /// method does not catch it.
        /// </summary>
        public static void _ReadTrophyDiceFromServer_ResponseLogic(ref GetItemResponse response, ref int trophydicecount) 
        {
            if (response.GetItemResult.Item != null && response.GetItemResult.Item.ContainsKey("trophydice")) {
                trophydicecount = Convert.ToInt32(AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["trophydice"].S, PASSPHASE));
            }
            else if (response.GetItemResult.Item != null && response.GetItemResult.Item.ContainsKey("privatetrophydice")) {
                trophydicecount = Convert.ToInt32(AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["privatetrophydice"].S, PASSPHASE));
            }
            // The waiting flag is cleared and the over-steal check runs whether or not a count was
            // found, so a missing attribute still ends the wait.
            HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
            PVP_GameManager.CheckTrophyDiceForOverSteal();

            if (response.GetItemResult != null && response.GetItemResult.ConsumedCapacity != null )
                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTrophyDiceFromServer): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
        }

        /// <summary>
        /// Shared body of the two public trophy readers. It picks the attribute name, zeroes the
        /// count, and sends a strongly consistent read of that one attribute.
        /// </summary>
        static int _ReadTrophyDiceFromServer(string playerid, ref int trophydicecount, bool privatebool)
        {
            string dicename = "trophydice";
            if (privatebool)
                dicename = "privatetrophydice";
            
            // The caller's count is set to 0 before any request, so it reads 0 when this method
            // returns 1.
            trophydicecount = 0;

            // Only Amazon exceptions are caught here. Any other exception, such as one from a null
            // client, propagates to the caller.
            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { dicename }
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);


            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(ReadTrophyDiceFromServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {

                Console.WriteLine("Service Exception(ReadTrophyDiceFromServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }

            return 0;
        }

        // ********* PVP Battle Records - Fight Data ***********
        public static int WriteBattleEntryToTable(string playerid, MemoryStream stream) {
            // Adds one serialized battle record to the player's battlerecords binary set and
            // stamps the row with the current multiplayer version. Returns 0 when no exception is
            // caught and 1 otherwise.
            try {

                // ADD on a binary set inserts the stream as a new element and creates the set if
                // it is absent. Because it is a set, a record byte-for-byte equal to one already
                // stored is not added twice. version is overwritten with PUT.
                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { "battlerecords", new AttributeValueUpdate {
                            Action = "ADD",
                            Value = new AttributeValue().WithBS(stream)
                            } },
                        { "version", new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithN(Game1.MultiPlayerVersionNumber.ToString())
                            } },
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.WriteBattleEntryToTable_UpdateItemCallback;
                Debug.Log("WriteBattleEntryToTable playerid: "  + playerid);
                if ( playerid == SignInController.mInstance.GetPlayerID() )
                {
                    Debug.Log("WriteBattleEntryToTable GGNORE");
                }
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(WriteBattleEntryToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(WriteBattleEntryToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteBattleEntryToTable): " + e.Message);
                return 1;
            }


            return 0;
        }


        /// <summary>
        /// Converts a simple date string into DateTime structure. Format: yymmddhhmm, e.g. 1406291400 <== 2014/06/29 2pm
        /// </summary>
        /// <param name="dateString"></param>
        public static DateTime ConvertStringToDateTime(string dateString)
        {
            // Empty strings, strings starting with '-', and any length other than ten return
            // default DateTime (year 1, month 1, day 1, midnight). A null string passes the first
            // test and then throws on dateString[0].
            if (dateString == string.Empty || dateString[0] == '-' || dateString.Count() != 10) {
                Console.WriteLine("Time convert problem:: " + dateString);
                return new DateTime();
            }

            //  "Simple Format" used for serializing stream, the Format is yymmddhhmm
            int year = 0, month = 0, day = 0, hour = 0, min = 0;

            // Two-digit years map into 2000-2099, so "99" becomes 2099.
            year = 2000 + int.Parse(dateString.Substring(0, 2));
            month = int.Parse(dateString.Substring(2, 2));
            day = int.Parse(dateString.Substring(4, 2));
            hour = int.Parse(dateString.Substring(6, 2));
            min = int.Parse(dateString.Substring(8, 2));

            DebugLabel.Log("converting time:" + dateString);
            // Non-digit text makes int.Parse throw FormatException, and out-of-range parts such as
            // month 13 or hour 24 make the DateTime constructor throw ArgumentOutOfRangeException;
            // neither is caught here. Seconds are always 0.
            return new DateTime(year, month, day, hour, min, 0);


        }

        /// <summary>
        /// Formats a DateTime as ten digits yymmddhhmm, the inverse of ConvertStringToDateTime for
        /// years 2000-2099. Seconds are dropped and hours use the 24-hour value.
        /// </summary>
        public static string DateTimeToString(DateTime dateTime)
        {
            string year = string.Empty;
            string month = string.Empty;
            string day = string.Empty;
            string hour = string.Empty;
            string min = string.Empty;

            year = dateTime.Year.ToString();
            month = dateTime.Month.ToString();
            day = dateTime.Day.ToString();
            hour = dateTime.Hour.ToString();
            min = dateTime.Minute.ToString();

            // A four-digit year keeps its last two digits (2014 -> "14"), a one-digit year gets a
            // leading zero (year 1 of default DateTime -> "01"), and a two-digit year is kept as
            // is.
            year = (year.Count() == 2) ? year : (year.Count() == 1) ? ("0" + year) : year.Substring(2);
            // Each remaining part is zero-padded to two digits; for example, month 6 becomes "06"
            // and minute 5 becomes "05".
            month = month.Count() == 1 ? ("0" + month) : month;
            day = day.Count() == 1 ? ("0" + day) : day;
            hour = hour.Count() == 1 ? ("0" + hour) : hour;
            min = min.Count() == 1 ? ("0" + min) : min;


            // The parts are joined without separators; for example, year 2014, month 6, day 29,
            // hour 14, minute 5 give "1406291405".
            string output = year + "" + month + "" + day + "" + hour + "" + min;

            return output;
        }

        // Server reads the 3 dice numbers + dice time stamp and assigns it to this struct.
        // The local local client depending on its own time, registers that dice.
        // depending on the dice type, the dice number in each server struct will be empty.
        public struct MultiPlayerDiceStruct {
            public int FrozenDice; //From Battle, gets recharged
            public int TrophyDice; // From ffa PVP, trophey like in the monster hunters
            public int PrivateDice; // Dice that you win from one-on-one, or team battle (designated for team battle)
            public string UID;
            /// <summary>
            /// timeStamp and timeStampString are private and changed after construction only
            /// through the two properties below. Setting either property rewrites the other with
            /// the converted form.
            /// </summary>
            DateTime timeStamp;
            string timeStampString;

            /// <summary>
            /// Both timestamp fields start empty, as default DateTime and "". The dice counts and
            /// UID take the given arguments, which default to 0 and "".
            /// </summary>
            public MultiPlayerDiceStruct( int inFDice = 0, int inTDice = 0, int inPDice = 0, string inUID = "" ) {
                FrozenDice = inFDice;
                this.TrophyDice = inTDice;
                PrivateDice = inPDice;
                this.timeStamp = new DateTime();
                this.timeStampString = "";
                UID = inUID;
            }

            /// <summary>
            /// Setting the DateTime also rewrites the ten-digit string through DateTimeToString, so
            /// writing the struct stores matching text.
            /// </summary>
            public DateTime TimeStamp
            {
                get { return timeStamp; }
                set { timeStamp = value;
                timeStampString = PlayerDataClient.DateTimeToString( timeStamp ); }
            }

            /// <summary>
            /// Setting the string reparses it with ConvertStringToDateTime. Text that fails its
            /// checks yields default DateTime, and ten characters with bad digits throw from the
            /// parser.
            /// </summary>
            public string TimeStampString
            {
                get { return timeStampString; }
                set { timeStampString = value;
                timeStamp = PlayerDataClient.ConvertStringToDateTime( timeStampString ); }
            }
        }



        /// <summary>
        /// Builds a MultiPlayerDiceStruct for the given player from a GetItemResponse, decrypting
        /// each of the four attributes that is present; absent ones keep their defaults. It then
        /// clears the hunting-ground wait, runs the over-steal check, passes the result to the
        /// optional callback, and finally clears either the player or the opponent waiting flag.
        /// </summary>
        public static void ReadMultiplayerDataDice_ResponseLogic( GetItemResponse response, ref MultiPlayerDiceStruct mdsOut, string playerid, PVP_NetworkEvents.GotDataDice _func = null )
        {
            // The output is replaced, not merged, so values the caller held before do not survive.
            mdsOut = new MultiPlayerDiceStruct();

            // A null result or item leaves only UID set on the new struct.
            if (response.GetItemResult != null && response.GetItemResult.Item != null) 
            {
                if (response.GetItemResult.Item.ContainsKey("frozendice")) {
                    mdsOut.FrozenDice = Convert.ToInt32( AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["frozendice"].S, PASSPHASE) );
                }

                if (response.GetItemResult.Item.ContainsKey("trophydice")) {
                    mdsOut.TrophyDice = Convert.ToInt32( AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["trophydice"].S, PASSPHASE) );
                }

                if (response.GetItemResult.Item.ContainsKey("privatetrophydice")) {
                    mdsOut.PrivateDice = Convert.ToInt32(AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["privatetrophydice"].S, PASSPHASE) );
                }

                if (response.GetItemResult.Item.ContainsKey("timestamp")) {
                    // The decrypted text goes through the TimeStampString setter, so TimeStamp is
                    // parsed from it at the same time.
                    mdsOut.TimeStampString = AldeZoUtil.StringCipher.Decrypt(response.GetItemResult.Item["timestamp"].S, PASSPHASE);
                }
            }

            // UID comes from the requested id, not from the item, so it is set even when the row
            // is missing.
            mdsOut.UID = playerid;

            HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
            PVP_GameManager.CheckTrophyDiceForOverSteal();
            if ( response.GetItemResult != null && response.GetItemResult.Item != null && response.GetItemResult.ConsumedCapacity != null )
                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTrophyDataStructures): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");

            // _func runs before the waiting flags below are cleared, so code it calls still sees
            // that wait as in progress.
            if (_func != null)
                _func( mdsOut );

            // The signed-in player's id selects the player flag; any other id is treated as the
            // opponent.
            if (playerid == SignInController.mInstance.GetPlayerID()) {
                PVP_NetworkEvents.IsWaitingForPlayerDataDice = false;
            }
            else {
                PVP_NetworkEvents.IsWaitingForOpponenentDataDice = false;
            }
            
        }

        // ********* PVP Dice Records ***********
        // :::::::::::::::::::::::::::
        // :::: Dice Read / Write :::
        // :::::::::::::::::::::::::::
        public static int ReadMultiplayerDataDice( string playerid, ref MultiPlayerDiceStruct mdsOut )
        {
            // Sends one strongly consistent read for all four dice attributes.
            // ReadMultiplayerDataDice_ResponseLogic fills the struct from the response. Returns 1
            // after any caught exception and 0 otherwise.
            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { "frozendice" },
                        { "trophydice" },
                        { "privatetrophydice" },
                        { "timestamp" }
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);

            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(ReadTrophyDataStructures): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(ReadTrophyDataStructures): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(ReadTrophyDiceFromServer): " + e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Overwrites all four dice attributes in one UpdateItem, each as PASSPHASE-encrypted text.
        /// A partly filled struct still replaces every stored value; for example, a struct with
        /// only TrophyDice = 2 writes 0 for both frozen and private dice.
        /// </summary>
        public static int WriteMultiplayerDataDice(string playerid, MultiPlayerDiceStruct mdsOut) 
        {
            string frozendice = "frozendice";
            string trophy = "trophydice";
            string privatedice = "privatetrophydice";
            string timestamp = "timestamp";

            try {

                // The key is built the same way as in every other request, so this update lands on
                // the row the readers query.
                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { frozendice, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(mdsOut.FrozenDice.ToString(), PASSPHASE) ) }
                        },
                        { trophy, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(mdsOut.TrophyDice.ToString(), PASSPHASE) ) }
                        },
                        { privatedice, new AttributeValueUpdate {
                                Action = "PUT",
                                Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(mdsOut.PrivateDice.ToString(), PASSPHASE) ) }
                        },
                        { timestamp, new AttributeValueUpdate{
                                Action = "PUT",
                                Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(mdsOut.TimeStampString, PASSPHASE) ) }
                        },
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.WriteMultiplayerDataDice_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(WriteMultiplayerDataDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(WriteMultiplayerDataDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteMultiplayerDataDice): " + e.Message);
                return 1;
            }

            return 0;
        }


        /// <summary>
        /// Overwrites only frozendice with the encrypted count. Unlike WriteMultiplayerDataDice, it
        /// leaves the trophy and private counts unchanged.
        /// </summary>
        public static int WriteFrozenTrophyDiceToServer(string playerid, int trophyDice)
        {
            string dicename = "frozendice";

            try {

                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { dicename, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(trophyDice.ToString(), PASSPHASE) )
                            }
                        }
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.WriteFrozenTrophyDiceToServer_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(WriteFrozenTrophyDiceToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(WriteFrozenTrophyDiceToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteFrozenTrophyDiceToServer): " + e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Zeroes the count and requests frozendice alone with a strongly consistent read after
        /// assigning its handler. Only Amazon exceptions are caught, so any other exception reaches
        /// the caller.
        /// </summary>
        public static int ReadFrozenTrophyDice(string playerid, ref int trophydicecount)
        {
            string dicename = "frozendice";
            trophydicecount = 0;

            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { dicename }
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.ReadFrozenTrophyDice_GetItemCallback;
                GetItemResponse response = mDynamoDBClient.GetItem(request);

            }
            catch (AmazonDynamoDBException e) {

                Console.WriteLine("DynamoDB Message(ReadFrozenTrophyDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {

                Console.WriteLine("Service Exception(ReadFrozenTrophyDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Stores dateStamp encrypted under the timestamp attribute without checking its format.
        /// ReadMultiplayerDataDice_ResponseLogic later parses it with ConvertStringToDateTime,
        /// where anything other than ten-digit yymmddhhmm text becomes default DateTime or throws.
        /// </summary>
        public static int WriteTimeStampToServer(string playerid, string dateStamp)
        {
            string dicename = "timestamp";

            try {

                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { dicename, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( dateStamp, PASSPHASE) )
                            }
                        }
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.WriteTimeStampToServer_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(WriteTimeStampToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(WriteTimeStampToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteTimeStampToServer): " + e.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Clears timestamp to string.Empty, then sends a strongly consistent read of that one
        /// attribute after assigning its handler. Only Amazon exceptions are caught.
        /// </summary>
        public static int ReadTimeStampDice(string playerid, ref string timestamp)
        {
            string dicename = "timestamp";
            timestamp = string.Empty;

            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { dicename }
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.ReadTimeStampDice_GetItemCallback;
                GetItemResponse response = mDynamoDBClient.GetItem(request);

            }
            catch (AmazonDynamoDBException e) {

                Console.WriteLine("DynamoDB Message(ReadTimeStampDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {

                Console.WriteLine("Service Exception(ReadTimeStampDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }



            return 0;
        }


        // :::::: Current Hero index ::::::
        // *** ***
        public static int WriteCurrentHeroIndex(string playerid, string displayName, int heroIndex)
        {
            // Writes the hero index and display name together in one UpdateItem, both encrypted
            // with PASSPHASE, so the two attributes are always updated in the same request.
            string dicename = "heroindex"; 

            try {

                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { dicename, new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( heroIndex.ToString(), PASSPHASE) )
                            }
                        },
                        { "displayname", new AttributeValueUpdate {
                                Action = "PUT",
                                Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt(displayName, PASSPHASE) )
                            }
                        },
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.WriteCurrentHeroIndex_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem( request );
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(WriteTimeStampToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(WriteTimeStampToServer): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(WriteTimeStampToServer): " + e.Message);
                return 1;
            }

            return 0;
        }


        /// <summary>
        /// Decrypts heroindex into heroIndex when present and otherwise leaves it unchanged. It
        /// then clears the hunting-ground wait and runs the over-steal check, as the trophy readers
        /// do.
        /// </summary>
        public static void ReadCurrentHeroIndex_AfterGetItemResponseLogic( GetItemResponse response, ref int heroIndex )
        {
            if (response.GetItemResult.Item != null && response.GetItemResult.Item.ContainsKey("heroindex") ) {
                heroIndex = Convert.ToInt32(AldeZoUtil.StringCipher.Decrypt( response.GetItemResult.Item["heroindex"].S, PASSPHASE ));
            }
            HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = false;
            PVP_GameManager.CheckTrophyDiceForOverSteal();

            if (response.GetItemResult != null && response.GetItemResult.ConsumedCapacity != null )
                Console.WriteLine("\nConsumed capacity from playersavedata (ReadTimeStampDice): " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
        }

        /// <summary>
        /// Zeroes heroIndex before the request; the response logic above fills it in. Only Amazon
        /// exceptions are caught.
        /// </summary>
        public static int ReadCurrentHeroIndex(string playerid, ref int heroIndex)
        {
            string recordname = "heroindex";

            heroIndex = 0;

            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        { recordname }
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                GetItemResponse response = mDynamoDBClient.GetItem(request);
            }
            catch (AmazonDynamoDBException e) {

                Console.WriteLine("DynamoDB Message(ReadTimeStampDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {

                Console.WriteLine("Service Exception(ReadTimeStampDice): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Issues a DELETE update on battlerecords whose binary-set value is built from a new,
        /// empty MemoryStream. Other attributes of the row are not touched.
        /// </summary>
        public static int ClearBattleEntryFromTable(string playerid)
        {
            try {

                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { "battlerecords", new AttributeValueUpdate {
                            Action = "DELETE",
                            Value = new AttributeValue().WithBS( new MemoryStream() )
                            } }
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.ClearBattleEntryFromTable_UpdateItemCallback;

                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(ClearBattleEntryFromTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(ClearBattleEntryFromTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("General Exception(ClearBattleEntryFromTable): " + e.Message);
                return 1;
            }


            return 0;
        }

        /// <summary>
        /// Returns the distinct XP levels of the heroes in first-seen order, joined by underscores;
        /// for example, levels 4, 2, 4, 9 give "4_2_9". No heroes give an empty string, and a
        /// single hero gives just its level.
        /// </summary>
        public static string GenerateLevelStatusFromHeroes( Hero[] heroes )
        {
            // heroes.Length throws on a null array before either check. The two early returns skip
            // building the list for zero heroes and for one.
            if (heroes.Length == 0)
                return string.Empty;

            if (heroes.Length == 1)
                return heroes[0].GameBattleData.CurrentXPLevel.ToString();

            List<int> levelList = new List<int>();

            for (int i = 0; i < heroes.Length; ++i) {
                // List.Contains keeps only the first occurrence of each level, so the output order
                // follows the heroes array.
                if (levelList.Contains(heroes[i].GameBattleData.CurrentXPLevel) == false) {
                    levelList.Add(heroes[i].GameBattleData.CurrentXPLevel);
                }
            }

            // levelList has at least one entry here because heroes.Length is at least 2, so
            // levelList[0] is valid.
            string endstring = string.Empty;
            endstring += levelList[0];
            for (int i = 1; i < levelList.Count; ++i) {
                endstring += "_" + levelList[i];
            }



            Console.WriteLine("Generated level status: " + endstring);
            return endstring;
        }
        // ::::::: End dice read write ::::::::

        public static int SaveDeviceEndPointToTable(string playerid, string endpt)
        {
            // Stores the device endpoint encrypted with PASSPHASE after assigning its handler; the
            // row's other attributes stay as they were.
            try {

                UpdateItemRequest request = new UpdateItemRequest {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributeUpdates = new Dictionary<string, AttributeValueUpdate>() {
                        { "endpoint", new AttributeValueUpdate {
                            Action = "PUT",
                            Value = new AttributeValue().WithS(AldeZoUtil.StringCipher.Encrypt( endpt, PASSPHASE) )
                            } },
                    },
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.SaveDeviceEndPointToTable_UpdateItemCallback;
                UpdateItemResponse response = mDynamoDBClient.UpdateItem(request);

            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(SaveDeviceEndPointToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(SaveDeviceEndPointToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return 1;
            }
            catch (Exception e) {
                Console.WriteLine("General Exception(SaveDeviceEndPointToTable): " + e.Message);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Requests the endpoint attribute with a strongly consistent read after pointing
        /// g_callback at its handler. Every path returns string.Empty, so
        /// HeroPartyClient.mErrorCode, set by the two Amazon catches, is the only failure signal.
        /// </summary>
        public static string GetDeviceEndPointFromTable(string playerid)
        {
            try {

                GetItemRequest request = new GetItemRequest
                {
                    TableName = PLAYERSAVEDATATABLENAME,
                    Key = new Dictionary<string, AttributeValue>() {
                        { "playerid", new AttributeValue().WithS( AldeZoUtil.StringCipher.Encrypt( playerid, IDPASSPHASE )) }
                    },
                    AttributesToGet = new List<string>() {
                        "endpoint"
                    },
                    ConsistentRead = true,
                    ReturnConsumedCapacity = "TOTAL"
                };

                mDynamoDBClient.g_callback = PVP_ResponseCallbacks.GetDeviceEndPointFromTable_GetItemCallback;
                GetItemResponse response = mDynamoDBClient.GetItem(request);
            }
            catch (AmazonDynamoDBException e) {
                Console.WriteLine("DynamoDB Message(GetDeviceEndPointToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return string.Empty;
            }
            catch (AmazonServiceException e) {
                Console.WriteLine("Service Exception(GetDeviceEndPointToTable): " + e.Message);
                HeroPartyClient.mErrorCode = e.ErrorCode;
                return string.Empty;
            }
            catch (Exception e) {
                Console.WriteLine("General Exception(GetDeviceEndPointToTable): " + e.Message);
                return string.Empty;
            }

            return string.Empty;
        }
    } // end of class
} // End of namespace
