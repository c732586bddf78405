/*
 * Declares configuration, request, response and result types under the Amazon namespaces whose
 * members are mostly plain auto-properties, with no network or shared state behind them. Nearly
 * every constructor writes "aws not implemented" to the Unity console through Debug.LogError.
 * Outside AttributeValueUpdate and ConsumedCapacity, each fluent With method logs the same message
 * and returns null without touching any property. AttributeValueUpdate and ConsumedCapacity
 * construct silently with defaults, and their With methods assign the property and return the same
 * instance. DeleteItemResponse's constructor is also silent, and every response only exposes a
 * result object that the caller assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;


// [ADDED FOR UNITY]
using UnityEngine;


namespace Amazon.Runtime {
	/// <summary>
	/// ServiceVersion is the only abstract member. Every other setting is an auto-property that
	/// keeps its type's default (null, 0, false or the enum's default) until a caller sets it,
	/// because the constructor assigns nothing.
	/// </summary>
	public abstract class ClientConfig {
		public abstract string ServiceVersion {
			get;
		}

		/// <summary>
		/// This runs for every derived configuration, so each instance of a subclass writes one
		/// error to the Unity console.
		/// </summary>
		protected ClientConfig() {
			Debug.LogError("aws not implemented");
		}

		public string AuthenticationRegion {
			get;
			set;
		}

		public string AuthenticationServiceName {
			get;
			set;
		}

		public int BufferSize {
			get;
			set;
		}

		public int ConnectionLimit {
			get;
			set;
		}

		public bool LogMetrics {
			get;
			set;
		}

		public bool LogResponse {
			get;
			set;
		}

		public int MaxErrorRetry {
			get;
			set;
		}

		public NetworkProtocol Protocol {
			get;
			set;
		}

		public ICredentials ProxyCredentials {
			get;
			set;
		}

		public string ProxyHost {
			get;
			set;
		}

		/// <summary>
		/// Using this or ProxyUsername raises an obsolete warning that points to ProxyCredentials,
		/// but nothing here links the string properties to ProxyCredentials.
		/// </summary>
		[Obsolete("Use ProxyCredentials instead")]
		public string ProxyPassword {
			get;
			set;
		}

		public int ProxyPort {
			get;
			set;
		}

		[Obsolete("Use ProxyCredentials instead")]
		public string ProxyUsername {
			get;
			set;
		}

		public bool ReadEntireResponse {
			get;
			set;
		}

		public RegionEndpoint RegionEndpoint {
			get;
			set;
		}

		public string ServiceURL {
			get;
			set;
		}

		public SigningAlgorithm SignatureMethod {
			get;
			set;
		}

		public string SignatureVersion {
			get;
			set;
		}

		public bool UseNagleAlgorithm {
			get;
			set;
		}

		public string UserAgent {
			get;
			set;
		}

		public bool UseSecureStringForAwsSecretKey {
			get;
			set;
		}
	}

}



namespace Amazon.DynamoDBv2.Model
{
	public class AttributeValueUpdate
	{
		/// <summary>
		/// Action starts as an empty string rather than null, and Value starts null. Unlike most
		/// constructors in this file, it logs nothing.
		/// </summary>
		public AttributeValueUpdate()
		{
			this.Action = string.Empty;
			this.Value = null;
		}
		
		
		public string Action
		{
			get;
			set;
		}
		
		public AttributeValue Value
		{
			get;
			set;
		}
		
		// Sets the Action property
		public AttributeValueUpdate WithAction(string action)
		{
			// Returning this lets calls chain. For example, new
			// AttributeValueUpdate().WithAction(a).WithValue(v) leaves both properties set on one
			// object.
			this.Action = action;
			return this;
		}
		
		// Sets the Value property
		public AttributeValueUpdate WithValue(AttributeValue value)
		{
			this.Value = value;
			return this;
		}
	}


	/// <summary>
	/// RequestItems and ReturnConsumedCapacity start null after construction. The With methods
	/// store nothing, so a request has to be filled through the properties.
	/// </summary>
	public class BatchGetItemRequest : Amazon.Runtime.AmazonWebServiceRequest
	{
		public BatchGetItemRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public Dictionary<string, KeysAndAttributes> RequestItems
		{
			get;
			set;
		}
		
		public string ReturnConsumedCapacity
		{
			get;
			set;
		}
		
		public BatchGetItemRequest WithRequestItems(params KeyValuePair<string, KeysAndAttributes>[] pairs)
		{
			// The pairs are ignored and null comes back, so a further With call chained onto this
			// result throws NullReferenceException.
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchGetItemRequest WithReturnConsumedCapacity(string returnConsumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// Creating the response does not create a BatchGetItemResult. The property stays null until
	/// assigned.
	/// </summary>
	public class BatchGetItemResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		public BatchGetItemResponse()
		{
			Debug.LogError("aws not implemented");
		}

		public BatchGetItemResult BatchGetItemResult
		{
			get;
			set;
		}
	}


	/// <summary>
	/// UnprocessedKeys has the same type as BatchGetItemRequest.RequestItems, so its value can be
	/// assigned directly to a new request. All three collections start null.
	/// </summary>
	public class BatchGetItemResult
	{
		public BatchGetItemResult()
		{
			Debug.LogError("aws not implemented");
		}

		public List<ConsumedCapacity> ConsumedCapacity
		{
			get;
			set;
		}
		
		public Dictionary<string, List<Dictionary<string, AttributeValue>>> Responses
		{
			get;
			set;
		}

		public Dictionary<string, KeysAndAttributes> UnprocessedKeys
		{
			get;
			set;
		}
		
		/// <summary>
		/// This overload and the params overload below both ignore the capacities and return null.
		/// </summary>
		public BatchGetItemResult WithConsumedCapacity(IEnumerable<ConsumedCapacity> consumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchGetItemResult WithConsumedCapacity(params ConsumedCapacity[] consumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}

		public BatchGetItemResult WithResponses(params KeyValuePair<string, List<Dictionary<string, AttributeValue>>>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchGetItemResult WithUnprocessedKeys(params KeyValuePair<string, KeysAndAttributes>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// All three properties start null. The three With methods log and return null without
	/// assigning anything.
	/// </summary>
	public class BatchWriteItemRequest : Amazon.Runtime.AmazonWebServiceRequest
	{
		public BatchWriteItemRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public Dictionary<string, List<WriteRequest>> RequestItems
		{
			get;
			set;
		}
		
		public string ReturnConsumedCapacity
		{
			get;
			set;
		}
		
		public string ReturnItemCollectionMetrics
		{
			get;
			set;
		}
		
		public BatchWriteItemRequest WithRequestItems(params KeyValuePair<string, List<WriteRequest>>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchWriteItemRequest WithReturnConsumedCapacity(string returnConsumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchWriteItemRequest WithReturnItemCollectionMetrics(string returnItemCollectionMetrics)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// Its BatchWriteItemResult stays null until a caller sets it.
	/// </summary>
	public class BatchWriteItemResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		public BatchWriteItemResponse()
		{
			Debug.LogError("aws not implemented");
		}

		public BatchWriteItemResult BatchWriteItemResult
		{
			get;
			set;
		}
	}


	/// <summary>
	/// UnprocessedItems has the same type as BatchWriteItemRequest.RequestItems, a string-keyed
	/// dictionary of WriteRequest lists. ItemCollectionMetrics is keyed the same way but holds
	/// lists of metrics.
	/// </summary>
	public class BatchWriteItemResult
	{
		public BatchWriteItemResult()
		{
			Debug.LogError("aws not implemented");
		}

		public List<ConsumedCapacity> ConsumedCapacity
		{
			get;
			set;
		}
		
		public Dictionary<string, List<ItemCollectionMetrics>> ItemCollectionMetrics
		{
			get;
			set;
		}
		
		public Dictionary<string, List<WriteRequest>> UnprocessedItems
		{
			get;
			set;
		}
		
		public BatchWriteItemResult WithConsumedCapacity(IEnumerable<ConsumedCapacity> consumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchWriteItemResult WithConsumedCapacity(params ConsumedCapacity[] consumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchWriteItemResult WithItemCollectionMetrics(params KeyValuePair<string, List<ItemCollectionMetrics>>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public BatchWriteItemResult WithUnprocessedItems(params KeyValuePair<string, List<WriteRequest>>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// The constructor is silent and starts CapacityUnits at 0.0 and TableName at an empty string,
	/// so a fresh instance has a non-null name.
	/// </summary>
	public class ConsumedCapacity
	{
		public ConsumedCapacity()
		{
			this.CapacityUnits = 0.0;
			this.TableName = string.Empty;
		}

		public double CapacityUnits
		{
			get;
			set;
		}

		public string TableName
		{
			get;
			set;
		}
		
		// Sets the CapacityUnits property
		public ConsumedCapacity WithCapacityUnits(double capacityUnits)
		{
			// This assigns the value and returns the same object. For example, new
			// ConsumedCapacity().WithCapacityUnits(2.5).WithTableName(t) gives one instance with
			// 2.5 units for t.
			this.CapacityUnits = capacityUnits;
			return this;
		}

		// Sets the TableName property
		public ConsumedCapacity WithTableName(string tableName)
		{
			this.TableName = tableName;
			return this;
		}
	}


	/// <summary>
	/// All five properties start null. None of the eight With overloads stores its argument, so the
	/// definitions, key schema, indexes, throughput and name must be assigned through the
	/// properties.
	/// </summary>
	public class CreateTableRequest : Amazon.Runtime.AmazonWebServiceRequest
	{
		public CreateTableRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public List<AttributeDefinition> AttributeDefinitions
		{
			get;
			set;
		}
		
		public List<KeySchemaElement> KeySchema
		{
			get;
			set;
		}
		
		public List<LocalSecondaryIndex> LocalSecondaryIndexes
		{
			get;
			set;
		}
		
		public ProvisionedThroughput ProvisionedThroughput
		{
			get;
			set;
		}
		
		public string TableName
		{
			get;
			set;
		}
		
		/// <summary>
		/// The IEnumerable and params forms behave alike, and the same holds for the KeySchema and
		/// LocalSecondaryIndexes pairs below.
		/// </summary>
		public CreateTableRequest WithAttributeDefinitions(IEnumerable<AttributeDefinition> attributeDefinitions)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithAttributeDefinitions(params AttributeDefinition[] attributeDefinitions)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithKeySchema(IEnumerable<KeySchemaElement> keySchema)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithKeySchema(params KeySchemaElement[] keySchema)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithLocalSecondaryIndexes(IEnumerable<LocalSecondaryIndex> localSecondaryIndexes)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithLocalSecondaryIndexes(params LocalSecondaryIndex[] localSecondaryIndexes)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithProvisionedThroughput(ProvisionedThroughput provisionedThroughput)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public CreateTableRequest WithTableName(string tableName)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// CreateTableResult stays null until assigned.
	/// </summary>
	public class CreateTableResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		public CreateTableResponse()
		{
			Debug.LogError("aws not implemented");
		}

		public CreateTableResult CreateTableResult
		{
			get;
			set;
		}
	}
	
	/// <summary>
	/// TableDescription starts null, and WithTableDescription returns null without storing its
	/// argument.
	/// </summary>
	public class CreateTableResult
	{
		public CreateTableResult()
		{
			Debug.LogError("aws not implemented");
		}

		public TableDescription TableDescription
		{
			get;
			set;
		}
		
		public CreateTableResult WithTableDescription(TableDescription tableDescription)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	public class DeleteItemResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		/// <summary>
		/// Unlike the other response constructors here, this one writes nothing to the console.
		/// DeleteItemResult still starts null.
		/// </summary>
		public DeleteItemResponse()
		{
		}

		public DeleteItemResult DeleteItemResult
		{
			get;
			set;
		}
	}


	/// <summary>
	/// ConsumedCapacity and ItemCollectionMetrics are single objects here, not the per-table lists
	/// used by the batch results. Attributes and both of them start null.
	/// </summary>
	public class DeleteItemResult
	{
		public DeleteItemResult()
		{
			Debug.LogError("aws not implemented");
		}

		public Dictionary<string, AttributeValue> Attributes
		{
			get;
			set;
		}
		
		public ConsumedCapacity ConsumedCapacity
		{
			get;
			set;
		}
		
		public ItemCollectionMetrics ItemCollectionMetrics
		{
			get;
			set;
		}
		
		public DeleteItemResult WithAttributes(params KeyValuePair<string, AttributeValue>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public DeleteItemResult WithConsumedCapacity(ConsumedCapacity consumedCapacity)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
		
		public DeleteItemResult WithItemCollectionMetrics(ItemCollectionMetrics itemCollectionMetrics)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// Key starts null. WithKey ignores its pairs and returns null, so Key must be assigned
	/// directly.
	/// </summary>
	public class DeleteRequest
	{
		public DeleteRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public Dictionary<string, AttributeValue> Key
		{
			get;
			set;
		}
		
		public DeleteRequest WithKey(params KeyValuePair<string, AttributeValue>[] pairs)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// TableName starts null, and WithTableName returns null without assigning it.
	/// </summary>
	public class DeleteTableRequest : Amazon.Runtime.AmazonWebServiceRequest
	{
		public DeleteTableRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public string TableName
		{
			get;
			set;
		}
		
		public DeleteTableRequest WithTableName(string tableName)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// DeleteTableResult stays null until assigned.
	/// </summary>
	public class DeleteTableResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		public DeleteTableResponse()
		{
			Debug.LogError("aws not implemented");
		}

		public DeleteTableResult DeleteTableResult
		{
			get;
			set;
		}
	}


	/// <summary>
	/// WithTableDescription logs and returns null, and TableDescription keeps whatever was set
	/// directly.
	/// </summary>
	public class DeleteTableResult
	{
		public DeleteTableResult()
		{
			Debug.LogError("aws not implemented");
		}

		public TableDescription TableDescription
		{
			get;
			set;
		}
		
		public DeleteTableResult WithTableDescription(TableDescription tableDescription)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// TableName has to be set through the property, because WithTableName stores nothing.
	/// </summary>
	public class DescribeTableRequest : Amazon.Runtime.AmazonWebServiceRequest
	{
		public DescribeTableRequest()
		{
			Debug.LogError("aws not implemented");
		}

		public string TableName
		{
			get;
			set;
		}
		
		public DescribeTableRequest WithTableName(string tableName)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}


	/// <summary>
	/// DescribeTableResult stays null until assigned.
	/// </summary>
	public class DescribeTableResponse : Amazon.Runtime.AmazonWebServiceResponse
	{
		public DescribeTableResponse()
		{
			Debug.LogError("aws not implemented");
		}

		public DescribeTableResult DescribeTableResult
		{
			get;
			set;
		}
	}
	
	/// <summary>
	/// The description is exposed as Table here, not as TableDescription as in the create and
	/// delete results. Both are of type TableDescription.
	/// </summary>
	public class DescribeTableResult
	{
		public DescribeTableResult()
		{
			Debug.LogError("aws not implemented");
		}

		public TableDescription Table
		{
			get;
			set;
		}
		
		public DescribeTableResult WithTable(TableDescription table)
		{
			Debug.LogError("aws not implemented");
			return null;
		}
	}
}



namespace Amazon.DynamoDBv2.DataModel
{
	/// <summary>
	/// The attribute may be applied to any target, at most once per target, and is inherited by
	/// derived members. Being abstract, it is used only through subclasses. Each time reflection
	/// instantiates one of them, the protected constructor logs the error.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
	public abstract class DynamoDBAttribute : Attribute
	{
		protected DynamoDBAttribute()
		{
			Debug.LogError("aws not implemented");
		}
	}
}
