using Amazon.Runtime.Internal;
using UnityEngine;

namespace Amazon.Runtime
{
    /// <summary>
    /// Superclass for all AWS product web service request types. 
    /// Each product web service operation has its own subclass,
    /// which serves as a parameter container and enables performance 
    /// optimizations on serialization for a given operation type.
    /// </summary>
    public abstract class AmazonWebServiceRequest : IRequestEvents
    {
        /// <summary>
        /// Protected, so only subclasses are ever created.
        /// </summary>
        protected AmazonWebServiceRequest()
        {
        }

        #region IRequestEvents Members
        public void AddBeforeRequestHandler(RequestEventHandler handler)
        {
            Debug.LogError("aws not implemented");
        }

        public void FireBeforeRequestEvent(object sender, RequestEventArgs args)
        {
            Debug.LogError("aws not implemented");
        }

        #endregion
    }

}
