/*
 * Holds the name of the bucket whose tag sets are requested, as an S3 request type.
 */
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a Get Bucket Tagging Request.
    /// </summary>
	public class GetBucketTaggingRequest : S3Request
	{
		public GetBucketTaggingRequest() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// XmlSerializer writes this property as a BucketName element.
		/// </summary>
		[XmlElementAttribute(ElementName = "BucketName")]
		public string BucketName {
			get;
			set;
		}
		public GetBucketTaggingRequest WithBucketName(string bucketName) { Debug.LogError("aws not implemented"); return null; }
	}
}
