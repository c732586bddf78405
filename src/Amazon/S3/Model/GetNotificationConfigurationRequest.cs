/*
 * Holds the name of the bucket whose notification configuration is requested, as an S3 request
 * type.
 */
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a GetNotificationConfigurationRequest Request.
    /// </summary>
	public class GetNotificationConfigurationRequest : S3Request
	{
		public GetNotificationConfigurationRequest() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// XmlSerializer writes this as a BucketName element, like the other bucket request types.
		/// </summary>
		[XmlElementAttribute(ElementName = "BucketName")]
		public string BucketName {
			get;
			set;
		}
		public GetNotificationConfigurationRequest WithBucketName(string bucketName) { Debug.LogError("aws not implemented"); return null; }
	}
}
