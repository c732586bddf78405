using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Amazon.Runtime;


namespace Amazon.DynamoDBv2.Model
{
    /// <summary>
    /// Container for the parameters to the <a>PutItem</a>operation.
    /// <para>
    /// Creates a new item, or replaces an old item with a new item (including all
    /// the attributes). 
    /// </para>
    ///         
    /// <para>
    /// If an item already exists in the specified table with the same primary
    /// key, the new item completely replaces the existing item. You can perform a
    /// conditional put (insert a new item if one with the specified primary key
    /// doesn't exist), or replace an existing item if it has certain attribute
    /// values.
    /// </para>
    ///          <para>In addition to putting an item, you can also return
    /// the item's attribute values in the same operation, using the
    /// <code>ReturnValues</code> parameter.</para>
    /// <para>
    /// When you add an item, the primary key attributes are the only required
    /// attributes. Attribute values can not be null. String and Binary type attributes must have lengths greater than zero. Set type
    /// attributes can not be empty. Requests with empty values will be rejected
    /// with a <code>ValidationException</code>.
    /// </para>
    ///         <para>You can
    /// request that <code>PutItem</code> return either a copy of the original item
    /// (before the update) or a copy of the updated item (after the update). For
    /// more information, see the <code>ReturnValues</code> description
    /// below.</para> <para> To prevent a new item from replacing an existing item, use
    /// a conditional put operation with <code>ComparisonOperator</code> set to
    /// <code>NULL</code> for the primary key attribute, or attributes. </para> <para>
    /// For more information about using this API, see <i><a href="http://docs.amazonwebservices.com/amazondynamodb/latest/developerguide/LowLevelJavaItemCRUD.html">Working with Items</a> </i>and <i><a href="http://docs.amazonwebservices.com/amazondynamodb/latest/developerguide/LowLevelJavaConditionalPut.html">Conditional Updates</a> </i>in the <i>Amazon DynamoDB Developer Guide</i>.
    /// </para>
    /// </summary>
    public class PutItemRequest : AmazonWebServiceRequest
    {
        /// <summary>
        /// Default parameterless constructor for PutItemRequest.
        /// </summary>        
        public PutItemRequest()
        {
			// The properties have no initializers, so these checks always find null here and both
			// dictionaries are created. After construction Expected and Item are never null unless
			// a caller assigns null through a setter.
			if (this.Expected == null)
			{
				this.Expected = new Dictionary<String, ExpectedAttributeValue>();
			}
			if (this.Item == null)
			{
				this.Item = new Dictionary<String, AttributeValue>();
			}
			// Strings start as empty rather than null, so code reading an unset field gets an
			// empty string and string members on it do not throw. An empty value, not null, is how
			// an unset field appears.
			ReturnConsumedCapacity = string.Empty;
			ReturnItemCollectionMetrics = string.Empty;
			ReturnValues = string.Empty;
			// TableName stays empty until WithTableName or the setter gives it a value; nothing
			// here checks that one was given.
			TableName = string.Empty;
        }


