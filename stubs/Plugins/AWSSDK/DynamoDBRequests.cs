// Stands in for the AWS SDK's DynamoDB request models the vendored client and its callers use.
using System.Collections.Generic;
using Amazon.Runtime;

namespace Amazon.DynamoDBv2.Model
{
    public class GetItemRequest : AmazonWebServiceRequest
    {
        public GetItemRequest()
        {
            TableName = string.Empty;
            Key = new Dictionary<string, AttributeValue>();
            AttributesToGet = new List<string>();
            ReturnConsumedCapacity = string.Empty;
        }

        public string TableName { get; set; }

        public Dictionary<string, AttributeValue> Key { get; set; }

        public List<string> AttributesToGet { get; set; }

        public bool ConsistentRead { get; set; }

        public string ReturnConsumedCapacity { get; set; }
    }

    /// <summary>
    /// Unlike the SDK's QueryRequest, this class also carries a RequesterID, and the SDK does not
    /// send such a field.
    /// </summary>
    public class QueryRequest : AmazonWebServiceRequest
    {
        public QueryRequest()
        {
            TableName = string.Empty;
            IndexName = string.Empty;
            KeyConditions = new Dictionary<string, Condition>();
            ScanIndexForward = true;
            ReturnConsumedCapacity = string.Empty;
            RequesterID = string.Empty;
        }

        public string TableName { get; set; }

        public string IndexName { get; set; }

        public Dictionary<string, Condition> KeyConditions { get; set; }

        public int Limit { get; set; }

        public bool ScanIndexForward { get; set; }

        public string ReturnConsumedCapacity { get; set; }

        // The player asking, so the server can leave that player's own entries out.
        public string RequesterID { get; set; }

        public QueryRequest WithTableName(string tableName)
        {
            TableName = tableName;
            return this;
        }

        public QueryRequest WithIndexName(string indexName)
        {
            IndexName = indexName;
            return this;
        }

        public QueryRequest WithKeyConditions(params KeyValuePair<string, Condition>[] pairs)
        {
            foreach (KeyValuePair<string, Condition> pair in pairs)
            {
                KeyConditions.Add(pair.Key, pair.Value);
            }
            return this;
        }

        public QueryRequest WithLimit(int limit)
        {
            Limit = limit;
            return this;
        }

        public QueryRequest WithScanIndexForward(bool scanIndexForward)
        {
            ScanIndexForward = scanIndexForward;
            return this;
        }

        public QueryRequest WithReturnConsumedCapacity(string returnConsumedCapacity)
        {
            ReturnConsumedCapacity = returnConsumedCapacity;
            return this;
        }
    }

    public class UpdateItemRequest : AmazonWebServiceRequest
    {
        public UpdateItemRequest()
        {
            TableName = string.Empty;
            Key = new Dictionary<string, AttributeValue>();
            AttributeUpdates = new Dictionary<string, AttributeValueUpdate>();
            Expected = new Dictionary<string, ExpectedAttributeValue>();
            ReturnConsumedCapacity = string.Empty;
        }

        public string TableName { get; set; }

        public Dictionary<string, AttributeValue> Key { get; set; }

        public Dictionary<string, AttributeValueUpdate> AttributeUpdates { get; set; }

        public Dictionary<string, ExpectedAttributeValue> Expected { get; set; }

        public string ReturnConsumedCapacity { get; set; }
    }

    public class DeleteItemRequest : AmazonWebServiceRequest
    {
        public DeleteItemRequest()
        {
            TableName = string.Empty;
            Key = new Dictionary<string, AttributeValue>();
            ReturnConsumedCapacity = string.Empty;
        }

        public string TableName { get; set; }

        public Dictionary<string, AttributeValue> Key { get; set; }

        public string ReturnConsumedCapacity { get; set; }
    }

    /// <summary>
    /// The SDK's ListTablesRequest, ScanRequest and UpdateTableRequest carry table names, limits
    /// and other settings; these three have no members here.
    /// </summary>
    public class ListTablesRequest : AmazonWebServiceRequest
    {
    }

    public class ScanRequest : AmazonWebServiceRequest
    {
    }

    public class UpdateTableRequest : AmazonWebServiceRequest
    {
    }
}
