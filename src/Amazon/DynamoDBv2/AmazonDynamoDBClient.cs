/*
 * Stands in for the DynamoDB client by turning GetItem, PutItem, Query and UpdateItem requests
 * into flat lists of string name/value pairs and posting them to PHP scripts under
 * PrilaTro.ServerSettings.BaseUrl. Each of those four builds its pairs in order, finds the
 * UnityWebRequest component on the scene object named XNAEntry, and passes it the URL, the pairs
 * and the shared g_callback. Each then returns null, so a reply reaches the caller only through
 * that callback, which must be assigned before any of these calls. Most other members only log an
 * error and return null. DeleteItem returns an empty response without posting anything.
 */
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using System;
using System.Collections.Generic;
using System.Security;
using Amazon.Runtime.Internal;
using UnityEngine;

namespace Amazon.DynamoDBv2
{
    public class AmazonDynamoDBClient : AmazonWebServiceClient, AmazonDynamoDB
    {
		public QueryResponse g_mostRecentQueryResponse;
		/// <summary>
		/// Callback handed to every post made by GetItem, PutItem, Query and UpdateItem, so all
		/// four share one handler; reassigning it between calls changes which handler gets the
		/// later replies.
		/// </summary>
		public MyDelegates.WWWPostCallback g_callback;
		public MyDelegates.WWWPostCallback g_timeRelatedCallback;
        
