using System;
using System.Net;
using UnityEngine;

namespace Amazon.Runtime
{
    /// <summary>
    /// <para> AmazonServiceException is the base class for exceptions thrown by AWS services.
    /// It covers business level errors returned by the AWS product web servcies
    /// as well as common errors encountered by the product web services.
    /// </para>
    /// <para>Possible subclasses of AmazonServiceException that AWS product web services
    /// may throw include:
    /// </para>
    /// <ul>
    /// <li>AmazonEC2Exception</li>
    /// <li>AmazonS3Exception</li>
    /// <li>AmazonSQSException</li>
    /// <li>AmazonSimpleDBException</li>
    /// </ul>
    /// <para>AmazonServiceException provides developers with the ability to distinguish between Excon
    /// and client environment issues versus product service issues.
    /// </para>
    /// <para>AmazonServiceException provides developers with additional information to understand failure
    /// causes occurring in the product services.
    /// Each exception has a descriptive error message Message
    /// that can be used for debugging or logging purposes. You may also find the
    /// inner exception useful, which was a cause of this exception.
    /// </para>
    /// <para>
    /// AmazonServiceException also provides the details of exactly what happened with
    /// the product services including
    /// <ul>
    /// <li>error code</li>
    /// <li>status code</li>
    /// <li>request id</li>
    /// <li>error type</li>
    /// </ul>
    /// These details are helpful when contacting customer support about this error.
    /// </para>
    /// </summary>
    ///
    [Serializable]
    public class AmazonServiceException : Exception
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of AmazonServiceException.
        /// </summary>
        protected internal AmazonServiceException()
        {
            // All constructors are protected internal, so only subclasses or code in this assembly
            // can create one. Each of them logs an error, so constructing any derived exception
            // also writes to the Unity log.
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Constructs an instance of AmazonServiceException
        /// with a deferred error message.
        /// </summary>
        ///
        /// <param name="innerException">
        /// An exception that led to this one being thrown.
        /// </param>
        ///
        protected internal AmazonServiceException(Exception innerException)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Constructs an instance of AmazonServiceException
        /// with the specified error message.
        /// </summary>
        ///
        /// <param name="message">
        /// The error message from the AmazonServiceException.
        /// </param>
        ///
        protected internal AmazonServiceException(string message)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Constructs an instance of AmazonServiceException
        /// with the specified error message and inner exception.
        /// </summary>
        ///
        /// <param name="message">
        /// The error message from the AmazonServiceException.
        /// </param>
        /// <param name="innerException">
        /// An exception that led to this one being thrown.
        /// </param>
        ///
        protected internal AmazonServiceException(string message, Exception innerException)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Constructs an instance of AmazonServiceException
        /// with the specified error message and http status code.
        /// </summary>
        ///
        /// <param name="message">
        /// The error message from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="innerException">
        /// An exception that led to this one being thrown.
        /// </param>
        ///
        /// <param name="statusCode">
        /// The status code from the AmazonServiceException.
        /// </param>
        ///
        protected internal AmazonServiceException(string message, Exception innerException, HttpStatusCode statusCode)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        ///  Constructs an instance of AmazonServiceException
        /// with the specified error message, error type, error code, request Id
        /// and http status code.
        /// </summary>
        ///
        /// <param name="message">
        /// The error message from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="errorType">
        /// The error type from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="errorCode">
        /// The error code from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="requestId">
        /// The request id from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="statusCode">
        /// The status code from the AmazonServiceException.
        /// </param>
        ///
        protected internal AmazonServiceException(string message, ErrorType errorType, string errorCode, string requestId, HttpStatusCode statusCode)
        {
            Debug.LogError("aws not implemented");
        }

        /// <summary>
        ///  Constructs an instance of AmazonServiceException
        /// with the specified error message, inner exception, error type, error code, request Id
        /// and http status code.
        /// </summary>
        ///
        /// <param name="message">
        /// The error message from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="innerException">
        /// An exception that led to this one being thrown.
        /// </param>
        ///
        /// <param name="errorType">
        /// The error type from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="errorCode">
        /// The error code from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="requestId">
        /// The request id from the AmazonServiceException.
        /// </param>
        ///
        /// <param name="statusCode">
        /// The status code from the AmazonServiceException.
        /// </param>
        ///
        protected internal AmazonServiceException(string message, Exception innerException, ErrorType errorType, string errorCode, string requestId, HttpStatusCode statusCode)
        {
            // StatusCode, ErrorCode, RequestId and ErrorType have protected setters, and no
            // constructor here assigns them. They keep their defaults unless a subclass sets them.
            Debug.LogError("aws not implemented");
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// The status code from the AmazonServiceException.
        /// </summary>
        public HttpStatusCode StatusCode { get; protected set; }

        /// <summary>
        /// The service provided error code from the AmazonServiceException.
        /// </summary>
        public string ErrorCode { get; protected set; }

        /// <summary>
        /// The request id from the AmazonServiceException.
        /// </summary>
        public string RequestId { get; protected set; }

        /// <summary>
        /// The error type from the AmazonServiceException.
        /// </summary>
        public ErrorType ErrorType { get; protected set; }

        #endregion
    }
}
