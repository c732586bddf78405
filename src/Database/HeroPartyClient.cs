/*
 * Stores and fetches player hero parties for player-versus-player matching, in two DynamoDB
 * tables: one keyed by level and player id, and one "X" table keyed only by player id that holds
 * every hero. Writes encrypt identifying fields with StringCipher, and build a range key from a
 * server timestamp, eight random digits and the encrypted id. Several operations take two steps:
 * the public method saves its arguments in static fields on PVP_ResponseCallbacks and sends a web
 * or DynamoDB request, and a callback then runs the matching _BODY or logic method. The opponent
 * search shares static fields across rounds; each query response either ends the search or starts
 * the next query.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Linq;
using System.IO;
using Amazon.Runtime;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using PrilaTro;
using PrilaTro.PVP_Mode;
using AldeZoUtil;
using UnityEngine;

namespace PrilaTro.Database
{
	/// <summary>
	/// Every member is static, so only one upload, lookup or search can use the shared fields and
	/// the client's single callback slot at a time.
	/// </summary>
	public static class HeroPartyClient
	{
		/// <summary>
		/// Passphrase for encrypting player ids, both in stored items and in lookup keys.
		/// </summary>
		public const string IDPASSPHASE = "YOUR_ID_PASSPHRASE";
		/// <summary>
		/// Passphrase for encrypting display names, rations and the hero-to-index map.
		/// </summary>
		public const string PASSPHASE = "YOUR_PASSPHRASE";
		/// <summary>
		/// Table keyed by level and player id, holding one party per level.
		/// </summary>
		public const string HEROPARTYTABLENAME = "web_heroparty_v2";
		/// <summary>
		/// Table keyed only by player id, holding one item per player with all heroes and a
		/// hero-to-stream-index map.
		/// </summary>
		public const string HEROPARTYTABLEX = "web_heropartyx_v2";

		/// <summary>
		/// Result codes returned by the upload and update methods, and written to the ref code by
		/// the getters.
		/// </summary>
		private const int kReturn_OK = 0;
		private const int kReturn_BAD = 1;

		/// <summary>
		/// Must be set through SetClient before any other call. The try-wrapped methods turn a null
		/// client into kReturn_BAD, but DeleteFromHeroPartyTable and
		/// GetFromHeroPartyTable_Recursively have no try block, so the exception reaches their
		/// caller.
		/// </summary>
		public static AmazonDynamoDBClient mDynamoDBClient = null;
		/// <summary>
		/// Set only when an Amazon exception is caught; a general exception leaves the earlier
		/// value in place, so it can be stale.
		/// </summary>
		internal static string mErrorCode = string.Empty;
		public static string ErrorCode { get { return mErrorCode; } }

		public static void SetClient(AmazonDynamoDBClient client) {
			mDynamoDBClient = client;
		}

		/// <summary>
		/// Puts all the heroes into the database for quick access later.
		/// </summary>
		public static int PutAllHeroesIntoXTable(string playerID, string inDisplayName, List<MemoryStream> battledata, ref string rangekey, string ration, string heroToIndex)
		{
			
			// An empty id or the literal "NULL" is rejected before any item is built, and the
			// method returns 1, which equals kReturn_BAD.
			if (playerID == string.Empty || playerID == "NULL") {
				System.Console.WriteLine("***ERROR: PLAYER ID is NULL. Upload party operation ignored.");
				return 1;
			}
			
			// The catch order matters: AmazonDynamoDBException derives from
			// AmazonServiceException, so it has to be caught first to log its own message.
			try
			{
				// Only the X table item is written here. It has no level or range key, so a later
				// put for the same player id replaces the whole item.
				Dictionary<string, AttributeValue> heroparty = new Dictionary<string, AttributeValue>();
				heroparty.Add("playerid", new AttributeValue { S = StringCipher.Encrypt(playerID, IDPASSPHASE) });
				heroparty.Add("displayname", new AttributeValue { S = StringCipher.Encrypt(inDisplayName, PASSPHASE) });
				// The streams go into a binary set as they are. Their position in the list is what
				// the herotoindex entries refer to, as GetFromHeroPartyTableX reads them.
				heroparty.Add("battledata", new AttributeValue { BS = battledata });
				heroparty.Add("herotoindex", new AttributeValue { S = StringCipher.Encrypt(heroToIndex, PASSPHASE) });
				heroparty.Add("ration", new AttributeValue { S = StringCipher.Encrypt(ration, PASSPHASE) });
				heroparty.Add("version", new AttributeValue { N = Game1.MultiPlayerVersionNumber.ToString() });
				
				// The callback is assigned just before the request because the client has one
				// callback slot; it must be in place before PutItem is issued.
				mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.PutAllHeroesIntoXTable_PutItemCallback);
				mDynamoDBClient.PutItem(new PutItemRequest() {
					TableName = HEROPARTYTABLEX,
					Item = heroparty,
					ReturnConsumedCapacity = "TOTAL"
				});
				// kReturn_OK only means the request was handed to the client. The callback reports
				// the actual outcome.
				return kReturn_OK;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(PutAllIntoXTable): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				return kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(PutAllIntoXTable): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				return kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(PutAllIntoXTable): " + e.Message);
				return kReturn_BAD;
			}
		}

		#region HeroPartyTable Functions

		/// <summary>
		/// Second step of PutIntoHeroPartyTable, which first fetches the server time. The rangekey
		/// ref argument is cleared and rebuilt here, so the caller gets back the key that was
		/// written.
		/// </summary>
		public static int PutIntoHeroPartyTable_BODY(string playerID, string displayname, int level, List<MemoryStream> battledata, ref string rangekey, string ration)
		{
			try
			{
				rangekey = string.Empty;

				// A ration of "0" dates the key HoursPerDefrostCycle hours ahead instead of now,
				// so the timestamp part of the key lies in the future.
				if (ration == "0") //If Returning,Skip to next defrost cycle
					rangekey += GetCurrentServerTimeStampWithForwardTime(GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle);
				else
					rangekey += GetCurrentServerTimeStamp();

				// Builds timestamp-random-id. For example, a timestamp plus "-00004821-" plus the
				// encrypted id gives one key string, and the eight random digits keep keys with
				// equal timestamps apart.
				rangekey += "-" + MakeRandomValue() + "-" + StringCipher.Encrypt(playerID, IDPASSPHASE);

				// The level is sent as a DynamoDB number attribute, as its string form.
				string levelReq = level.ToString();

				PutItemRequest putItemRequest = new PutItemRequest() {
					TableName = HEROPARTYTABLENAME,
					Item = new Dictionary<string, AttributeValue>() 
							{ 
								{ "level", new AttributeValue { N = levelReq }}, 
								{ "randomvalue", new AttributeValue { S = rangekey }},
								{ "playerid", new AttributeValue { S = StringCipher.Encrypt( playerID, IDPASSPHASE)}},												
								{ "displayname", new AttributeValue { S = StringCipher.Encrypt( displayname, PASSPHASE)}},									
								{ "battledata", new AttributeValue { BS = battledata }},									
								{ "ration", new AttributeValue { S = StringCipher.Encrypt(ration, PASSPHASE)}},																																						
								{ "version", new AttributeValue { N = Game1.MultiPlayerVersionNumber.ToString() }}
							},
					ReturnConsumedCapacity = "TOTAL"
				};
				// This put uses its own callback; the same one-slot rule as in
				// PutAllHeroesIntoXTable applies.
				mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.PutIntoHeroPartyTable_PutItemCallback);
				mDynamoDBClient.PutItem(putItemRequest);
				return kReturn_OK;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(PutIntoHeroPartyTable): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				return kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(PutIntoHeroPartyTable): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				return kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(PutIntoHeroPartyTable): " + e.Message);
				return kReturn_BAD;
			}
		}

		/// <summary>
		/// First step of an upload: it stores the arguments in PVP_ResponseCallbacks and posts to
		/// the server time script. It returns before any write happens.
		/// </summary>
		public static int PutIntoHeroPartyTable(string playerID, string displayname, int level, List<MemoryStream> battledata, ref string rangekey, string ration)
		{
			// Same empty or "NULL" id guard as the X table upload. Nothing is stored or sent when
			// it trips.
			if (playerID == string.Empty || playerID == "NULL") {
				System.Console.WriteLine("***ERROR: PLAYER ID is NULL. Upload party operation ignored.");
				return kReturn_BAD;
			}

			// These fields are how the arguments reach the time-stamp callback. A second call
			// before that callback runs overwrites them.
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_playerID = playerID;
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_displayname = displayname;
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_level = level;
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_battledata = battledata;
			// Only the current rangekey value is copied here. A range key built later does not
			// flow back through this ref parameter.
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_rangekey = rangekey;
			PVP_ResponseCallbacks.PutIntoHeroPartyTable_ration = ration;
			DebugLabel.Log("PutIntoHeroPartyTable: Grabbing Server Time Stamp FIRST...");

			string url = PrilaTro.ServerSettings.BaseUrl + "/server/aws-php-sample/gettime.php";
			List<KeyValuePair<string,string>> parms = new List<KeyValuePair<string, string>>();
			parms.Add(new KeyValuePair<string, string>("tddw_auth", "YOUR_AUTH_SECRET"));
			// Needs a scene object named "XNAEntry" with a UnityWebRequest component. If it is
			// absent, Find returns null and the next line throws, with no catch.
			UnityEngine.GameObject obj = UnityEngine.GameObject.Find("XNAEntry");
			UnityWebRequest wwwrequest = obj.GetComponent<UnityWebRequest>();
			wwwrequest.PostWithoutData(url, parms, 
				new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.PutIntoHeroPartyTable_GetServerTimeStampCallback));
			// Returns 0 once the post has started; a failed time fetch does not show up in this
			// value.
			return 0;
		}

		/// <summary>
		/// Second step of UpdateHeroPartyTable. It replaces only the randomvalue and ration
		/// attributes of the item for this level and player id.
		/// </summary>
		public static int UpdateHeroPartyTable_BODY(string playerID, int level, Dictionary<int, int> rationDict)
		{
			bool usegettime = false;

			// With no ration dictionary, the item gets the ration "0,0_" and a timestamp moved one
			// defrost cycle ahead, the same as a put with ration "0".
			if (rationDict == null) {
				usegettime = true;
				rationDict = new Dictionary<int, int>() { {0,0} };
			}
			
			string ration = string.Empty;
			// Serialises each pair as key,value followed by an underscore. For example, {5:2, 9:0}
			// becomes "5,2_9,0_", and the readers split on '_' and then ','.
			foreach (KeyValuePair<int, int> kv in rationDict) {
				ration = ration + kv.Key + "," + kv.Value + "_";
			}

			try
			{
				string rangekeytouse;
				if (usegettime)
					rangekeytouse = GetCurrentServerTimeStampWithForwardTime (GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle);
				else
					rangekeytouse = GetCurrentServerTimeStamp();
				
				
				rangekeytouse = rangekeytouse + "-" + MakeRandomValue() + "-" + StringCipher.Encrypt(playerID, IDPASSPHASE);

				// The key is the numeric level plus the encrypted player id, matching the put in
				// PutIntoHeroPartyTable_BODY.
				Dictionary<string, AttributeValue> key = new Dictionary<string, AttributeValue>() { 
					{ "level", new AttributeValue().WithN(level.ToString()) }, 
					{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerID, IDPASSPHASE)) }
				};

				Dictionary<string, AttributeValueUpdate> updates = new Dictionary<string, AttributeValueUpdate>() { 
					{ "randomvalue" , new AttributeValueUpdate().WithAction("PUT").WithValue(new AttributeValue().WithS(rangekeytouse))},
					{ "ration" , new AttributeValueUpdate().WithAction("PUT").WithValue(new AttributeValue().WithS(StringCipher.Encrypt(ration, PASSPHASE)))},							
				};

				// The update is conditional on a playerid attribute equal to the encrypted id, so
				// it does not create a new item when none matches.
				Dictionary<string, ExpectedAttributeValue> expectedvalues = new Dictionary<string,ExpectedAttributeValue>() { 
					{ "playerid", new ExpectedAttributeValue().WithExists(true).WithValue(new AttributeValue().WithS(StringCipher.Encrypt(playerID, IDPASSPHASE))) }
				};

				UpdateItemRequest updateItemRequest = new UpdateItemRequest() {
					TableName = HEROPARTYTABLENAME,
					AttributeUpdates = updates,
					Expected = expectedvalues,
					Key = key,
					ReturnConsumedCapacity = "TOTAL"
				};
				mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.UpdateHeroPartyTable_UpdateItemCallback);
				mDynamoDBClient.UpdateItem(updateItemRequest);
				return kReturn_OK;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(UpdateHeroPartyTable): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				return kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(UpdateHeroPartyTable): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				return kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(UpdateHeroPartyTable): " + e.Message);
				return kReturn_BAD;
			}
		}

		/// <summary>
		/// Like PutIntoHeroPartyTable, it stores its arguments in callback fields and fetches the
		/// server time first. It has no playerID guard.
		/// </summary>
		public static int UpdateHeroPartyTable(string playerID, int level, Dictionary<int, int> rationDict)
		{
			PVP_ResponseCallbacks.UpdateHeroPartyTable_playerID = playerID;
			PVP_ResponseCallbacks.UpdateHeroPartyTable_level = level;
			PVP_ResponseCallbacks.UpdateHeroPartyTable_rationDict = rationDict;
			DebugLabel.Log("UpdateHeroPartyTable: Grabbing Server Time Stamp FIRST...");
			
			string url = PrilaTro.ServerSettings.BaseUrl + "/server/aws-php-sample/gettime.php";
			List<KeyValuePair<string,string>> parms = new List<KeyValuePair<string, string>>();
			parms.Add(new KeyValuePair<string, string>("tddw_auth", "YOUR_AUTH_SECRET"));
			UnityEngine.GameObject obj = UnityEngine.GameObject.Find("XNAEntry");
			UnityWebRequest wwwrequest = obj.GetComponent<UnityWebRequest>();
			wwwrequest.PostWithoutData(url, parms, 
				new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.UpdateHeroPartyTable_GetServerTimeStampCallback));
			return 0;
		}

		/// <summary>
		/// A blocking update that gives the item a new range key from a caller-supplied timestamp.
		/// No callback is set; the response is read directly.
		/// </summary>
		public static int UpdateHeroRandomValueWithTime(string playerID, int level, string stringTimeStamp)
		{
			try
			{
				string rangekeytouse = stringTimeStamp;
				// Same key shape as the other writers: timestamp, eight random digits, encrypted
				// id.
				rangekeytouse = rangekeytouse + "-" + MakeRandomValue() + "-" + StringCipher.Encrypt(playerID, IDPASSPHASE);
				
				Dictionary<string, AttributeValue> key = new Dictionary<string, AttributeValue>() { 
					{ "level", new AttributeValue().WithN(level.ToString()) }, 
					{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerID, IDPASSPHASE)) }
				};
				
				Dictionary<string, AttributeValueUpdate> updates = new Dictionary<string, AttributeValueUpdate>() { 
					{ "randomvalue", new AttributeValueUpdate().WithAction("PUT").WithValue(new AttributeValue().WithS(rangekeytouse))},
				};
				
				Dictionary<string, ExpectedAttributeValue> expectedvalues = new Dictionary<string,ExpectedAttributeValue>() { 
					{ "playerid", new ExpectedAttributeValue().WithExists(true).WithValue(new AttributeValue().WithS(StringCipher.Encrypt(playerID, IDPASSPHASE))) }
				};
				
				UpdateItemRequest updateItemRequest = new UpdateItemRequest() {
					TableName = HEROPARTYTABLENAME,
					AttributeUpdates = updates,
					Expected = expectedvalues,
					Key = key,
					ReturnConsumedCapacity = "TOTAL"
				};
				UpdateItemResponse response = mDynamoDBClient.UpdateItem(updateItemRequest);
				// Reads the consumed capacity, which the TOTAL setting on the request asks for.
				Console.WriteLine("\nConsumed capacity from heroparty(UpdateHeroRandomValueWithTime): " + response.UpdateItemResult.ConsumedCapacity.CapacityUnits + "\n");
				return kReturn_OK;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(UpdateHeroRandomValueWithTime): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				return kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(UpdateHeroRandomValueWithTime): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				return kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(UpdateHeroRandomValueWithTime): " + e.Message);
				return kReturn_BAD;
			}
		}

		/// <summary>
		/// The level arrives as a string and goes straight into a number attribute. Nothing here
		/// catches exceptions.
		/// </summary>
		public static void DeleteFromHeroPartyTable(string playerID, string level)
		{
			DeleteItemRequest deleteItemRequest = new DeleteItemRequest() {
				TableName = HEROPARTYTABLENAME,
				Key = new Dictionary<string, AttributeValue>() { 
					{ "level", new AttributeValue().WithN(level) }, 
					{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerID, IDPASSPHASE)) }
				},
				ReturnConsumedCapacity = "TOTAL"
			}; 
			// The delete result is delivered only through this callback.
			mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.DeleteFromHeroPartyTable_DeleteItemCallback);
			mDynamoDBClient.DeleteItem(deleteItemRequest);
		}

		/// <summary>
		/// Sends a consistent read for randomvalue. Both paths return string.Empty, and code
		/// changes only when an exception is caught.
		/// </summary>
		public static string GetRandomValueAttributeFromHeroPartyTable(int level, string playerid, ref int code)
		{
			try
			{
				GetItemRequest item = new GetItemRequest() {
					TableName = HEROPARTYTABLENAME,
					Key = new Dictionary<string,AttributeValue>() { 
						{ "level", new AttributeValue().WithN(level.ToString()) }, 
						{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerid, IDPASSPHASE)) }
					},
					ConsistentRead = true,
					AttributesToGet = new List<string>() { "randomvalue" },
					ReturnConsumedCapacity = "TOTAL"
				};
				GetItemResponse response2 = mDynamoDBClient.GetItem(item);

				return string.Empty;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(GetRandomValueAttributeFromHeroPartyTable): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				code = kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(GetRandomValueAttributeFromHeroPartyTable): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				code = kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(GetRandomValueAttributeFromHeroPartyTable): " + e.Message);
				code = kReturn_BAD;
			}

			return string.Empty;
		}
		
		/// <summary>
		/// Gets an item from the hero party table that contains all the heroes.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableX(string playerid, int heroindex, ref int code, ref int OutStreamIndex)
		{
			// The new package is also stored in the static ret, which the response-logic methods
			// read and fill.
			HeroPartyPackage ret = new HeroPartyPackage();
			HeroPartyClient.ret = ret;
			int levelUsed = 0;
			// -1 is the value callers get when no herotoindex entry matches heroindex.
			OutStreamIndex = -1;

			try
			{
				GetItemRequest item = new GetItemRequest() {
					TableName = HEROPARTYTABLEX,
					Key = new Dictionary<string,AttributeValue>() { 
						{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerid, IDPASSPHASE)) }
					},
					ConsistentRead = true,
					AttributesToGet = new List<string>() { "displayname", "battledata", "playerid", "ration","version","herotoindex" },
					ReturnConsumedCapacity = "TOTAL"
				};

				GetItemResponse response = mDynamoDBClient.GetItem(item);

				// A missing or empty item sets code 2; the item's fields are read only when it is
				// found.
				if (response.GetItemResult.Item != null && response.GetItemResult.Item.Count != 0) {
					code = 0;
					ret.rangekey = string.Empty;
					// levelUsed stays 0, so packages from the X table always carry level 0 and an
					// empty range key.
					ret.level = levelUsed;
					ret.memstream = response.GetItemResult.Item["battledata"].BS;
					ret.displayname = StringCipher.Decrypt(response.GetItemResult.Item["displayname"].S, PASSPHASE);
					ret.playerid = StringCipher.Decrypt(response.GetItemResult.Item["playerid"].S, IDPASSPHASE);
					ret.heroration = new System.Collections.Generic.Dictionary<int, int>();
					ret.version = response.GetItemResult.Item["version"].N;

					// The map holds heroindex,streamindex pairs separated by '_'. For example,
					// with "3,0_7,1_" and heroindex 7, OutStreamIndex becomes 1 and the loop
					// stops.
					string heroToIndex = StringCipher.Decrypt(response.GetItemResult.Item["herotoindex"].S, PASSPHASE);
					string[] heroToIndexData = heroToIndex.Split('_');
					foreach (string htiLine in heroToIndexData) {
						if (htiLine != string.Empty) {
							string[] htiLineData = htiLine.Split(',');
							if (heroindex == Convert.ToInt32(htiLineData[0])) {
								OutStreamIndex = Convert.ToInt32(htiLineData[1]);
								break;
							}
						}
					}

					// Unlike the level-table readers, this adds every ration pair, including those
					// with value 0. A repeated key would make Add throw, which the general catch
					// turns into code 1.
					string ration = StringCipher.Decrypt(response.GetItemResult.Item["ration"].S, PASSPHASE);
					string[] ration_var = ration.Split('_');
					foreach (string str in ration_var) {
						if (str != string.Empty) {
							string[] rat = str.Split(',');
							int k = Convert.ToInt32(rat[0]);
							int v = Convert.ToInt32(rat[1]);
							ret.heroration.Add(k, v);
							System.Console.WriteLine("Get Battle Rations> Player: " + ret.displayname + " Hero: " + rat[0] + " Rations: " + rat[1]);
						}
					}
					Console.WriteLine("\nConsumed capacity from heroparty: " + response.GetItemResult.ConsumedCapacity.CapacityUnits + "\n");
					// The found path returns here, so the PVP_GameManager flags below are set only
					// on a miss or an error.
					return ret;
				} else {
					code = 2;
				}
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(GetFromHeroPartyTableX): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				code = kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(GetFromHeroPartyTableX): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				code = kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(GetFromHeroPartyTableX): " + e.Message);
				code = kReturn_BAD;
			}

			// Marks the enemy fetch as finished, whatever the outcome, so waiting code can go on.
			PVP_GameManager.RecievingSpecificEnemyFromServer = false;
			PVP_GameManager.SpecificEnemyFromServerHasBeenSet = true;
			return ret;
		}


		/// <summary>
		/// Fills the shared static ret from a level-table GetItem response. It uses the static code
		/// and level fields, not parameters, for the result code and level.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic(GetItemResponse response, int heroindex, string playerid, ref int OutStreamIndex)
		{
			UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic");

			// These checks only log which part is null; the decision is made in the block below.
			if (response == null) {
				UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic null response");
			}
			else if (response.GetItemResult == null) {
				UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic null response.GetItemResult");
			}
			else if (response.GetItemResult.Item == null) {
				UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic null response.GetItemResult.Item");
			}



			if (response != null && response.GetItemResult != null) {
				// Each attribute is checked before it is read, so a missing one leaves that field
				// of ret unchanged instead of throwing.
				if (response.GetItemResult.Item != null && response.GetItemResult.Item.Count > 0) {
					code = 0;

					if (!response.GetItemResult.Item.ContainsKey("randomvalue")) {
						UnityEngine.Debug.Log("missing randomvalue");
					} else {
						ret.rangekey = response.GetItemResult.Item["randomvalue"].S;
					}

					ret.level = level;

					UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic: before ret.memstream");

					if (!response.GetItemResult.Item.ContainsKey("battledata")) {
						UnityEngine.Debug.Log("missing battledata");
					} else {
						ret.memstream = response.GetItemResult.Item["battledata"].BS;
					}

					if (ret.memstream == null) {
						UnityEngine.Debug.Log("GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic: ret.memstream null");
					}

					if (!response.GetItemResult.Item.ContainsKey("displayname")) {
						UnityEngine.Debug.Log("missing displayname");
					} else {
						ret.displayname = StringCipher.Decrypt(response.GetItemResult.Item["displayname"].S, PASSPHASE);
					}

					if (!response.GetItemResult.Item.ContainsKey("playerid")) {
						UnityEngine.Debug.Log("missing playerid");
					} else {
						ret.playerid = StringCipher.Decrypt(response.GetItemResult.Item["playerid"].S, IDPASSPHASE);
					}

					ret.heroration = new System.Collections.Generic.Dictionary<int, int>();

					if (!response.GetItemResult.Item.ContainsKey("version")) {
						UnityEngine.Debug.Log("missing version");
					} else {
						ret.version = response.GetItemResult.Item["version"].N;
					}


					if (!response.GetItemResult.Item.ContainsKey("ration")) {
						UnityEngine.Debug.Log("missing ration");
					} else {
						string ration = StringCipher.Decrypt(response.GetItemResult.Item["ration"].S, PASSPHASE);
						string[] ration_var = ration.Split('_');
						foreach (string str in ration_var) {
							if (str != string.Empty) {
								string[] rat = str.Split(',');		
								int k = Convert.ToInt32(rat[0]);
								int v = Convert.ToInt32(rat[1]);


								// Ration pairs with a value of 0 or less are dropped, so
								// heroration holds only heroes that still have rations.
								if (v > 0)
									ret.heroration.Add(k, v);

								System.Console.WriteLine("Get Battle Rations> Player: " + ret.displayname + " Hero: " + rat[0] + " Rations: " + rat[1]);
							}
						}
					}

					return ret;
				} else {
					// An empty item falls back to the X table lookup. That call makes a new
					// package and stores it in the static ret.
					return GetFromHeroPartyTableX(playerid, heroindex, ref code, ref OutStreamIndex);
				}
				
			} else {
				// A null response or result gives code 2, even if a catch had already set code 1
				// just before this call.
				code = 2;
			}

			PVP_GameManager.RecievingSpecificEnemyFromServer = false;
			PVP_GameManager.SpecificEnemyFromServerHasBeenSet = true;
			return ret;
		}

		/// <summary>
		/// Looks up the level for heroindex in levellist, then asks the level table for that item.
		/// It returns at once if the static code already shows failure.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic(HeroPartyPackage ret, Dictionary<int, int> levellist, int heroindex, string playerid, ref int OutStreamIndex)
		{
			if (code == kReturn_BAD) {
				Console.WriteLine("GetFromHeroPartyTableByIDAndHeroIndex: unable to find corresponding level to heroindex");
				return ret;
			}

			// levellist maps hero index to level. For example, {4:12} and heroindex 4 give the key
			// level 12.
			if (!levellist.ContainsKey(heroindex)) {
				code = kReturn_BAD;
				Console.WriteLine("GetFromHeroPartyTableByIDAndHeroIndex: unable to find corresponding level to heroindex");
				return ret;
			}
			
			// Stored in the static level so the response logic can set ret.level later.
			level = levellist[heroindex];
			Console.WriteLine(level + " <----> " + levellist.Count);

			GetItemResponse response = null;

			try
			{
				GetItemRequest item = new GetItemRequest() {
					TableName = HEROPARTYTABLENAME,
					Key = new Dictionary<string,AttributeValue>() { 
						{ "level", new AttributeValue().WithN(level.ToString()) }, 
						{ "playerid", new AttributeValue().WithS(StringCipher.Encrypt(playerid, IDPASSPHASE)) }
					},
					ConsistentRead = true,
					AttributesToGet = new List<string>() { "displayname", "battledata", "playerid", "ration", "randomvalue", "version" },
					ReturnConsumedCapacity = "TOTAL"
				};

				// The callback gets the hero index, player id and stream index through these
				// fields, because it has no other way to receive them.
				PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_heroindex = heroindex;
				PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_playerid = playerid;
				PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_OutStreamIndex = OutStreamIndex;
				mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_GetItemCallback);
				mDynamoDBClient.GetItem(item);
				PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ret = ret;
				// Returns the package before the response arrives; the callback fills it later.
				return ret;
			}
			catch (AmazonDynamoDBException amazonEx) {
				Console.WriteLine("DynamoDB Message(GetFromHeroPartyTableByIDAndHeroIndex): " + amazonEx.Message);
				mErrorCode = amazonEx.ErrorCode;
				code = kReturn_BAD;
			} catch (AmazonServiceException amazonS3Exception) {
				Console.WriteLine("Service Exception(GetFromHeroPartyTableByIDAndHeroIndex): " + amazonS3Exception.Message);
				mErrorCode = amazonS3Exception.ErrorCode;
				code = kReturn_BAD;
			}
			catch (Exception e) {
				Console.WriteLine("General Exception(GetFromHeroPartyTableByIDAndHeroIndex): " + e.Message);
				code = kReturn_BAD;
			}

			// Reached only after an exception, so response is still null here and the call ends
			// with code 2 and the manager flags set.
			ret = GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic(response, heroindex,  playerid, ref OutStreamIndex);
			PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ret = ret;
			return ret;
		}
		
		/// <summary>
		/// Starts a lookup by player id and hero index. It returns an empty package that is the
		/// same object stored for the callbacks, to be filled once the level list and item arrive.
		/// </summary>
		public static HeroPartyPackage GetFromHeroPartyTableByIDAndHeroIndex(string playerid, int heroindex, ref int code, ref int OutStreamIndex)
		{
			HeroPartyPackage ret = new HeroPartyPackage();
			HeroPartyClient.ret = ret;
			OutStreamIndex = -1;
			int levelUsed = 0;
			Dictionary<int, int> levellist = new Dictionary<int, int>();

			PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_levellist = levellist;
			PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_ret = ret;
			PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_heroindex = heroindex;
			PVP_ResponseCallbacks.GetFromHeroPartyTableByIDAndHeroIndex_playerid = playerid;
			// The ref parameter code takes the result of the level-list request. The static code,
			// which the response logic tests, is not changed here.
			code = PlayerDataClient.GetLevelToHeroIndexListFromTable(playerid, ref levellist);
			

			return ret;
		}

		/// <summary>
		/// Reads only the first query item, so an empty Items list throws an out-of-range
		/// exception. randomvalue, battledata, displayname, playerid and ration must exist; version
		/// is optional.
		/// </summary>
		public static void HandleParseHeroPartyPackage(ref HeroPartyPackage ret, QueryResult inResult, int level)
		{
			List<Dictionary<string, AttributeValue>> items = inResult.Items;
			ret.rangekey = items[0]["randomvalue"].S;
			ret.level = level;
			ret.memstream = items[0]["battledata"].BS;
			ret.displayname = StringCipher.Decrypt(items[0]["displayname"].S, PASSPHASE);
			ret.playerid = StringCipher.Decrypt(items[0]["playerid"].S, IDPASSPHASE);
			ret.heroration = new System.Collections.Generic.Dictionary<int, int>();
			if (items[0].ContainsKey("version"))
				ret.version = items[0]["version"].N;

			string ration = StringCipher.Decrypt(items[0]["ration"].S, PASSPHASE);
			string[] ration_var = ration.Split('_');
			foreach (string str in ration_var) {

				if (str != string.Empty) {
					string[] rat = str.Split(',');		
					int k = Convert.ToInt32(rat[0]);
					int v = Convert.ToInt32(rat[1]);
					// Same rule as the level-table reader: only positive ration counts are kept.
					if (v > 0)
						ret.heroration.Add(k,v);
					Console.WriteLine("Get Battle Rations> Opponent: " + ret.displayname + " Hero: " + rat[0] + " Rations: " + rat[1] + " LOOKID: " + ret.playerid);
				}
			}
		}

		/// <summary>
		/// State for the opponent search, kept across query rounds because each round starts again
		/// from a callback.
		/// </summary>
		public static int level = 0;
		public static int state = 0;
		public static string rangekey;
		public static bool getOld;
		public static HeroPartyPackage ret;
		/// <summary>
		/// The level being queried in the current round. It starts at the requested level.
		/// </summary>
		public static int c = 0;
		/// <summary>
		/// Round limits above and below the start level. GetFromHeroPartyTable sets both to 5.
		/// </summary>
		public static int numTimesToSearchUpwards;
		public static int numTimesToSearchDownwards;
		public static int code;
		public static int curDownLevel = 0;
		public static int curUpLevel = 0;
		public static bool searchLeveUp = false;
		/// <summary>
		/// Together with futureDateTime below, a candidate holder that the shown code only resets
		/// and hands to the callback logic by ref.
		/// </summary>
		public static HeroPartyPackage futureOut = null;
		public static DateTime futureDateTime;
		/// <summary>
		/// The latest query response, built in the query callback and read by the after-query
		/// logic.
		/// </summary>
		public static QueryResponse response;

		/// <summary>
		/// Gets an item from the hero party table using a timestamp.
		/// logic:
		/// search upwards and downwards and check the rangekeys,
		/// as soon as we find two rangekeys ahead and behind that match timestamp, output them
		/// </summary>
		public static void GetFromHeroPartyTable(int level, string rangekey, ref int code, bool getOld = true)
		{
			// The parameters share names with the static fields, so the class name is needed to
			// store them.
			HeroPartyClient.level = level;
			HeroPartyClient.rangekey = rangekey;
			HeroPartyClient.getOld = getOld;
			// All search state is reset here, so a new search drops whatever a previous one left
			// behind.
			ret = null;			
			HeroPartyClient.code = code = 0;
			state = 0;
			c = level;
			
			numTimesToSearchUpwards = 5;
			numTimesToSearchDownwards = 5;
			curDownLevel = 0;
			curUpLevel = 0;
			searchLeveUp = false;
			futureOut = null;
			futureDateTime = new DateTime();
			
			// Only starts the first round. The result arrives later through serverheroparty, not
			// through code.
			GetFromHeroPartyTable_Recursively(level, rangekey, ref code, getOld);
		}

		/// <summary>
		/// Gets the battle rations from heroparty table recursively.
		/// </summary>
		public static void GetFromHeroPartyTable_Recursively(int level, string rangekey, ref int code, bool getOld = true)
		{
			// One round of the search. Despite the name, each next round starts from the query
			// callback, not from a nested call.
			Dictionary<string, Condition> scanFilter = new Dictionary<string, Condition>();
			bool gologic = true;
			QueryRequest queryRequest = null;
			
			// Builds the query from the shared state. The rangekey and getOld passed here are this
			// method's parameters, so any change to them lasts only for this round; the next round
			// reads the static fields again.
			PVP_ResponseCallbacks.GetFromHeroPartyTable_BeforeQueryLogic(ref state, ref getOld, ref gologic, ref ret, ref futureOut, ref scanFilter, ref rangekey, ref c, ref queryRequest);
			mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(GetFromHeroPartyTable_QueryCallback);
			// Adds the local player's encrypted id to the request. This needs a signed-in player,
			// as SignInController.mInstance is used directly.
			queryRequest.RequesterID = StringCipher.Encrypt(SignInController.mInstance.GetPlayerID(), IDPASSPHASE);
			mDynamoDBClient.Query(queryRequest);
		}

		/// <summary>
		/// Turns the raw reply into a one-item QueryResponse, or into an empty one, and continues
		/// the search; an error reply reports failure instead.
		/// </summary>
		public static void GetFromHeroPartyTable_QueryCallback(string _errStr, string _resStr) {
			DebugLabel.Log("GetFromHeroPartyTable_QueryCallback");

			
			// An empty reply with no error counts as "no party at this level", and the search goes
			// on with an empty response.
			if (string.IsNullOrEmpty(_resStr)) {
				DebugLabel.Log("GetFromHeroPartyTable_QueryCallback: empty result");
				if (string.IsNullOrEmpty(_errStr)) {
					response = new QueryResponse();
					GetFromHeroPartyTable_AfterQuery();
				} else {
					PVP_GameManager.serverheroparty.OnReceiveFailure(_errStr);
				}
				return;
			}

			if (!string.IsNullOrEmpty(_errStr)) {
				DebugLabel.Log("error:" + _errStr);
				PVP_GameManager.serverheroparty.OnReceiveFailure(_errStr);
				return;
			}

			DebugLabel.Log("responselen:" + _resStr.Length);
			// Only short replies are logged in full, since battle data can make the reply very
			// large.
			if (_resStr.Length < 1024) {
				DebugLabel.Log(_resStr);
			}

			// Every character of the separator string counts as a delimiter, because the split
			// takes a char array.
			string[] resdata = _resStr.Split(Game1.g_tommySeparator.ToCharArray());

			// Any count other than 7 stops the search without a success or failure report.
			if (resdata.Length != 7) {
				DebugLabel.Log("unexpected number of args");
				return;
			}

			response = new QueryResponse();

			// Field order is fixed: version, ration, randomvalue, displayname, playerid, level,
			// battledata. The strings are stored as they arrive, so fields stored encrypted stay
			// encrypted here.
			var myItem = new Dictionary<string, AttributeValue>();
			myItem.Add("version", new AttributeValue(){N = resdata[0]});
			myItem.Add("ration", new AttributeValue(){S = resdata[1]});
			myItem.Add("randomvalue", new AttributeValue(){S = resdata[2]});
			myItem.Add("displayname", new AttributeValue(){S = resdata[3]});
			myItem.Add("playerid", new AttributeValue(){S = resdata[4]});
			myItem.Add("level", new AttributeValue(){N = resdata[5]});
			myItem.Add("battledata", new AttributeValue(){BS = PlayerPrefsSerializer.StringToListOfMemoryStream(resdata[6])});

			// Serialises the local heroes the same way in order to compare them with the
			// opponent's battle data. A match is only logged.
			string myem = PlayerPrefsSerializer.ListOfMemoryStreamsToString(Server_HeroParty.GetBattleDataAsListOfMemoryStream (Game1.g_refLocalPlayer.heroes));
			if (myem == resdata[6]) {
				UnityEngine.Debug.Log("opp has same data as me. wtf");
			}

			response.QueryResult.Items.Add(myItem);
			GetFromHeroPartyTable_AfterQuery();
		}

		/// <summary>
		/// Decides between stopping and another round, using the shared-state result.
		/// </summary>
		static void GetFromHeroPartyTable_AfterQuery() {
			int OUT_CODE = PVP_ResponseCallbacks.GetFromHeroPartyTable_AfterQueryResponseLogic(ref response, ref ret, ref c, ref futureOut, ref futureDateTime, ref state, ref searchLeveUp, ref curDownLevel, ref curUpLevel, ref level, ref code, ref numTimesToSearchUpwards, ref numTimesToSearchDownwards);
			
			if (OUT_CODE != kReturn_OK) // found a player, just return it
			{
				// Code 1: every level searched and no party found; the search ends there.
				if (code != kReturn_OK)
					return;
				// ret was filled by the after-query logic through its ref argument.
				HeroPartyPackage out_ret = ret;
				// Success is reported with code -1.
				int out_code = -1;
				
				UnityEngine.Debug.Log("Found player - " + out_ret.displayname + ",level=" + out_ret.level);
				
				PVP_GameManager.serverheroparty.OnReceiveSucceed(out_ret, out_code);
				return;
			}
			
			// Starts the next round from the updated static level, range key and flags.
			GetFromHeroPartyTable_Recursively(level, rangekey, ref code, getOld);
			
		}



		#endregion
		#region Private Methods

		/// <summary>
		/// Prints only string, number, string-set and number-set values, so binary battle data does
		/// not appear.
		/// </summary>
		static void PrintItem(Dictionary<string,AttributeValue> attributeList)
		{
			foreach (KeyValuePair<string, AttributeValue> kvp in attributeList)
			{
				string attributeName = kvp.Key;
				AttributeValue value = kvp.Value;

				System.Console.WriteLine(attributeName + " " +
				                         (value.S == null ? "" : "S=[" + value.S + "]") +
				                         (value.N == null ? "" : "N=[" + value.N + "]") +
				                         (value.SS == null ? "" : "SS=[" + string.Join(",", value.SS.ToArray()) + "]") +
				                         (value.NS == null ? "" : "NS=[" + string.Join(",", value.NS.ToArray()) + "]")
				                         );
			}
			System.Console.WriteLine("************************************************");
		}

		static void PrintItem(HeroPartyPackage pack)
		{
			System.Console.WriteLine(pack.playerid + " " + pack.displayname);
			System.Console.WriteLine("************************************************");
		}

		/// <summary>
		/// Gets the server time stamp as a string.
		/// based on an integer you send, it'll go into the future that many hours
		/// </summary>
		/// <returns>The current server time stamp with forward time.</returns>
		/// <param name="HoursForward">Hours forward.</param>
		private static string GetCurrentServerTimeStampWithForwardTime(int HoursForward = 0)
		{
			// Moves the server time forward by whole hours. For example, HoursForward 2 on 10:00
			// gives 12:00 before formatting.
			DateTime dateTime = PVP_NetworkEvents.GetDateTimeFromAmazon();
			dateTime = dateTime.AddHours(HoursForward);
			return PlayerDataClient.DateTimeToString(dateTime);
		}

		/// <summary>
		/// Gets the current server time string.
		/// </summary>
		/// <returns>The current server time string.</returns>
		private static string GetCurrentServerTimeStamp()
		{
			// Uses a different source than the forward-time variant, so the two timestamps may not
			// share a format.
			string date = PVP_NetworkEvents.GetADate();
			DebugLabel.Log("GetCurrentServerTimeStamp:" + date);
			return date;
		}

		/// <summary>
		/// Makes the random range key, so that two heroes will generally not be ranked side by side.
		/// 
		/// Note, its not really a key, because we use it as the 'rangekey'
		/// 
		/// </summary>
		/// <returns>The random string.</returns>
		private static string MakeRandomValue()
		{
			System.Random R = GlobalInstances.RandomObject;
			// Next(99999999) gives 0 to 99999998, and zero padding makes it eight digits. For
			// example, 4821 becomes "00004821", so every key's random part has the same width.
			int rnd = R.Next(99999999);
			string rndstr = rnd.ToString();
			while (rndstr.Length < 8)
				rndstr = "0" + rndstr;
			return rndstr;
		}

		/// <summary>
		/// encrypt and decrypt does not give the same value always. so we can't search for it...
		/// </summary>
		/// <returns>The random alphabets.</returns>
		private static string MakeRandomAlphabets()
		{
			// Picks three characters from codes 64 through 89, because Next(26) returns 0 to 25,
			// and returns them encrypted.
			System.Random R = GlobalInstances.RandomObject;
			int rndA = R.Next(26) + 65 - 1;
			int rndB = R.Next(26) + 65 - 1;
			int rndC = R.Next(26) + 65 - 1;
			return StringCipher.Encrypt("" + (char)rndA +(char)rndB+(char)rndC, IDPASSPHASE);
		}


		#endregion



	}


}
