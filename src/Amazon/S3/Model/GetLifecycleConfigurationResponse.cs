using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Get Lifecycle Configuration Response Object
    /// </summary>
    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class GetLifecycleConfigurationResponse : S3Response 
	{
		/// <summary>
		/// Construction logs an error. Configuration has no element attribute, so XML serialization
		/// uses the property name as its element name.
		/// </summary>
		public GetLifecycleConfigurationResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the LifecycleConfiguration property.
		/// </summary>
		public LifecycleConfiguration Configuration {
			get;
			set;
		}
	}
}
