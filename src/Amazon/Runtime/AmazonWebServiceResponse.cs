using Amazon.Runtime;
using UnityEngine;

namespace Amazon.Runtime
{
    /// <summary>
    /// Base class for all AWS product responses.
    /// </summary>
    public class AmazonWebServiceResponse
    {
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public AmazonWebServiceResponse()
        {
        }

        #endregion

        /// <summary>
        /// <para>
        /// Gets and sets the property ContentLength.
        /// </para>
        /// </summary>
        public long ContentLength { get; internal set; }

        /// <summary>
        /// The RequestID of the response returned by AWS.
        /// </summary>
        public ResponseMetadata ResponseMetadata { get; set; }
    }
}
