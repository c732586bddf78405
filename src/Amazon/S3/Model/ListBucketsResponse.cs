using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 List Buckets Response Object
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListBucketsResponse : S3Response 
	{
		/// <summary>
		/// Neither private list is assigned anywhere in this class, so Bucket and Buckets always
		/// return null.
		/// </summary>
		List<S3Bucket> m_bucket;
		List<S3Bucket> m_buckets;
		/// <summary>
		/// Construction logs an error; Owner starts null until assigned.
		/// </summary>
		public ListBucketsResponse() { Debug.LogError("aws not implemented"); }

        /// <summary>
        /// Gets the S3 Bucket list.
        /// </summary>
        [System.Obsolete("Use the Buckets property instead")]
        [XmlIgnoreAttribute]
        public List<S3Bucket> Bucket
        {
            get
            {
                return m_bucket;
            }
        }
		/// <summary>
		/// Gets the S3 Bucket list.
		/// </summary>
		[XmlElementAttribute(ElementName = "Buckets")]
		public List<S3Bucket> Buckets {
			get {
				return m_buckets;
			}
		}
		/// <summary>
		/// Gets the Owner property.
		/// </summary>
		[XmlElementAttribute(ElementName = "Owner")]
		public Owner Owner {
			get;
			set;
		}
    }
}
