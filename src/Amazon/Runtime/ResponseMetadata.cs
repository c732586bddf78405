using System.Xml.Serialization;
using System.Xml.Schema;

namespace Amazon.Runtime
{
    /// <summary>
    /// Basic metadata about the response to a request.
    /// </summary>   
    public class ResponseMetadata
    {
        public ResponseMetadata()
        {
        }

        /// <summary>
        /// Identifier for the request.
        /// </summary>
        public string RequestId { get; set; }

        /// <summary>
        /// Sets the RequestId property
        /// </summary>
        /// <param name="requestId">The value to set for the RequestId property </param>
        /// <returns>this instance</returns>
        public ResponseMetadata WithRequestId(string requestId)
        {
            // Stored as given, null included; RequestId is null until this or the setter runs.
            RequestId = requestId;
            // Returns this so calls can chain.
            return this;
        }
    }
}
