using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// Wrapper for DeleteObject request and response containing
    /// key and versionId.
    /// </summary>
    public class KeyVersion 
	{
		/// <summary>
		/// Both constructors log an error and ignore their arguments; Key and VersionId stay null
		/// until set through the properties.
		/// </summary>
		public KeyVersion(string key) { Debug.LogError("aws not implemented"); }
		public KeyVersion(string key, string versionId) { Debug.LogError("aws not implemented"); }
        /// <summary>
        /// The object key.
        /// </summary>
        public string Key
        {
            get;
            set;
        }
        /// <summary>
        /// The specific object version.
        /// </summary>
        public string VersionId
        {
            get;
            set;
        }
	}
}