        /// <summary>
        /// Gets and sets the property Expected. 
        /// <para>
        /// This parameter does not support attributes of type List or Map. 
        /// </para>
        /// <para>
        /// A map of attribute/condition pairs. Both <code>Expected</code> and
        /// <code>ConditionalOperator</code> provide a conditional operator for
        /// <code>PutItem</code>. <code>Expected</code> is the legacy parameter, and
        /// <code>ConditionalOperator</code> is the newer parameter and is the
        /// preferred way. 
        /// </para>
        ///          <para>A condition specifies the attribute that you want to
        /// examine, a value to compare with, an <a href="https://docs.aws.amazon.com/amazondynamodb/latest/APIReference/API_Expected.html#DDB-Type-Expected-ComparisonOperator">
        /// <code>ComparisonOperator</code> </a>, and whether the value should be
        /// cast to an <a href="https://docs.aws.amazon.com/amazondynamodb/latest/APIReference/API_Expected.html#DDB-Type-Expected-AttributeValueList">
        /// <code>AttributeType</code> </a>. Only if the condition evaluates to
        /// true (which is the typical behavior), will the operation succeed.</para>
        /// <para> <code>Expected</code> has the following constraints: </para> <ul>
        /// <li>
        /// If <code>Exists</code> is true, there must be no <code>Value</code>,
        /// <code>ComparisonOperator</code>, or <code>AttributeType</code>
        /// specified. If <code>Exists</code> is false, no other settings can be
        /// specified.
        /// </li>
        /// <li>
        /// If <code>Exists</code> is true, there can (optionally) be a
        /// <code>Value</code> and <code>ComparisonOperator</code>. ComparisonOperator must be either <code>EQ</code> or
        /// <code>NE</code>.
        /// </li>
        /// <li>
        /// If <code>Exists</code> is true, there can be an <code>AttributeType</code>
        /// and (optionally) one <code>AttributeValue</code>. If a single attribute
        /// value is given, the attribute must match that value in the specified way. If
        /// a list of attribute values is given, the attribute value must match one of
        /// the specified values (and be one of the types given in the
        /// <code>AttributeType</code>
        /// parameter). 
        /// </li>
        /// </ul>
        ///          <p><b>NOTE:</b> For backward compatibility, DynamoDB still
        /// supports the use of <code>Value</code> and <code>Exists</code> at the API
        /// level. However, AWS recommends using <code>AttributeValueList</code> and
        /// <code>ComparisonOperator</code> in the SDKs instead because it provides more
        /// functionality and a wider range of operators.</p>
        ///          <p>There is no way
        /// to set your own default conditional operator, so you must explicitly set
        /// this parameter to <code>AND</code> or <code>OR</code> every time you invoke
        /// the <code>GetItem</code> API. If you fail to set this parameter (even if the
        /// conditions are single-condition parameters), then your request will fail.</p>
        /// </summary>
        public Dictionary<String, ExpectedAttributeValue> Expected { get; set; }

        /// <summary>
        /// Gets and sets the property Item. 
        /// <para>
        /// A map of attribute name/value pairs, one for each attribute. Only the
        /// primary key attributes are required; you can optionally provide other
        /// attribute name-value pairs for the item. 
        /// </para>
        ///          <para>You must
        /// provide all of the attributes for the primary key. For example, with a
        /// hash type primary key, you need only specify the hash attribute. For a
        /// hash-and-range type primary key, you must specify both the hash attribute
        /// and the range attribute.</para>
        /// <para>
        /// If you specify any attributes that are part of an index key, then the data
        /// types for those attributes must match those of the schema in the table's
        /// attribute definition. 
        /// </para>
        /// <para>
        /// Attribute values cannot be null. String and Binary type attributes must
        /// have lengths greater than zero. Set type attributes cannot be empty.
        /// Requests with empty values will be rejected with a
        /// <code>ValidationException</code>. 
        /// </para>
        /// </summary>
        public Dictionary<String, AttributeValue> Item { get; set; }

        /// <summary>
        /// Gets and sets the property ReturnConsumedCapacity. 
        /// <para>
        /// A value that if set to <code>TOTAL</code>, the response includes
        /// <code>ConsumedCapacity</code> data for the operation. 
        /// </para>
        /// </summary>
        public String ReturnConsumedCapacity { get; set; }

        /// <summary>
        /// Gets and sets the property ReturnItemCollectionMetrics. 
        /// <para>
        /// A value that if set to <code>SIZE</code>, the response includes statistics
        /// about item collections, if any, that were modified during the operation
        /// are returned in the response.
        /// </para>
        /// </summary>
        public String ReturnItemCollectionMetrics { get; set; }

        /// <summary>
        /// Gets and sets the property ReturnValues. 
        /// <para>
        /// Use this parameter if you want to get the attribute name-value pairs
        /// before or after they are modified. 
        /// </para>
        ///          <para>By default, the operation
        /// <code>ReturnValues</code> parameter is set to <code>NONE</code>, and
        /// nothing returned.</para>
        /// </summary>
        public String ReturnValues { get; set; }

