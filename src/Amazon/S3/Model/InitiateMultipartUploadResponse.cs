using System.Net;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Response for an Initialize Multipart Upload Request.
    /// </summary>
    public class InitiateMultipartUploadResponse : S3Response 
	{
		/// <summary>
		/// Construction logs an error; BucketName, Key and UploadId start null until assigned.
		/// </summary>
		public InitiateMultipartUploadResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// The bucket the multipart upload was initiated against.
		/// </summary>
		public string BucketName { 
			get; 
			set; 
		}
		/// <summary>
		/// Internal response processing.
		/// </summary>
		public override WebHeaderCollection Headers {
			// Write-only override: assigned headers are logged as an error and discarded, so
			// UploadId and the other properties are not filled from them.
			set { Debug.LogError("aws not implemented"); }
		}
		/// <summary>
		/// The key for which the multipart upload was initiated.
		/// </summary>
		public string Key { 
			get; 
			set; 
		}
		/// <summary>
		/// The Id of the initiated upload.
		/// </summary>
		/// <value>The upload identifier.</value>
		public string UploadId { 
			get; 
			set; 
		}
		/// <summary>
		/// Gets or sets the server side encryption method.
		/// </summary>
		/// <value>The server side encryption method.</value>
		public Amazon.S3.ServerSideEncryptionMethod ServerSideEncryptionMethod {
			get; 
			set; 
		}
    }
}
