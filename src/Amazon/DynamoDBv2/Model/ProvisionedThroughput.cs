using System.Xml.Serialization;

namespace Amazon.DynamoDBv2.Model
{
    /// <summary>
    /// Represents the provisioned throughput settings that we specify when we create a table.
    /// </summary>
    public class ProvisionedThroughput
    {
        /// <summary>
        /// Default parameterless constructor for ProvisionedThroughput
        /// </summary>
        public ProvisionedThroughput()
        {
			// Logs an error on every construction. Both capacities are long and start at 0, since
			// nothing assigns them here.
			UnityEngine.Debug.LogError ("aws not implemented");
        }


        /// <summary>
        /// Gets and sets the property ReadCapacityUnits. 
        /// <para>
        /// Represents the reads per second that the index needs to handle. 
        /// </para>
        /// </summary>
        public long ReadCapacityUnits { get; set; }

        /// <summary>
        /// Gets and sets the property WriteCapacityUnits. 
        /// <para>
        /// Represents the writes per second that the index needs to handle. 
        /// </para>
        /// </summary>
        public long WriteCapacityUnits { get; set; }

        /// <summary>
        /// Sets the ReadCapacityUnits property
        /// </summary>
        /// <param name="readCapacityUnits">The value to set for the ReadCapacityUnits property</param>
        /// <returns>this instance</returns>
        public ProvisionedThroughput WithReadCapacityUnits(long readCapacityUnits)
        {
			UnityEngine.Debug.LogError ("aws not implemented");
			// The argument is not stored; ReadCapacityUnits keeps its previous value and the
			// caller receives null.
			return null;
        }

        /// <summary>
        /// Sets the WriteCapacityUnits property
        /// </summary>
        /// <param name="writeCapacityUnits">The value to set for the WriteCapacityUnits property</param>
        /// <returns>this instance</returns>
        public ProvisionedThroughput WithWriteCapacityUnits(long writeCapacityUnits)
        {
			UnityEngine.Debug.LogError ("aws not implemented");
			// Same for writes: WriteCapacityUnits is unchanged and null comes back.
			return null;
        }

    }
}