		public AmazonDynamoDBClient()
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(AmazonDynamoDBConfig config)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(AWSCredentials credentials)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(RegionEndpoint region)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(AWSCredentials credentials, AmazonDynamoDBConfig clientConfig)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(AWSCredentials credentials, RegionEndpoint region)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, AmazonDynamoDBConfig clientConfig)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
        {
            
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, string awsSessionToken)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, string awsSessionToken, AmazonDynamoDBConfig clientConfig)
        {
            Debug.LogError("aws not implemented");
        }

        public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, string awsSessionToken, RegionEndpoint region)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// This and the other Begin, End, batch and table methods below only log an error and
        /// return null, so callers must not use their results.
        /// </summary>
        public BatchGetItemResponse BatchGetItem(BatchGetItemRequest batchGetItemRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public BatchWriteItemResponse BatchWriteItem(BatchWriteItemRequest batchWriteItemRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginBatchGetItem(BatchGetItemRequest batchGetItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
            
        }

        public IAsyncResult BeginBatchWriteItem(BatchWriteItemRequest batchWriteItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
            
        }

        public IAsyncResult BeginCreateTable(CreateTableRequest createTableRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginDeleteItem(DeleteItemRequest deleteItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginDeleteTable(DeleteTableRequest deleteTableRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginDescribeTable(DescribeTableRequest describeTableRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginGetItem(GetItemRequest getItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginListTables(ListTablesRequest listTablesRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginPutItem(PutItemRequest putItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginQuery(QueryRequest queryRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginScan(ScanRequest scanRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
            
        }

        public IAsyncResult BeginUpdateItem(UpdateItemRequest updateItemRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public IAsyncResult BeginUpdateTable(UpdateTableRequest updateTableRequest, AsyncCallback callback, object state)
        {
            Debug.LogError("aws not implemented");
            return null;
            
        }

        public CreateTableResponse CreateTable(CreateTableRequest createTableRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        /// <summary>
        /// Posts nothing and logs nothing; the caller gets a new empty response whatever the
        /// request holds.
        /// </summary>
        public DeleteItemResponse DeleteItem(DeleteItemRequest deleteItemRequest)
        {
            return new DeleteItemResponse();
        }

        public DeleteTableResponse DeleteTable(DeleteTableRequest deleteTableRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public DescribeTableResponse DescribeTable(DescribeTableRequest describeTableRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public BatchGetItemResponse EndBatchGetItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public BatchWriteItemResponse EndBatchWriteItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public CreateTableResponse EndCreateTable(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public DeleteItemResponse EndDeleteItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public DeleteTableResponse EndDeleteTable(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public DescribeTableResponse EndDescribeTable(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public GetItemResponse EndGetItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public ListTablesResponse EndListTables(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public PutItemResponse EndPutItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public QueryResponse EndQuery(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
            
        }

        public ScanResponse EndScan(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public UpdateItemResponse EndUpdateItem(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public UpdateTableResponse EndUpdateTable(IAsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public GetItemResponse GetItem(GetItemRequest getItemRequest)
        {
			Debug.Log("GetItem has been called");


			// The script path is joined straight onto the base URL, so BaseUrl must not end in a
			// slash or the URL gets a double slash.
			string url = PrilaTro.ServerSettings.BaseUrl + "/aws-php-sample/getitem.php";
			List<System.Collections.Generic.KeyValuePair<string,string>> post_data = new List<System.Collections.Generic.KeyValuePair<string, string>>();
			// Every post built in this class begins with the same auth field followed by the table
			// name.
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tddw_auth","YOUR_TABLE_AUTH_KEY"));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tablename",getItemRequest.TableName));
			
			// Each key attribute is sent as a field named after the attribute; S is checked before
			// N, so an attribute with S "abc" and N "5" sends "abc".
			foreach (System.Collections.Generic.KeyValuePair<string,AttributeValue> pair in getItemRequest.Key)
			{
				if (!string.IsNullOrEmpty(pair.Value.S))
				{
					Debug.Log("Key:"+pair.Key+",S:"+pair.Value.S);
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.S));
				}
				else if (!string.IsNullOrEmpty(pair.Value.N))
				{
					Debug.Log("Key:"+pair.Key+",N:"+pair.Value.N);
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.N));
				}
				else
				{
					// A key with neither S nor N set is logged and left out of the post, which
					// then goes ahead without that key.
					Debug.LogError("unexpected key type");
				}
			}
			// The flag is sent as the literal text "true" or "false".
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("consistentread",getItemRequest.ConsistentRead?"true":"false"));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("returnconsumedcapacity", getItemRequest.ReturnConsumedCapacity));
			// Each requested attribute becomes a field whose name is the attribute and whose value
			// is always "a".
			foreach (string attrib in getItemRequest.AttributesToGet)
			{
				string useAttrib = string.Empty;
				// Without this renaming, a request whose key and requested attributes both contain
				// "playerid" would post two fields with the same name.
				if (attrib == "playerid")
				{
					useAttrib = "playeridfromitem";
				}
				else
				{
					useAttrib = attrib;
				}
				post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(useAttrib, "a"));
				
			}
			// GameObject.Find only finds active objects and returns null otherwise, in which case
			// GetComponent throws, so an active XNAEntry object must be in the scene.
			UnityWebRequest XNAEntry = GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			XNAEntry.PostWithoutData(url,post_data,g_callback);
			
			// The response is never built here; the result arrives later through g_callback.
			return null;
        }

        public ListTablesResponse ListTables()
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public ListTablesResponse ListTables(ListTablesRequest listTablesRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }
        
        /// <summary>
        /// Declared without override or new, this hides the base method, so a call made through an
        /// AmazonWebServiceClient reference runs the base version instead.
        /// </summary>
        protected void pauseExponentially(int retries)
        {
            Debug.LogError("aws not implemented");
        }
        
        public PutItemResponse PutItem(PutItemRequest putItemRequest)
        {
            Debug.Log("PutItem has been called");
			string url = PrilaTro.ServerSettings.BaseUrl + "/aws-php-sample/putitem.php";
			Debug.Log("tablename"+putItemRequest.TableName);
			List<System.Collections.Generic.KeyValuePair<string,string>> post_data = new List<System.Collections.Generic.KeyValuePair<string, string>>();
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tddw_auth","YOUR_TABLE_AUTH_KEY"));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tablename",putItemRequest.TableName));
			
			// Item attributes are sent under their own names, checked in the order S, N, then the
			// binary set BS.
			foreach (System.Collections.Generic.KeyValuePair<string,AttributeValue> pair in putItemRequest.Item)
			{
				if (!string.IsNullOrEmpty(pair.Value.S))
				{
					Debug.Log("Key:"+pair.Key+",S:"+pair.Value.S);
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.S));
				}
				else if (!string.IsNullOrEmpty(pair.Value.N))
				{
					Debug.Log("Key:"+pair.Key+",N:"+pair.Value.N);
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.N));
				}
				else if (pair.Value.BS != null)
				{
					// The whole binary set is packed into one string by PlayerPrefsSerializer, so
					// it travels as a single field.
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,PlayerPrefsSerializer.ListOfMemoryStreamsToString(pair.Value.BS)));
				}
				else
				{
					// An attribute with none of the three set is logged and dropped while the rest
					// of the item is still posted.
					Debug.LogError("format not supported yet");
				}
			}
			
			UnityWebRequest XNAEntry = GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			XNAEntry.PostWithoutData(url,post_data,g_callback);
			
			return null;
        }

        public QueryResponse Query(QueryRequest queryRequest)
        {
			Debug.Log("Query has been called");
			string url = PrilaTro.ServerSettings.BaseUrl + "/aws-php-sample/query.php";
			List<System.Collections.Generic.KeyValuePair<string,string>> post_data = new List<System.Collections.Generic.KeyValuePair<string, string>>();
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tddw_auth","YOUR_TABLE_AUTH_KEY"));
			// RequesterID is sent next to the table name so the script receives who asked.
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("requesterid",queryRequest.RequesterID));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tablename",queryRequest.TableName));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("indexname",queryRequest.IndexName));
			// The limit is sent as the plain decimal text of Limit.
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("limit",queryRequest.Limit.ToString()));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("scanindexforward",queryRequest.ScanIndexForward?"true":"false"));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("returnconsumedcapacity",queryRequest.ReturnConsumedCapacity));
			// Only the "level" and "randomvalue" key conditions are understood; each turns into
			// two fields, name_val and name_comp. For example, level with N "5" and operator "GE"
			// posts level_val=5 and level_comp=GE.
			foreach (System.Collections.Generic.KeyValuePair<string,Condition> pair in queryRequest.KeyConditions)
			{
				if ("level" == pair.Key)
				{
					// Only the first entry of AttributeValueList is read, and an empty list throws
					// here; level takes its N value and randomvalue its S value.
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_val", pair.Value.AttributeValueList[0].N));
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_comp", pair.Value.ComparisonOperator));
				}
				else if ("randomvalue" == pair.Key)
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_val", pair.Value.AttributeValueList[0].S));
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_comp", pair.Value.ComparisonOperator));
				}
				else{
					// Conditions on any other attribute are logged and left out, so the post goes
					// ahead without them.
					Debug.LogError ("unrecognized comparison");
					continue;
				}
			}
			
			UnityWebRequest XNAEntry = GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			XNAEntry.PostWithoutData(url,post_data,g_callback);
			return null;
			
        }

        public ScanResponse Scan(ScanRequest scanRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        public UpdateItemResponse UpdateItem(UpdateItemRequest updateItemRequest)
        {
			Debug.Log("UpdateItem has been called");
			string url = PrilaTro.ServerSettings.BaseUrl + "/aws-php-sample/updateitem.php";
			List<System.Collections.Generic.KeyValuePair<string,string>> post_data = new List<System.Collections.Generic.KeyValuePair<string, string>>();
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tddw_auth","YOUR_TABLE_AUTH_KEY"));
			post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>("tablename",updateItemRequest.TableName));
			// Key attributes are checked N first and then S, the reverse of the order used in
			// GetItem.
			foreach(System.Collections.Generic.KeyValuePair<string,AttributeValue> pair in updateItemRequest.Key)
			{
				if (!string.IsNullOrEmpty(pair.Value.N))
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.N));
				}
				else if (pair.Value.S != string.Empty)
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key,pair.Value.S));
				}
				else
				{
					Debug.LogError("unexpected key type: " + pair.Key);
				}
			}
			
			// Each update adds name_act holding the action and then name_val holding the new
			// value, chosen N first, then S, then BS. For example, score with action "PUT" and N
			// "10" posts score_act=PUT and score_val=10.
			foreach(System.Collections.Generic.KeyValuePair<string,AttributeValueUpdate> pair in updateItemRequest.AttributeUpdates)
			{
				post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_act",pair.Value.Action));
				
				if (!string.IsNullOrEmpty(pair.Value.Value.N))
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_val",pair.Value.Value.N));
				}
				else if (!string.IsNullOrEmpty(pair.Value.Value.S))
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_val",pair.Value.Value.S));
				}
				else if (pair.Value.Value.BS != null)
				{
					post_data.Add(new System.Collections.Generic.KeyValuePair<string, string>(pair.Key+"_val",PlayerPrefsSerializer.ListOfMemoryStreamsToString(pair.Value.Value.BS)));
				}
				else
				{
					// The _act field has already been added, so an update whose value has nothing
					// set is posted with an action and no value.
					Debug.LogError("unexpected attrib type: " + pair.Key);
				}
			}
			UnityWebRequest XNAEntry = GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			XNAEntry.PostWithoutData(url,post_data,g_callback);
			// As in the other posting methods, null is returned and the server's reply goes only
			// to g_callback.
			return null;
        }

        public UpdateTableResponse UpdateTable(UpdateTableRequest updateTableRequest)
        {
            Debug.LogError("aws not implemented");
            return null;
        }



    }
}
