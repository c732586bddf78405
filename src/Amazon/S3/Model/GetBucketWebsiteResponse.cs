/*
 * Holds the website configuration returned for a bucket, on top of the S3 response base type.
 */
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a Get Bucket Website Response.
    /// </summary>
    public class GetBucketWebsiteResponse : S3Response
	{
		public GetBucketWebsiteResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// It has no XmlElement attribute, so XmlSerializer uses the property name for its element.
		/// </summary>
		public WebsiteConfiguration WebsiteConfiguration {
			get;
			set;
		}
		public GetBucketWebsiteResponse WithWebsiteConfiguration(WebsiteConfiguration config) { Debug.LogError("aws not implemented"); return null; }
	}
}
