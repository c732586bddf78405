using System;
using System.Net;
using Amazon.Runtime.Internal;
using Amazon.DynamoDBv2.Model;
using UnityEngine;


namespace Amazon.Runtime
{
    /// <summary>
    /// <para>
    /// Abstract implementation of AmazonWebServiceClient.
    /// </para>
    /// </summary>
    public abstract class AmazonWebServiceClient : IDisposable
    {
        #region Protected members

        /// <summary>
        /// Milliseconds after which the system should back off and pause before making another request attempt.
        /// </summary>
        protected const int MAX_BACKOFF_IN_MILLISECONDS = 30000;

        /// <summary>
        /// Client config
        /// </summary>
        protected ClientConfig config;

        #endregion

        #region Protected constructors

        /// <summary>
        /// Protected, so only service clients derive from it. It assigns nothing, so config stays
        /// null unless a subclass sets it.
        /// </summary>
        protected AmazonWebServiceClient()
        {
        }

        #endregion

        #region Public events
        /// <summary>
        /// Invoked after the web response has been received if there is no exception during
        /// request execution.
        /// </summary>
        public event ResponseEventHandler AfterResponseEvent;

        /// <summary>
        /// Invoked before the web request is made.
        /// </summary>
        public event RequestEventHandler BeforeRequestEvent;

        /// <summary>
        /// Invoked when there's an exception during request execution.
        /// </summary>
        public event ExceptionEventHandler ExceptionEvent;
        #endregion

        #region Protected methods

        /// <summary>
        /// Configures the web request object .
        /// </summary>
        /// <param name="asyncResult">The object to configure.</param>
        protected virtual HttpWebRequest ConfigureWebRequest(AsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
            return null;
        }

        /// <summary>
        /// Releases the resources held by the client.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// This is a callback that gets invoked on every requests.
        /// </summary>
        virtual protected void Initialize()
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Invokes the request.
        /// </summary>
        /// <param name="asyncResult">The object contains the AmazonWebServiceRequest and the response callback handler.</param>
        protected void Invoke(AsyncResult asyncResult)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Pauses the current thread with exponential delay calculated based on request retries.
        /// </summary>
        /// <param name="retries">The number of request retried.</param>
        protected virtual void pauseExponentially(int retries)
        {
            // AmazonDynamoDBClient declares its own pauseExponentially without override, which
            // hides this one. A call through an AmazonWebServiceClient reference runs this
            // version, not the derived one.
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Processes the exception handlers.
        /// </summary>
        /// <param name="exception">The exception the occurred in the request.</param>
        ///  <param name="request">The request.</param>
        virtual protected void ProcessExceptionHandlers(Exception exception, Internal.IRequest request)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Processes the request handlers.
        /// </summary>
        /// <param name="request">The request.</param>
        virtual protected void ProcessRequestHandlers(Internal.IRequest request)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Processes the response handlers.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="request">The request.</param>
        virtual protected void ProcessResponseHandlers(AmazonWebServiceResponse response, Internal.IRequest request)
        {
            Debug.LogError("aws not implemented");
        }

        #endregion

        #region Static methods
        /// <summary>
        /// Determines whether a request resulting in the specified status code and cause
        /// exception is retriable based on the specified retries and maximum allowable retries.
        /// </summary>
        /// <param name="statusCode">The HTTP status code.</param>
        /// <param name="errorResponseException">The original exception.</param>
        /// <param name="retries">The number of times the request has been made.</param>
        /// <returns>True if the HTTP request can be retried.</returns>
        public static bool ShouldRetry(HttpStatusCode statusCode,ClientConfig config, AmazonServiceException errorResponseException, int retries)
        {
            // Always returns false, so no status code or exception is treated as retriable.
            Debug.LogError("aws not implemented");
            return false;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// This public IDisposable entry point does not go through Dispose(bool), so overriding
        /// that method does not change what this one does.
        /// </summary>
        public void Dispose()
        {
            Debug.LogError("aws not implemented");
        }

        #endregion
    }
}
