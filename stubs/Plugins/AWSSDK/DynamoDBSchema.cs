// Stands in for the AWS SDK's DynamoDB schema and batch models that the vendored models name.
namespace Amazon.DynamoDBv2.Model
{
    public class ItemCollectionMetrics
    {
    }

    public class KeySchemaElement
    {
    }

    public class KeysAndAttributes
    {
    }

    public class LocalSecondaryIndex
    {
    }

    public class TableDescription
    {
    }

    public class WriteRequest
    {
    }
}
