using System;
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
    ///  <summary>
    /// Represents a request to perform a <code>PutItem</code> operation on an item.
    ///  </summary>
    public class PutRequest
    {
        public PutRequest()
        {
			// Logs an error on every construction; Item is not created, so it stays null until a
			// caller assigns a dictionary.
			UnityEngine.Debug.LogError ("aws not implemented");
        }


        ///  <summary>
        /// A map of attribute name to attribute values, representing the primary key
        /// of the item to be written by <code>PutItem</code>. All of the table's primary key attributes
        /// must be specified, and their data types must match those of the table's
        /// key schema. If any attributes are present in the item which are part of an
        /// index key schema for the table, their types must match the index key schema.
        ///  </summary>
        public Dictionary<String, AttributeValue> Item { get; set; }

        ///  <summary>
        /// Adds the <see cref="Item"/> property.
        /// <para>
        /// A map of attribute name to attribute values, representing the primary key
        /// of the item to be written by <code>PutItem</code>. All of the table's primary key attributes
        /// must be specified, and their data types must match those of the table's
        /// key schema. If any attributes are present in the item which are part of an
        /// index key schema for the table, their types must match the index key schema.
        /// </para>
        /// </summary>
        /// <param name="pairs"></param>
        /// <returns>this instance</returns>
        public PutRequest WithItem(params KeyValuePair<string, AttributeValue>[] pairs)        {
			// The pairs are not stored and null is returned, so Item is unchanged and a chained
			// call on the result throws NullReferenceException.
			UnityEngine.Debug.LogError ("aws not implemented");
			return null;
        }
    }
}
