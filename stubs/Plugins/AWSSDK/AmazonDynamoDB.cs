// Stands in for the AWS SDK's Amazon.DynamoDBv2.AmazonDynamoDB service interface.
namespace Amazon.DynamoDBv2
{
    public interface AmazonDynamoDB
    {
    }
}
