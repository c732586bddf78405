/*
 * Carries the name of the bucket whose website configuration is requested.
 */
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a Get Bucket Website Request.
    /// </summary>
    public class GetBucketWebsiteRequest : S3Request
	{
		public GetBucketWebsiteRequest() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// It has no XmlElement attribute, so XmlSerializer names its element after the property.
		/// </summary>
		public string BucketName {
			get;
			set;
		}
		public GetBucketWebsiteRequest WithBucketName(string bucketName) { Debug.LogError("aws not implemented"); return null; }
	}
}
