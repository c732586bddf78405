using System.Xml.Serialization;

using Amazon.Runtime;


namespace Amazon.DynamoDBv2.Model
{
    public class PutItemResponse : AmazonWebServiceResponse
    {
        public PutItemResponse () 
        {
			// Created eagerly, so PutItemResult is never null right after construction.
			this.PutItemResult = new PutItemResult();
        }
         

        /// <summary>
        /// Gets and sets the PutItemResult property.
        /// </summary>
        public PutItemResult PutItemResult { get; set; }
    }
}