        /// <summary>
        /// Gets and sets the property TableName. 
        /// <para>
        /// The name of the table to contain the item. 
        /// </para>
        /// </summary>
        public String TableName { get; set; }

        /// <summary>
        /// Adds the Expected property.
        /// <para>
        /// This parameter does not support attributes of type List or Map. 
        /// </para>
        /// <para>
        /// A map of attribute/condition pairs. Both <code>Expected</code> and
        /// <code>ConditionalOperator</code> provide a conditional operator for
        /// <code>PutItem</code>. <code>Expected</code> is the legacy parameter, and
        /// <code>ConditionalOperator</code> is the newer parameter and is the
        /// preferred way. 
        /// </para>
        ///          <para>A condition specifies the attribute that you want to
        /// examine, a value to compare with, an <a href="https://docs.aws.amazon.com/amazondynamodb/latest/APIReference/API_Expected.html#DDB-Type-Expected-ComparisonOperator">
        /// <code>ComparisonOperator</code> </a>, and whether the value should be
        /// cast to an <a href="https://docs.aws.amazon.com/amazondynamodb/latest/APIReference/API_Expected.html#DDB-Type-Expected-AttributeValueList">
        /// <code>AttributeType</code> </a>. Only if the condition evaluates to
        /// true (which is the typical behavior), will the operation succeed.</para>
        /// <para> <code>Expected</code> has the following constraints: </para> <ul>
        /// <li>
        /// If <code>Exists</code> is true, there must be no <code>Value</code>,
        /// <code>ComparisonOperator</code>, or <code>AttributeType</code>
        /// specified. If <code>Exists</code> is false, no other settings can be
        /// specified.
        /// </li>
        /// <li>
        /// If <code>Exists</code> is true, there can (optionally) be a
        /// <code>Value</code> and <code>ComparisonOperator</code>. ComparisonOperator must be either <code>EQ</code> or
        /// <code>NE</code>.
        /// </li>
        /// <li>
        /// If <code>Exists</code> is true, there can be an <code>AttributeType</code>
        /// and (optionally) one <code>AttributeValue</code>. If a single attribute
        /// value is given, the attribute must match that value in the specified way. If
        /// a list of attribute values is given, the attribute value must match one of
        /// the specified values (and be one of the types given in the
        /// <code>AttributeType</code>
        /// parameter). 
        /// </li>
        /// </ul>
        ///          <p><b>NOTE:</b> For backward compatibility, DynamoDB still
        /// supports the use of <code>Value</code> and <code>Exists</code> at the API
        /// level. However, AWS recommends using <code>AttributeValueList</code> and
        /// <code>ComparisonOperator</code> in the SDKs instead because it provides more
        /// functionality and a wider range of operators.</p>
        ///          <p>There is no way
        /// to set your own default conditional operator, so you must explicitly set
        /// this parameter to <code>AND</code> or <code>OR</code> every time you invoke
        /// the <code>GetItem</code> API. If you fail to set this parameter (even if the
        /// conditions are single-condition parameters), then your request will fail.</p>
        /// </summary>
        /// <param name="pairs">One or more key/value pairs for the Expected parameter.</param>
        /// <returns>A reference to this updated object so that method calls can be chained together.</returns>
        public PutItemRequest WithExpected(params KeyValuePair<String,ExpectedAttributeValue>[] pairs)
        {
			// Needed because the public setter can replace Expected with null after construction;
			// without this check Add below would throw NullReferenceException.
			if (this.Expected == null)
			{
				this.Expected = new Dictionary<String, ExpectedAttributeValue>();
			}
			// An explicit null array, as in WithExpected(null), throws NullReferenceException
			// here; a call with no arguments adds nothing and still returns this.
			foreach (KeyValuePair<String, ExpectedAttributeValue> pair in pairs)
			{
				// Dictionary.Add throws ArgumentException on a key already present and
				// ArgumentNullException on a null key. Pairs before the failing one stay added.
				// Example: WithExpected(a, b) then WithExpected(c, b) adds c and then throws on b,
				// leaving a, b and c.
				this.Expected.Add(pair.Key, pair.Value);
			}
			// Returning this lets calls chain, as in new
			// PutItemRequest().WithTableName(t).WithItem(p).
			return this;
        }

