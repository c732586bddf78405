using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Get CORS Configuration Response Object
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetCORSConfigurationResponse : S3Response 
	{
		/// <summary>
		/// Construction logs an error. Configuration has no element attribute, so XML serialization
		/// names its element after the property.
		/// </summary>
		public GetCORSConfigurationResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the CORSConfiguration property.
		/// </summary>
		public CORSConfiguration Configuration {
			get;
			set;
		}
	}
}
