using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 Policy Response Object
    /// </summary>
    public class GetBucketPolicyResponse : S3Response
    {
		/// <summary>
		/// Logs an error on every construction; Policy stays null until assigned.
		/// </summary>
		public GetBucketPolicyResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Gets the bucket policy property.
		/// </summary>
		public string Policy {
			get;
			set;
		}
    }
}
