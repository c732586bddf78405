/*
 * Implements IAsyncResult over four private fields that the properties return unchanged; the shown
 * class never assigns them, so a new instance reports null state, a null wait handle and false for
 * both flags. AsyncRequestState's constructor only logs an error and keeps none of its arguments.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

namespace Amazon.Runtime.Internal
{
    /// <summary>
    /// This is the class for IAsyncResult. It represents the status of an asynchronous operation.
    /// </summary>
    public class AsyncResult : IAsyncResult
    {
        // IAsyncRequestResult Members
        private object m_asyncState;
        private WaitHandle m_asyncWaitHandle;
        private bool m_completedSynchronously;
        private bool m_isCompleted;

        public AsyncResult()
        {
        }

        #region IAsyncResult Members
        public object AsyncState
        {
            get { return m_asyncState; }
        }
        /// <summary>
        /// Callers that wait on this handle get null from a new instance, so they must check it
        /// before waiting.
        /// </summary>
        public WaitHandle AsyncWaitHandle
        {
            get { return m_asyncWaitHandle; }
        }

        public bool CompletedSynchronously
        {
            get { return m_completedSynchronously; }
        }

        public bool IsCompleted
        {
            get { return m_isCompleted; }
        }

        #endregion

        public class AsyncRequestState
        {
            public AsyncRequestState(HttpWebRequest webRequest, byte[] requestData, Stream requestStream)
            {
                Debug.LogError("aws not implemented");
            }
        }
    }
}