        /// <summary>
        /// Adds the Item property.
        /// <para>
        /// A map of attribute name/value pairs, one for each attribute. Only the
        /// primary key attributes are required; you can optionally provide other
        /// attribute name-value pairs for the item. 
        /// </para>
        ///          <para>You must
        /// provide all of the attributes for the primary key. For example, with a
        /// hash type primary key, you need only specify the hash attribute. For a
        /// hash-and-range type primary key, you must specify both the hash attribute
        /// and the range attribute.</para>
        /// <para>
        /// If you specify any attributes that are part of an index key, then the data
        /// types for those attributes must match those of the schema in the table's
        /// attribute definition. 
        /// </para>
        /// <para>
        /// Attribute values cannot be null. String and Binary type attributes must
        /// have lengths greater than zero. Set type attributes cannot be empty.
        /// Requests with empty values will be rejected with a
        /// <code>ValidationException</code>. 
        /// </para>
        /// </summary>
        /// <param name="pairs">One or more key/value pairs for the Item parameter.</param>
        /// <returns>A reference to this updated object so that method calls can be chained together.</returns>
        public PutItemRequest WithItem(params KeyValuePair<String,AttributeValue>[] pairs)
        {
			// Guards against a caller having set Item to null through the setter; the constructor
			// alone always leaves a dictionary here. Because the setter stores the reference, a
			// dictionary the caller assigned earlier is the one that receives the new pairs.
			if (this.Item == null)
			{
				this.Item = new Dictionary<String, AttributeValue>();
			}
			// Pairs are added in array order. With no arguments the loop does nothing and Item
			// keeps its current entries.
			foreach (KeyValuePair<String, AttributeValue> pair in pairs)
			{
				// Add, not the indexer, so a repeated attribute name throws ArgumentException
				// instead of replacing the earlier value; entries added before the repeat remain.
				// Example: WithItem(id=1, id=2) stores id=1 and then throws.
				this.Item.Add(pair.Key, pair.Value);
			}
			// Returns the same instance, so every With call in a chain changes one shared request.
			return this;
        }

        /// <summary>
        /// Sets the ReturnConsumedCapacity property
        /// </summary>
        /// <param name="returnConsumedCapacity">The value to set for the ReturnConsumedCapacity property </param>
        /// <returns>this instance</returns>
        public PutItemRequest WithReturnConsumedCapacity(string returnConsumedCapacity)
        {
			// No validation: any string, null included, is stored as given, so null can return
			// after the constructor set an empty string.
			ReturnConsumedCapacity = returnConsumedCapacity;
			return this;
        }

        /// <summary>
        /// Sets the ReturnItemCollectionMetrics property
        /// </summary>
        /// <param name="returnItemCollectionMetrics">The value to set for the ReturnItemCollectionMetrics property </param>
        /// <returns>this instance</returns>
        public PutItemRequest WithReturnItemCollectionMetrics(string returnItemCollectionMetrics)
        {
			// Stored unchecked; passing null replaces the empty-string default with null.
			ReturnItemCollectionMetrics = returnItemCollectionMetrics;
			return this;
        }

        /// <summary>
        /// Sets the ReturnValues property
        /// </summary>
        /// <param name="returnValues">The value to set for the ReturnValues property </param>
        /// <returns>this instance</returns>
        public PutItemRequest WithReturnValues(string returnValues)
        {
			// Stored unchecked; the constructor default is an empty string, not NONE, so code
			// comparing with NONE will not match an unset value.
			ReturnValues = returnValues;
			return this;
        }

        /// <summary>
        /// Sets the TableName property
        /// </summary>
        /// <param name="tableName">The value to set for the TableName property </param>
        /// <returns>this instance</returns>
        public PutItemRequest WithTableName(string tableName)
        {
			// Stored unchecked; null and empty names are accepted here.
			TableName = tableName;
			return this;
        }

    }
}
