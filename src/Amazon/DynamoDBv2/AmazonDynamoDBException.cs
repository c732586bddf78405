using Amazon.Runtime;

namespace Amazon.DynamoDBv2
{
    /// <summary>
    /// Exception thrown by the DynamoDB client.
    /// </summary>
    public class AmazonDynamoDBException : AmazonServiceException
    {
        /// <summary>
        /// Chains to the parameterless AmazonServiceException constructor, which logs an error, so
        /// creating this exception writes to the Unity log.
        /// </summary>
        public AmazonDynamoDBException()
        {
        }
    }
}
