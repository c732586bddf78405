using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Amazon.Runtime;

namespace Amazon.DynamoDBv2.Model
{
    /// <summary>
    /// Represents the output of a <code>PutItem</code> operation.
    /// </summary>
    public class PutItemResult
    {
        /// <summary>
        /// Default parameterless constructor for PutItemResult
        /// </summary>        
        public PutItemResult()
        {
			// Auto-properties start null, so all three checks pass and a fresh object is created
			// for each; readers can use Attributes, ConsumedCapacity and ItemCollectionMetrics
			// without a null check until a caller assigns null.
			if (this.Attributes == null)
			{
				this.Attributes = new Dictionary<String, AttributeValue>();
			}
			if (this.ConsumedCapacity == null)
			{
				this.ConsumedCapacity = new ConsumedCapacity();
			}
			if (this.ItemCollectionMetrics == null)
			{
				this.ItemCollectionMetrics = new ItemCollectionMetrics();
			}
        }
        

        /// <summary>
        /// The attribute values as they appeared before the <code>PutItem</code>
        /// operation, but only if <code>ReturnValues</code> is specified as <code>ALL_OLD</code> in the request.
        /// Each element consists of an attribute name and an attribute value.
        /// </summary>
        public Dictionary<String, AttributeValue> Attributes { get; set; }

        /// <summary>
        /// Gets and sets the property ConsumedCapacity. 
        /// </summary>
        public ConsumedCapacity ConsumedCapacity { get; set; }

        /// <summary>
        /// Gets and sets the property ItemCollectionMetrics. 
        /// </summary>
        public ItemCollectionMetrics ItemCollectionMetrics { get; set; }

        /// <summary>
        /// Adds the Attributes property.
        /// <para>
        /// The attribute values as they appeared before the <code>PutItem</code>
        /// operation, but only if <code>ReturnValues</code> is specified as <code>ALL_OLD</code> in the request.
        /// Each element consists of an attribute name and an attribute value.
        /// </para>
        /// </summary>
        /// <param name="pairs">One or more key/value pairs for the Attributes parameter.</param>
        /// <returns>A reference to this updated object so that method calls can be chained together.</returns>
        public PutItemResult WithAttributes(params KeyValuePair<String,AttributeValue>[] pairs)
        {
			// Needed only if Attributes was set to null through the setter after construction.
			if (this.Attributes == null)
			{
				this.Attributes = new Dictionary<String, AttributeValue>();
			}
			foreach (KeyValuePair<String, AttributeValue> pair in pairs)
			{
				// Add throws ArgumentException on a repeated attribute name and
				// ArgumentNullException on a null name; earlier pairs from the same call stay
				// added.
				this.Attributes.Add(pair.Key, pair.Value);
			}
			return this;
        }

        /// <summary>
        /// Sets the ConsumedCapacity property
        /// </summary>
        /// <param name="consumedCapacity">The value to set for the ConsumedCapacity property </param>
        /// <returns>this instance</returns>
        public PutItemResult WithConsumedCapacity(ConsumedCapacity consumedCapacity)
        {
			// null is stored as given, replacing the instance the constructor made.
			this.ConsumedCapacity = consumedCapacity;
			return this;
        }

        /// <summary>
        /// Sets the ItemCollectionMetrics property
        /// </summary>
        /// <param name="itemCollectionMetrics">The value to set for the ItemCollectionMetrics property </param>
        /// <returns>this instance</returns>
        public PutItemResult WithItemCollectionMetrics(ItemCollectionMetrics itemCollectionMetrics)
        {
			// Same rule: the argument, null included, replaces the constructor's instance.
			this.ItemCollectionMetrics = itemCollectionMetrics;
			return this;
        }
    }
}
