/*
 * Holds a QueryResult as the response to a DynamoDB query.
 */
using System.Xml.Serialization;

using Amazon.Runtime;


namespace Amazon.DynamoDBv2.Model
{
    public class QueryResponse : AmazonWebServiceResponse
    {
        public QueryResponse () 
        {
			if (this.QueryResult == null)
			{
			    // Gives a freshly constructed response a usable empty result, so callers need no
			    // null check unless something later assigns null.
			    this.QueryResult = new Amazon.DynamoDBv2.Model.QueryResult();
			}        
        }
         

        /// <summary>
        /// Gets and sets the QueryResult property.
        /// </summary>
        public QueryResult QueryResult { get; set; }
    }
}
