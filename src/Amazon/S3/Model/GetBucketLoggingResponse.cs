using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Get Bucket Logging Configurations Response Object
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetBucketLoggingResponse : S3Response
    {
		/// <summary>
		/// Every construction logs an error to the Unity console, and XmlSerializer calls this
		/// constructor for each instance it reads.
		/// </summary>
		public GetBucketLoggingResponse() { Debug.LogError("aws not implemented"); }
        /// <summary>
        /// Gets the BucketLoggingConfig property.
        /// </summary>
        /// <value> The bucket logging configuration. </value>
        [XmlElementAttribute(ElementName = "BucketLoggingConfig")]
        public S3BucketLoggingConfig BucketLoggingConfig { get; set; }
    }
}
