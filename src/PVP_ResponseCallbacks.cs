/*
 * Handles the replies to the PVP mode's network requests, plus two helpers that build and read a
 * hero party table query. Almost every callback takes an error string and a reply string. On an
 * error it logs and stops; otherwise it logs the reply and, where needed, parses it and passes the
 * result to response-logic methods elsewhere. The two-string signature carries no request context,
 * so each request's inputs and outputs live in public static fields. A caller sets those fields
 * before the request starts, and the callback reads them back; a second request of the same kind
 * overwrites them. ParseGetItemResponse turns a delimited 14-token reply into a GetItemResponse
 * item keyed by attribute name, and most read callbacks go through it.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using PrilaTro;
using PrilaTro.Database;
using PrilaTro.PVP_Mode;
using AldeZoUtil;
using UnityEngine;
using Amazon.Runtime; 
using Amazon.DynamoDBv2; 
using Amazon.DynamoDBv2.Model;

/// <summary>
/// Holds only static members, so all callback state is shared process-wide.
/// </summary>
public class PVP_ResponseCallbacks
{
	/// <summary>
	/// Key passed to StringCipher.Decrypt for each encrypted dice field read in
	/// GetMultiplayerDataDiceStructFromServer_GetItemCallback.
	/// </summary>
	private const string DiceDataKey = "<cipher-key-placeholder>";

	//////////help functions///////////////
	public static string PutIntoHeroPartyTable_playerID;
	/// <summary>
	/// Inputs to HeroPartyClient.PutIntoHeroPartyTable_BODY, set before the server-time request and
	/// read back in PutIntoHeroPartyTable_GetServerTimeStampCallback. The range key is passed by
	/// ref, so whatever the body writes to it stays in this field.
	/// </summary>
	public static string PutIntoHeroPartyTable_displayname;
	public static int PutIntoHeroPartyTable_level;
	public static List<MemoryStream> PutIntoHeroPartyTable_battledata;
	public static string PutIntoHeroPartyTable_rangekey;
	public static string PutIntoHeroPartyTable_ration;
	
	/// <summary>
	/// RetrieveSpecificEnemy_RootCallback fills the level list from the reply, then passes it with
	/// the package, hero index and player id to
	/// HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic.
	/// </summary>
	public static Dictionary<int,int> GetFromHeroPartyTableByIDAndHeroIndex_levellist = null;
	public static HeroPartyPackage GetFromHeroPartyTableByIDAndHeroIndex_ret = null;
	public static int GetFromHeroPartyTableByIDAndHeroIndex_heroindex = 0;
	public static string GetFromHeroPartyTableByIDAndHeroIndex_playerid = string.Empty;
	
	/// <summary>
	/// Read by GetFromHeroPartyTableByIDAndHeroIndex_GetItemCallback; the stream index is passed by
	/// ref, so the response logic's output lands here.
	/// </summary>
	public static int GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_heroindex = 0;
	public static string GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_playerid = string.Empty;
	public static int GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_OutStreamIndex = 0;
	
	/// <summary>
	/// Filled by ref in RetrieveBattleRecord_RootCallback, then passed on to
	/// PVP_GameManager.RetrieveBattleRecord_ResponseLogic.
	/// </summary>
	public static List<MemoryStream> GetBattleEntryFromTable_streamList = null;
	public static string GetBattleEntryFromTable_GetItemCallback_version = string.Empty;
	
	/// <summary>
	/// Player ids forwarded to the matching PVP_GameManager response logic once the trophy dice
	/// replies arrive.
	/// </summary>
	public static string SendTrophyDiceToServer_playerid = string.Empty;
	public static string GetTrophyDiceFromServer_playerid = string.Empty;
	
	public static string GetMultiPlayerDataDice_playerID = string.Empty;
	/// <summary>
	/// Filled by ref in ReadMultiplayerDataDice_ResponseLogic, then given with the player id and
	/// delegate to PVP_NetworkEvents.GetMultiPlayerDataDice_ResponseLogic.
	/// </summary>
	public static PlayerDataClient.MultiPlayerDiceStruct GetMultiPlayerDataDice_mpDs;
	public static PVP_NetworkEvents.GotDataDice GetMultiPlayerDataDice_inFunctionCall;
	/// <summary>
	/// Output filled by ref in PVP_NetworkEvents.GetDateTimeFromAmazonAsync_ResponseLogic, which
	/// also receives the delegate on the next line.
	/// </summary>
	public static DateTime GetDateTimeFromAmazonAsync_outDTime;
	public static PVP_NetworkEvents.DateTimeFunc GetDateTimeFromAmazonAsync_inFunctionCall = null;
	
	/// <summary>
	/// Target player and dice struct for the write that WriteMultiPlayerDiceStruct_RootCallback
	/// sends once the server time arrives.
	/// </summary>
	public static string WriteMultiPlayerDiceStruct_playerID = string.Empty;
	public static PlayerDataClient.MultiPlayerDiceStruct WriteMultiPlayerDiceStruct_mpDs;
	
	/// <summary>
	/// Arguments forwarded to serverheroparty.MakePartyFromStream_ResponseLogic by
	/// MakePartyFromStream_RootCallback.
	/// </summary>
	public static string MakePartyFromStream_playerid = string.Empty;
	public static string MakePartyFromStream_displayname = string.Empty;
	public static PrilaTro.Player MakePartyFromStream_localplayer = null;
	public static int MakePartyFromStream_SelectedLocalPlayerID = 0;
	public static int MakePartyFromStream_level = 0;
	public static int MakePartyFromStream_ResponseLogic_MakePartyFromStream_level = 0;
	
	/// <summary>
	/// Inputs to HeroPartyClient.UpdateHeroPartyTable_BODY, read back in
	/// UpdateHeroPartyTable_GetServerTimeStampCallback.
	/// </summary>
	public static string UpdateHeroPartyTable_playerID;
	public static int UpdateHeroPartyTable_level;
	public static Dictionary<int,int> UpdateHeroPartyTable_rationDict;
	
	/// <summary>
	/// Package and hero index that OnRetrieveSpecificEnemySucceeded_RootCallback hands to
	/// OnReceiveSucceed.
	/// </summary>
	public static HeroPartyPackage RetrieveSpecificEnemy_ResponseLogic_pack = null;
	public static int RetrieveSpecificEnemy_ResponseLogic_outHeroIndex = 0;
	
	//////////////////////////////////////
	
	public static void GetFromHeroPartyTable_BeforeQueryLogic (ref int state, ref bool getOld, ref bool scanIndexDirection,
		ref HeroPartyPackage ret, ref HeroPartyPackage futureOut,
		ref Dictionary<string,Condition> keyConditions,
		ref string rangekey, ref int c, ref QueryRequest queryRequest)
	{
		// The state picks which side of the range key to look at. States 0 and 2 ask for
		// randomvalue below the key, states 1 and 3 for randomvalue above it. The scan direction
		// decides which single match comes back first: forward gives the lowest sort value,
		// backward the highest. keyConditions must not already hold "randomvalue" or "level",
		// because Dictionary.Add throws on a duplicate key. The caller therefore needs a fresh
		// dictionary for each call.
		switch (state)
		{
		case 0:
		{
			// getOld is consumed here: only the first state-0 query after it is set scans
			// backward, and later state-0 queries scan forward.
			if (!getOld)
			{
				scanIndexDirection = true;
				
			}
			else
			{
				scanIndexDirection = false;
				getOld = false;
			}
			
			keyConditions.Add("randomvalue", new Condition().WithComparisonOperator ("LT")
			                  .WithAttributeValueList(new AttributeValue().WithS(rangekey)));
		}
			break;
		case 1:
		{
			scanIndexDirection = false;
			keyConditions.Add("randomvalue", new Condition().WithComparisonOperator ("GT")
			                  .WithAttributeValueList(new AttributeValue().WithS(rangekey)));
			
		}
			break;
		case 2:
		{
			// In states 2 and 3, an already found futureOut is taken as the result and no
			// randomvalue condition is added. The level condition and request below are still
			// built.
			if (futureOut != null)
			{
				ret = futureOut;
			}
			else
			{
				scanIndexDirection = true;
				keyConditions.Add("randomvalue", new Condition().WithComparisonOperator ("LT")
				                  .WithAttributeValueList(new AttributeValue().WithS(rangekey)));
			}
		}
			break;
		case 3:
		{
			if (futureOut != null)
			{
				ret = futureOut;
			}
			else
			{
				scanIndexDirection = false;
				keyConditions.Add("randomvalue", new Condition().WithComparisonOperator ("GT")
				                  .WithAttributeValueList(new AttributeValue().WithS(rangekey)));
			}
		}
			break;
		}
		
		// Added in every state; c is the level being searched, sent as a DynamoDB number.
		keyConditions.Add("level", new Condition().WithComparisonOperator ("EQ")
		                  .WithAttributeValueList(new AttributeValue().WithN(c.ToString())));
		
		// Queries randomvalueindex for at most one item at level c. It asks for TOTAL consumed
		// capacity so the response handler can print it.
		queryRequest = new QueryRequest ()
			.WithTableName("web_heroparty_v2")
				.WithIndexName("randomvalueindex")
				.WithKeyConditions(keyConditions.ToArray())
				.WithLimit(1)
				.WithScanIndexForward(scanIndexDirection)
				.WithReturnConsumedCapacity("TOTAL");

	}
	
	/// <summary>
	/// Reads one query's result and moves the search on. It returns 1 when finished, with ret
	/// holding the hit or futureOut, or left unset when nothing was found. It returns 0 when the
	/// caller should build the next query with the updated state and c. Example with level 10 and
	/// both budgets 2, starting at state 0 with c=10: misses visit (0,10), (1,10), (0,9), (1,9),
	/// (0,11), (1,11), (0,8), (1,8), (0,12), (1,12). Then state 2 runs at c=12, and state 3 at c=12
	/// steps to c=7.
	/// </summary>
	public static int GetFromHeroPartyTable_AfterQueryResponseLogic (ref QueryResponse response, ref HeroPartyPackage ret,
		ref int c, ref HeroPartyPackage futureOut, ref DateTime futureDateTime,
		ref int state, ref bool searchLeveUp, ref int curDownLevel, ref int curUpLevel,
		ref int level, ref int code, ref int numTimesToSearchUpwards, ref int numTimesToSearchDownwards)
	{
		
		// print out capacity key used in this query (GetFromHeroPartyTable)
		Console.WriteLine("\nConsumed capacity from heroparty(GetFromHeroPartyTable): " + response.QueryResult.ConsumedCapacity.CapacityUnits + "\n");

		// An empty item list means nothing matched at level c in the current direction.
		var items = response.QueryResult.Items;

		// we found a proper hit
		if (items.Count != 0)
		{
			// Any hit ends the search in any state; the package is parsed from the query result
			// for level c.
			ret = new HeroPartyPackage();
			HeroPartyClient.HandleParseHeroPartyPackage (ref ret, response.QueryResult, c);
			return 1;
		}
		else // no result found for searched level
		{
			Console.WriteLine("No result found on this search (" + state + "). Search at Level:" + c);
			//get oldest
			if (state <2)
			{
				if (state == 1)
				{
					state = 0;
					if (!searchLeveUp)
					{
						curDownLevel++;
						c = level - curDownLevel;
					}
					else
					{
						curUpLevel++;
						c = level + curUpLevel;
					}
					searchLeveUp = !searchLeveUp;
				}
				else
				{
					state++;
				}
				// Checked after every miss in states 0 and 1. Once both step budgets are spent, a
				// stored futureOut ends the search; otherwise the downward-only phase starts at
				// state 2 with c unchanged.
				if (curDownLevel >= numTimesToSearchDownwards &&
				    curUpLevel >= numTimesToSearchUpwards)
				{
					if (futureOut != null)
					{
						ret = futureOut;
						return 1;
					}
					state = 2;
				}
			}
			else
			{
				// States 2 and 3 try both sides at one level, then step one level lower, with no
				// limit but level 1.
				if (state == 3)
				{
					curDownLevel++;
					c = level - curDownLevel;
					// Level 0 does not exist, so the search ends with code 1 and falls back to
					// futureOut if there is one.
					if (c < 1) //c would be level 0 which doesnt exist
					{
						code = 1;
						if (futureOut != null)
						{
							ret = futureOut;
						}
						
						return 1;
					}
					else
					{
						state = 2;
					}
				}
				else
				{
					state = 3;
				}
			}
			// 0 asks the caller to run BeforeQueryLogic and query again with the new state and c.
			return 0;
		}
	}	
	
	/// <summary>
	/// Decrypts the dice fields of a comma-separated 14-token reply into
	/// SignInController.PlayerDiceData. On an error, an all-empty reply or a wrong token count,
	/// nothing is changed.
	/// </summary>
	public static void GetMultiplayerDataDiceStructFromServer_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetMultiplayerDataDiceStructFromServer_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	
		// StringSplitOptions.None keeps empty tokens, so field positions stay fixed: "a,,b" gives
		// three tokens with an empty middle one.
		string[] tokens = _resStr.Split(",".ToCharArray(), StringSplitOptions.None);
		bool isAllNull = true;
		foreach (string s1 in tokens)
		{
			if (!string.IsNullOrEmpty (s1))
			{
				isAllNull = false;
			}
		}
		if (isAllNull)
		{
			DebugLabel.Log("all empty!");
			return;
		}
		if (tokens.Length != 14)
		{
			DebugLabel.Log ("unexpected number of tokens");
			return;
		}
		
		
		else
		{
			// Each field is overwritten only when its token is non-empty, so a missing field keeps
			// its old value. int.Parse throws if the decrypted text is not an integer.
			if (!string.IsNullOrEmpty(tokens[3]))
			{
				PrilaTro.SignInController.PlayerDiceData.FrozenDice = int.Parse
					(StringCipher.Decrypt(tokens[3], DiceDataKey));
			}
			
			//trophy dice --
			if (!string.IsNullOrEmpty(tokens[9]))
			{
				// The chained assignment gives Player.TrophyDiceCount and
				// PlayerDiceData.TrophyDice the same decrypted value.
				Player.TrophyDiceCount = PrilaTro.SignInController.PlayerDiceData.TrophyDice =
					int.Parse(StringCipher.Decrypt(tokens[9], DiceDataKey));
			}
			
			//private trophy dice
			if (!string.IsNullOrEmpty(tokens[7]))
			{
				PrilaTro.SignInController.PlayerDiceData.PrivateDice
					= int.Parse(StringCipher.Decrypt(tokens[7], DiceDataKey));
			}
			
			//uid
			if (!string.IsNullOrEmpty(tokens[13]))
			{
				// Token 13, which ParseGetItemResponse maps to "playerid", is stored here as UID.
				PrilaTro.SignInController.PlayerDiceData.UID = StringCipher.Decrypt(tokens[13], DiceDataKey);
			}
			
			//timestamp
			if (!string.IsNullOrEmpty(tokens[8]))
			{
				PrilaTro.SignInController.PlayerDiceData.TimeStampString = StringCipher.Decrypt(tokens[8], DiceDataKey);
			}
			
			
		}
	}
	
	/// <summary>
	/// Logs only: the error, or the reply text.
	/// </summary>
	public static void TestPutItem1_Callback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("TestPutItem1_Callback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}

	/// <summary>
	/// Maps the 14 tokens, by position, to the table's attribute names. It reports problems through
	/// the isAllEmpty and possibleError flags instead of throwing. When either flag is set, the
	/// item dictionary is not filled.
	/// </summary>
	public static GetItemResponse ParseGetItemResponse (string _resStr)
	{
		GetItemResponse ret = new GetItemResponse ();
		// ToCharArray makes each character of the separator string its own delimiter, rather than
		// the whole string acting as one delimiter.
		string[] tokens = _resStr.Split(PrilaTro.Game1.g_tommySeparator.ToCharArray(), StringSplitOptions.None);
		bool isAllEmpty = true;
		foreach (string s1 in tokens)
		{
			if (!string.IsNullOrEmpty (s1))
			{
				isAllEmpty = false;
			}
		}
		if (isAllEmpty)
		{
			DebugLabel.Log("response all empty");
			ret.isAllEmpty = true;
			return ret;
		}
		// Every token is logged so a malformed reply can be inspected.
		if (tokens.Length != 14)
		{
			DebugLabel.Log ("unexpected number of tokens: " + tokens.Length);
			for (int i = 0; i < tokens.Length; i++)
			{
				DebugLabel.Log ("tokens[" + i + "] = " + tokens[i]);
			}
			ret.possibleError = true;
			return ret;
		}
		else
		{
			ret.GetItemResult.ConsumedCapacity = new ConsumedCapacity();
			ret.GetItemResult.Item = new Dictionary<string, AttributeValue>();
			// Empty tokens are skipped, so the item holds only the attributes present, and
			// consumers must check a key exists before reading it. "version" is stored as a number
			// and the two battle fields as binary sets. All other tokens are stored as raw string
			// text with no decryption.
			if (!string.IsNullOrEmpty(tokens[0]))
			{
				ret.GetItemResult.Item.Add("version", new AttributeValue{N = tokens[0]});
			}
			
			if (!string.IsNullOrEmpty(tokens[1]))
			{
				ret.GetItemResult.Item.Add("battlerecords", new AttributeValue{ BS 
					= PlayerPrefsSerializer.StringToListOfMemoryStream(tokens[1])});
			}
			
			if (!string.IsNullOrEmpty(tokens[2]))
			{
				ret.GetItemResult.Item.Add("battledata", new AttributeValue{ BS 
					= PlayerPrefsSerializer.StringToListOfMemoryStream(tokens[2])});
			}
			
			if (!string.IsNullOrEmpty(tokens[3]))
			{
				ret.GetItemResult.Item.Add("frozendice", new AttributeValue{S = tokens[3]});
			}
			
			if (!string.IsNullOrEmpty(tokens[4]))
			{
				ret.GetItemResult.Item.Add("heroindex", new AttributeValue{S = tokens[4]});
			}
			
			if (!string.IsNullOrEmpty(tokens[5]))
			{
				ret.GetItemResult.Item.Add("levelstatus", new AttributeValue{S = tokens[5]});
			}
			
			if (!string.IsNullOrEmpty(tokens[6]))
			{
				ret.GetItemResult.Item.Add("leveltoheroindex", new AttributeValue{S = tokens[6]});
			}
			
			if (!string.IsNullOrEmpty(tokens[7]))
			{
				ret.GetItemResult.Item.Add("privatetrophydice", new AttributeValue{S = tokens[7]});
			}
			
			if (!string.IsNullOrEmpty(tokens[8]))
			{
				ret.GetItemResult.Item.Add("timestamp", new AttributeValue{S = tokens[8]});
			}
			
			if (!string.IsNullOrEmpty(tokens[9]))
			{
				ret.GetItemResult.Item.Add("trophydice", new AttributeValue{S = tokens[9]});
			}
			
			if (!string.IsNullOrEmpty(tokens[10]))
			{
				ret.GetItemResult.Item.Add("displayname", new AttributeValue{S = tokens[10]});
			}
			
			if (!string.IsNullOrEmpty(tokens[11]))
			{
				ret.GetItemResult.Item.Add("ration", new AttributeValue{S = tokens[11]});
			}
			
			if (!string.IsNullOrEmpty(tokens[12]))
			{
				ret.GetItemResult.Item.Add("randomvalue", new AttributeValue{S = tokens[12]});
			}
			
			if (!string.IsNullOrEmpty(tokens[13]))
			{
				ret.GetItemResult.Item.Add("playerid", new AttributeValue{S = tokens[13]});
			}
			
			return ret;
		}
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void PutAllHeroesIntoXTable_PutItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("PutAllHeroesIntoXTable_PutItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	
	/// <summary>
	/// The timestamp text is only logged. A successful reply triggers the put using the fields
	/// parked earlier; an error means the put never runs.
	/// </summary>
	public static void PutIntoHeroPartyTable_GetServerTimeStampCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("PutIntoHeroPartyTable_GetServerTimeStampCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response timestamp:" + _resStr);
		PrilaTro.Database.HeroPartyClient.PutIntoHeroPartyTable_BODY (PutIntoHeroPartyTable_playerID, PutIntoHeroPartyTable_displayname,
		                                                     PutIntoHeroPartyTable_level,
		                                                     PutIntoHeroPartyTable_battledata, ref PutIntoHeroPartyTable_rangekey, PutIntoHeroPartyTable_ration);
	}
	
	/// <summary>
	/// Passes the raw reply text to the response logic, which fills
	/// GetDateTimeFromAmazonAsync_outDTime and receives the stored delegate.
	/// </summary>
	public static void GetDateTimeFromAmazonAsync_RootCallback(string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetDateTimeFromAmazonAsync_RootCallback");
		if (!string.IsNullOrEmpty(_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		string responseDateTime = _resStr;
		DebugLabel.Log ("response timestamp:" + responseDateTime);
		
		PVP_NetworkEvents.GetDateTimeFromAmazonAsync_ResponseLogic(ref GetDateTimeFromAmazonAsync_outDTime,
		                                                           GetDateTimeFromAmazonAsync_inFunctionCall,
		                                                           responseDateTime);
	}
	
	/// <summary>
	/// On an error the struct is not written at all.
	/// </summary>
	public static void WriteMultiPlayerDiceStruct_RootCallback(string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetDateTimeFromAmazonAsync_RootCallback");
		if (!string.IsNullOrEmpty(_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		string responseDateTime = _resStr;
		DebugLabel.Log ("response timestamp:" + responseDateTime);
		
		// The write runs only after the server time reply and uses the fields set before that
		// request, stamped with the time the reply gives (the struct was stored before
		// WriteMultiPlayerDiceStruct stamped its own copy).
		WriteMultiPlayerDiceStruct_mpDs.TimeStampString = responseDateTime;
		PlayerDataClient.WriteMultiplayerDataDice(WriteMultiPlayerDiceStruct_playerID, WriteMultiPlayerDiceStruct_mpDs);
	}
	
	/// <summary>
	/// Replies over 1024 characters are logged by length only.
	/// </summary>
	public static void GetMultiPlayerDataDice_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetMultiPlayerDataDice_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
		
		// Fills the parked struct first, because the next call receives it after the read.
		PlayerDataClient.ReadMultiplayerDataDice_ResponseLogic(response, ref GetMultiPlayerDataDice_mpDs,
		                                                  GetMultiPlayerDataDice_playerID, GetMultiPlayerDataDice_inFunctionCall);
		// The parse flag becomes an int: 1 when the token count was wrong, else 0.
		int possibleError = (response.possibleError == true) ? 1 : 0;
		
		PVP_NetworkEvents.GetMultiPlayerDataDice_ResponseLogic(possibleError, GetMultiPlayerDataDice_inFunctionCall,
		                                                  GetMultiPlayerDataDice_playerID, GetMultiPlayerDataDice_mpDs);
	}
	
	/// <summary>
	/// On success the GettingDateTimeFromServer flag is cleared and the update runs with the parked
	/// fields. On an error the flag keeps its value and no update is made.
	/// </summary>
	public static void UpdateHeroPartyTable_GetServerTimeStampCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("PutIntoHeroPartyTable_GetServerTimeStampCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		PrilaTro.ServerDateTime.GettingDateTimeFromServer = false;

        PrilaTro.Database.HeroPartyClient.UpdateHeroPartyTable_BODY(UpdateHeroPartyTable_playerID, UpdateHeroPartyTable_level, UpdateHeroPartyTable_rationDict);
        PrilaTro.ServerDateTime.GettingDateTimeFromServer = false;

    }
	
	
	/// <summary>
	/// Unlike most callbacks here, an error is reported to serverheroparty.OnReceiveFailure so the
	/// party request does not wait silently.
	/// </summary>
	public static void MakePartyFromStream_RootCallback(string _errStr, string _resStr)
	{
		DebugLabel.Log ("MakePartyFromStream_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			PVP_GameManager.serverheroparty.OnReceiveFailure(_errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);

		// A result counts as valid only when the reply was non-empty, had 14 tokens, and produced
		// an item dictionary.
		bool receivedValidResult = (response.isAllEmpty == false && response.possibleError == false && response.GetItemResult.Item != null);
		PVP_GameManager.serverheroparty.MakePartyFromStream_ResponseLogic(receivedValidResult,
		                                                                  MakePartyFromStream_localplayer, MakePartyFromStream_playerid,
		                                                                  MakePartyFromStream_displayname,
		                                                                  MakePartyFromStream_SelectedLocalPlayerID,
		                                                                  MakePartyFromStream_level);
	}
	

	/// <summary>
	/// Logs only; nothing is forwarded.
	/// </summary>
	public static void MakePartyFromStream_AutoUploadParty_Callback(string _errStr, string _resStr)
	{
		DebugLabel.Log ("MakePartyFromStream_AutoUploadParty_Callback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void PutIntoHeroPartyTable_PutItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("PutIntoHeroPartyTable_PutItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void UpdateHeroPartyTable_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("UpdateHeroPartyTable_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void UpdateHeroRandomValueWithTime_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("UpdateHeroRandomValueWithTime_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void DeleteFromHeroPartyTable_DeleteItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("DeleteFromHeroPartyTable_DeleteItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	public static void GetFromHeroPartyTableX_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetFromHeroPartyTableX_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
	}
	
	/// <summary>
	/// Stores the package built by the response logic in GetFromHeroPartyTableByIDAndHeroIndex_ret,
	/// where RetrieveSpecificEnemy_RootCallback later reads it.
	/// </summary>
	public static void GetFromHeroPartyTableByIDAndHeroIndex_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetFromHeroPartyTableByIDAndHeroIndex_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
		
		GetFromHeroPartyTableByIDAndHeroIndex_ret
			= PrilaTro.Database.HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex_GetItemResponseLogic(response,
			                                                                                                GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_heroindex,
			                                                                                                GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_playerid,
			                                                                                                ref GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic_OutStreamIndex);
	}

	public static void _GetLevelStatusFromTable_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("_GetLevelStatusFromTable_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
	}
	
	public static void SaveLevelStatusToTable_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("SaveLevelStatusToTable_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Both paths end in PVP_GameManager.RetrieveSpecificEnemy_ResponseLogic. The status argument
	/// is 0 on a good reply and 1 otherwise. The stream index starts at -1.
	/// </summary>
	public static void RetrieveSpecificEnemy_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("RetrieveSpecificEnemy_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			int errStreamIndex = -1;
			// The error path still notifies the game manager, with status 1 and stream index -1,
			// passing whatever package is currently stored.
			PVP_GameManager.RetrieveSpecificEnemy_ResponseLogic(GetFromHeroPartyTableByIDAndHeroIndex_ret,
			    PrilaTro.Game1.g_self.localplayer,
				1, ref errStreamIndex);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen: "+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);

		// The level list must be filled before the next call, which reads it.
		PlayerDataClient.GetLevelToHeroIndexListFromTable_ResponseLogic(response,
		                                                                ref GetFromHeroPartyTableByIDAndHeroIndex_levellist);
		int outStreamIndex = -1;
		PrilaTro.Database.HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex_ResponseLogic(
			GetFromHeroPartyTableByIDAndHeroIndex_ret,
			GetFromHeroPartyTableByIDAndHeroIndex_levellist,
		    GetFromHeroPartyTableByIDAndHeroIndex_heroindex,
			GetFromHeroPartyTableByIDAndHeroIndex_playerid,
			ref outStreamIndex
			);
		// Status 0 needs a reply with 14 tokens that is not all empty; anything else keeps 1.
		int receivedValidResult = 1;
		if (response != null && response.possibleError == false && response.isAllEmpty == false && string.IsNullOrEmpty(_errStr))
		{
			receivedValidResult = 0;
		}
		PVP_GameManager.RetrieveSpecificEnemy_ResponseLogic(GetFromHeroPartyTableByIDAndHeroIndex_ret,
		    PrilaTro.Game1.g_self.localplayer,
			receivedValidResult, ref outStreamIndex);
	}
	
	/// <summary>
	/// The error path returns without notifying the game manager.
	/// </summary>
	public static void RetrieveBattleRecord_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("RetrieveBattleRecord_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen: "+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);

		PlayerDataClient.GetBattleEntryFromTable_GetItemResponseLogic(response,
		                                                              ref GetBattleEntryFromTable_streamList,
		                                                              ref GetBattleEntryFromTable_GetItemCallback_version);
		// Only a wrong token count gives status 1 here. An all-empty reply still counts as status
		// 0, unlike in RetrieveSpecificEnemy_RootCallback.
		int receivedValidResult = 0;
		if (!(response != null && response.possibleError == false &&
		    string.IsNullOrEmpty(_errStr)))
		{
			receivedValidResult = 1;
		}
		PVP_GameManager.RetrieveBattleRecord_ResponseLogic(receivedValidResult,
		                                                   GetBattleEntryFromTable_streamList,
		                                                   GetBattleEntryFromTable_GetItemCallback_version);
	}

	/// <summary>
	/// The error path returns early, so the game manager hears only about successful sends.
	/// </summary>
	public static void SendTrophyDiceToServer_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("SendTrophyDiceToServer_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen: "+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		
		// On this path the error string is empty, so status 0 is passed with the parked player id.
		int receivedValidResult = string.IsNullOrEmpty(_errStr) ? 0 : 1;
		
		PVP_GameManager.SendTrophyDiceToServer_ResponseLogic(receivedValidResult, SendTrophyDiceToServer_playerid);
	}

	/// <summary>
	/// Reads the trophy dice from the reply into PVP_GameManager's field for the local player, then
	/// signals the game manager.
	/// </summary>
	public static void ReadOriginalPrivateTrophyDiceFromServer_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("ReadOriginalPrivateTrophyDiceFromServer_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);

		PlayerDataClient._ReadTrophyDiceFromServer_ResponseLogic (ref response,
			ref PVP_GameManager.LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles);
		int receivedValidResult = string.IsNullOrEmpty(_errStr) ? 0 : 1;
		PVP_GameManager.ReadOriginalPrivateTrophyDiceFromServer_ResponseLogic(receivedValidResult);
	}

	/// <summary>
	/// Same as ReadOriginalPrivateTrophyDiceFromServer_RootCallback, but fills the opponent's field
	/// and calls the opponent's response logic.
	/// </summary>
	public static void Server_HeroParty_OnReceiveSucceed_ReadOponentsPrivateTrophyDiceFromServer_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("Server_HeroParty_OnReceiveSucceed_ReadOponentsPrivateTrophyDiceFromServer_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}

		GetItemResponse response = ParseGetItemResponse(_resStr);
		PlayerDataClient._ReadTrophyDiceFromServer_ResponseLogic (ref response,
			ref PVP_GameManager.Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles);
		
		int receivedValidResult = string.IsNullOrEmpty(_errStr) ? 0 : 1;
		PVP_GameManager.ReadOponentsPrivateTrophyDiceFromServer_ResponseLogic (receivedValidResult);
	}
	
	/// <summary>
	/// Ignores its arguments. It sets the DynamoDB client's g_callback to
	/// OnRetrieveSpecificEnemySucceeded_RootCallback before calling the game manager, so that
	/// handler is already stored when OnRetrieveSpecificEnemySucceeded runs.
	/// </summary>
	public static void OnRetrieveSpecificEnemySucceeded_ReadOponentsPrivateTrophyDiceFromServer_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("OnRetrieveSpecificEnemySucceeded_ReadOponentsPrivateTrophyDiceFromServer_RootCallback");
		PlayerDataClient.mDynamoDBClient.g_callback = OnRetrieveSpecificEnemySucceeded_RootCallback;
		PVP_GameManager.OnRetrieveSpecificEnemySucceeded();
	}

	/// <summary>
	/// Ignores its arguments and uses only the parked package and hero index.
	/// </summary>
	public static void OnRetrieveSpecificEnemySucceeded_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("OnRetrieveSpecificEnemySucceeded_RootCallback");

		// A parked index of -1 is replaced with 0, and the field keeps the 0 afterward.
		if (RetrieveSpecificEnemy_ResponseLogic_outHeroIndex == -1)
		{
			DebugLabel.Log("defaulting outHeroIndex to 0");
			RetrieveSpecificEnemy_ResponseLogic_outHeroIndex = 0;
		}
		PVP_GameManager.serverheroparty.OnReceiveSucceed(RetrieveSpecificEnemy_ResponseLogic_pack,
		                                                 RetrieveSpecificEnemy_ResponseLogic_outHeroIndex);
	}

	
	/// <summary>
	/// The trophy count starts at 0 and is passed by ref to be filled from the reply before it goes
	/// to the game manager with the parked player id.
	/// </summary>
	public static void GetTrophyDiceFromServer_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetTrophyDiceFromServer_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
		int outTrophyDice = 0;
		PlayerDataClient._ReadTrophyDiceFromServer_ResponseLogic (ref response, ref outTrophyDice);
		int receivedValidResult = string.IsNullOrEmpty(_errStr) ? 0 : 1;
		PVP_GameManager.GetTrophyDiceFromServer_ResponseLogic(receivedValidResult, outTrophyDice, GetTrophyDiceFromServer_playerid);
	}

	/// <summary>
	/// Logs only.
	/// </summary>
	public static void PushOpponentToNewTime_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("PushOpponentToNewTime_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
	}
	
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void WriteBattleEntryToTable_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("WriteBattleEntryToTable_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void WriteMultiplayerDataDice_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("WriteMultiplayerDataDice_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void WriteFrozenTrophyDiceToServer_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("WriteFrozenTrophyDiceToServer_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}

	/// <summary>
	/// Logs only; the reply is not parsed.
	/// </summary>
	public static void ReadFrozenTrophyDice_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("ReadFrozenTrophyDice_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}

	/// <summary>
	/// Logs only.
	/// </summary>
	public static void WriteTimeStampToServer_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("WriteTimeStampToServer_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only; the reply is not parsed.
	/// </summary>
	public static void ReadTimeStampDice_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("ReadTimeStampDice_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}

	/// <summary>
	/// Logs only.
	/// </summary>
	public static void WriteCurrentHeroIndex_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("WriteCurrentHeroIndex_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// The hero index is read into PVP_GameManager.CurrentHeroIndex before SetUpPVP_Response runs
	/// for the local player. On an error neither step runs.
	/// </summary>
	public static void SetUpPVP_RootCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("SetUpPVP_RootCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		if (_resStr.Length > 1024)
		{DebugLabel.Log("responselen:"+_resStr.Length);}
		else
		{
			DebugLabel.Log ("response:" + _resStr);
		}
		GetItemResponse response = ParseGetItemResponse(_resStr);
		
		PlayerDataClient.ReadCurrentHeroIndex_AfterGetItemResponseLogic (response,
		                                                                 ref PVP_GameManager.CurrentHeroIndex);
		PrilaTro.PVP_GameManager.SetUpPVP_Response (Game1.g_self.localplayer);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void ClearBattleEntryFromTable_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("ClearBattleEntryFromTable_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only.
	/// </summary>
	public static void SaveDeviceEndPointToTable_UpdateItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("SaveDeviceEndPointToTable_UpdateItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
	
	/// <summary>
	/// Logs only; the reply is not parsed.
	/// </summary>
	public static void GetDeviceEndPointFromTable_GetItemCallback (string _errStr, string _resStr)
	{
		DebugLabel.Log ("GetDeviceEndPointFromTable_GetItemCallback");
		
		if (!string.IsNullOrEmpty (_errStr))
		{
			Debug.LogError ("error:" + _errStr);
			return;
		}
		
		DebugLabel.Log ("response:" + _resStr);
	}
}
