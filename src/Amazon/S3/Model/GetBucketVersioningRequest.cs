using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Versioning Request for a given s3 bucket.
    /// </summary>
    public class GetBucketVersioningRequest : S3Request 
	{
		public GetBucketVersioningRequest() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the bucket name property.
		/// </summary>
		[XmlElementAttribute(ElementName = "BucketName")]
		public string BucketName {
			get;
			set;
		}
		/// <summary>
		/// Logs an error and returns null without setting BucketName, so callers must assign the
		/// property directly.
		/// </summary>
		public GetBucketVersioningRequest WithBucketName(string bucketName) { Debug.LogError("aws not implemented"); return null; }
    }
}
