using System.Xml.Serialization;
using Amazon.Runtime.Internal;
using Amazon.Runtime;
using UnityEngine;

namespace Amazon.DynamoDBv2.Model
{
    /// <summary>
    /// Attribute definition
    /// </summary>
    public class AttributeDefinition
    {
        /// <summary>
        /// Gets and sets of the property AttributeName.
        /// <para>
        /// A name for the attribute.
        /// </para>
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// Gets and sets of the property AttributeType.
        /// <para>
        /// The data type for the attribute.
        /// </para>
        /// </summary>
        public string AttributeType { get; set; }

        /// <summary>
        /// Initializes the AttributeDefinition
        /// </summary>
        public AttributeDefinition()
        {
            // The properties are auto-implemented, so setting them directly works even though the
            // With methods do not assign them.
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Sets the AttributeName property
        /// </summary>
        /// <param name="attributeName">The value to set for the AttributeName property </param>
        /// <returns>this instance</returns>
        public AttributeDefinition WithAttributeName(string attributeName)
        {
            // Returns null, not this instance, and leaves AttributeName unset; chaining another
            // call on the result throws NullReferenceException.
            Debug.LogError("aws not implemented");
            return null;
        }

        /// <summary>
        /// Sets the AttributeType property
        /// </summary>
        /// <param name="attributeType">The value to set for the AttributeType property </param>
        /// <returns>this instance</returns>
        public AttributeDefinition WithAttributeType(string attributeType)
        {
            // Returns null and leaves AttributeType unset, the same as WithAttributeName.
            Debug.LogError("aws not implemented");
            return null;
        }
    }
}
