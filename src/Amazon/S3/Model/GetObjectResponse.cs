using System;
using System.Net;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// GetObjectResponse Object.
    /// </summary>
    public class GetObjectResponse : S3Response 
	{
		/// <summary>
		/// Construction logs an error; every property starts at its default, for example null
		/// strings, 0 length and false.
		/// </summary>
		public GetObjectResponse() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Progress event for object reads
		/// </summary>
		public event EventHandler<WriteObjectProgressArgs> WriteObjectProgressEvent;
		/// <summary>
		/// Gets the object AmazonS3Bucket property.
		/// </summary>
		public string BucketName { 
			get; 
			set; 
		}
		/// <summary>
		/// Gets the length of the content.
		/// </summary>
		/// <value>The length of the content.</value>
		public long ContentLength { 
			// Held as long so lengths above int's maximum of 2,147,483,647 bytes fit, for example
			// a 3 GB object.
			get; 
			set; 
		}
		/// <summary>
		/// Gets the type of the content.
		/// </summary>
		/// <value>The type of the content.</value>
		public string ContentType { 
			get; 
			set; 
		}
		/// <summary>
		/// Gets the object etag property.
		/// </summary>
		public string ETag { 
			get; 
			set; 
		}
		/// <summary>
		/// Gets the object Expiration.
		/// </summary>
		public Expiration Expiration {
			get; 
			set; 
		}
		/// <summary>
		/// Sets the response headers.
		/// </summary>
		public override System.Net.WebHeaderCollection Headers {
			// Write-only override: any assigned headers are logged as an error and discarded, so
			// no property here is filled from them.
			set { Debug.LogError("aws not implemented"); }
		}
		/// <summary>
		/// Gets the object key property.
		/// </summary>
		public string Key { 
			get; 
			set; 
		}
		/// <summary>
		/// Gets the ExpirationDate property.
		/// </summary>
		public DateTime? RestoreExpiration {
			// Nullable, so null means no restore expiration was set, distinct from any actual
			// date.
			get; 
			set; 
		}
		/// <summary>
		/// Gets a value indicating whether the RestoreInProgress property is set.
		/// </summary>
		public bool RestoreInProgress {
			get; 
			set; 
		}
		/// <summary>
		/// Gets the ServerSideEncryptionMethod property
		/// </summary>
		public ServerSideEncryptionMethod ServerSideEncryptionMethod {
			get; 
			set; 
		}
		/// <summary>
		/// Gets the VersionId property.
		/// </summary>
		public string VersionId {
			get;
			set;
		}
		/// <summary>
		/// Gets the WebsiteRedirectLocation property.
		/// </summary>
		public string WebsiteRedirectLocation {
			get;
			set;
		}
		/// <summary>
		/// Add a progress event subscriber
		/// </summary>
		public GetObjectResponse WithSubscriber(EventHandler<WriteObjectProgressArgs> handler) { Debug.LogError("aws not implemented"); return null; }
		/// <summary>
		/// Writes the stream contents to a file.
		/// </summary>
		public void WriteResponseStreamToFile(string filePath) { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Like the single-argument overload, this only logs an error; no file is created or
		/// written, whatever filePath or append is.
		/// </summary>
		public void WriteResponseStreamToFile(string filePath, bool append) { Debug.LogError("aws not implemented"); }
    }
}
