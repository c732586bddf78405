using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// The current lifecycle policy for an S3 bucket.
    /// </summary>
    public class LifecycleConfiguration 
	{
		/// <summary>
		/// Logs an error; Rules starts null, so assign a list before adding rules.
		/// </summary>
		public LifecycleConfiguration() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Collection of transition- & expiration-rules
		/// </summary>
		public List<LifecycleRule> Rules {
			get;
			set;
		}
    }
}
