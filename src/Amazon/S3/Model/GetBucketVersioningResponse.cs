using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Versioning Response Object
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetBucketVersioningResponse : S3Response 
	{
		/// <summary>
		/// Construction logs an error; XmlSerializer calls this constructor when reading, so each
		/// deserialized instance logs once.
		/// </summary>
		public GetBucketVersioningResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the Bucket Version Configuration property.
		/// </summary>
		[XmlElementAttribute(ElementName = "VersioningConfig")]
		public S3BucketVersioningConfig VersioningConfig {
			get;
			set;
		}
    }
}
