using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Policy Request for a given s3 bucket
    /// </summary>
    public class GetBucketPolicyRequest : S3Request
    {
		public GetBucketPolicyRequest() { Debug.LogError("aws not implemented"); }
		[XmlElementAttribute(ElementName = "BucketName")]
		public string BucketName {
			get;
			set;
		}
		/// <summary>
		/// Logs an error and returns null without storing bucketName, so the result cannot be
		/// chained.
		/// </summary>
		public GetBucketPolicyRequest WithBucketName(string bucketName) { Debug.LogError("aws not implemented"); return null; }
    }
}
