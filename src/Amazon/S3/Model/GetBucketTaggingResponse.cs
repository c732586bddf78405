using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Represents a Get Bucket Tagging Response.
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetBucketTaggingResponse : S3Response
	{
		public GetBucketTaggingResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the bucket tagging configuration property.
		/// </summary>
		[XmlElementAttribute(ElementName = "TagSets")]
		public List<TagSet> TagSets {
			get;
			set;
		}
		/// <summary>
		/// Logs an error and returns null; args are not added, and TagSets stays null until
		/// assigned, so check before iterating.
		/// </summary>
		public GetBucketTaggingResponse WithTagSets(params TagSet[] args) { Debug.LogError("aws not implemented"); return null; }
	}
}
