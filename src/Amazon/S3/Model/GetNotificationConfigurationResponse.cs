/*
 * Holds the notification configuration list returned for a bucket, as an S3 response type.
 */
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a Get Notification Response.
    /// </summary>
    public class GetNotificationConfigurationResponse : S3Response
	{
		public GetNotificationConfigurationResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// It has no XmlElement attribute, so XmlSerializer uses the property name.
		/// </summary>
		public NotificationConfigurationList NotificationConfiguration {
			get;
			set;
		}
	}
}
