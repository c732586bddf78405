// Stands in for the AWS SDK's DynamoDB response and result models the vendored client and its callers use.
using System.Collections.Generic;
using Amazon.Runtime;

namespace Amazon.DynamoDBv2.Model
{
    public class GetItemResponse : AmazonWebServiceResponse
    {
        public GetItemResponse()
        {
            GetItemResult = new GetItemResult();
        }

        public GetItemResult GetItemResult { get; set; }

        // Set by the reply parser: the server sent only separators (no such item).
        public bool isAllEmpty;

        // Set by the reply parser: the reply did not have the expected field count.
        public bool possibleError;
    }

    public class GetItemResult
    {
        public Dictionary<string, AttributeValue> Item { get; set; }

        public ConsumedCapacity ConsumedCapacity { get; set; }
    }

    public class QueryResult
    {
        public QueryResult()
        {
            Items = new List<Dictionary<string, AttributeValue>>();
            ConsumedCapacity = new ConsumedCapacity();
        }

        public List<Dictionary<string, AttributeValue>> Items { get; set; }

        public ConsumedCapacity ConsumedCapacity { get; set; }
    }

    public class UpdateItemResponse : AmazonWebServiceResponse
    {
        public UpdateItemResult UpdateItemResult { get; set; }
    }

    public class UpdateItemResult
    {
        public ConsumedCapacity ConsumedCapacity { get; set; }
    }

    public class ListTablesResponse : AmazonWebServiceResponse
    {
    }

    public class ScanResponse : AmazonWebServiceResponse
    {
    }

    public class UpdateTableResponse : AmazonWebServiceResponse
    {
    }
}
