using System;
using System.Xml.Serialization;

using Amazon.Util;
using Amazon.Runtime.Internal;

namespace Amazon.Runtime
{
    /// <summary>
    /// EventArgs passed in BeforeRequestEvent.
    /// </summary>
    public class RequestEventArgs : EventArgs
    {
        /// <summary>
        /// Protected, so only derived classes can create one; each construction logs an error.
        /// </summary>
        protected RequestEventArgs() 
        {
			UnityEngine.Debug.LogError ("aws not implemented");
        }

    }

    /// <summary>
    /// EventArgs passed in AfterResponseEvent.
    /// </summary>
    public class ResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Likewise protected and logging on every construction.
        /// </summary>
        protected ResponseEventArgs() 
        {
			UnityEngine.Debug.LogError ("aws not implemented");
        }

    }
}
