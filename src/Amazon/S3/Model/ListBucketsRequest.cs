using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// S3 List Bucket Request Request Object
    /// </summary>
    public class ListBucketsRequest : S3Request 
	{
		/// <summary>
		/// Carries no properties; construction only logs an error.
		/// </summary>
		public ListBucketsRequest() { Debug.LogError("aws not implemented"); }
	}
}
