/*
 * Declares Amazon S3 request, response and model classes whose members follow the S3 REST API's
 * shapes, so code written against them compiles under Unity. Every constructor writes an error
 * entry to the Unity console through Debug.LogError. Each fluent With method logs the same error
 * and returns null rather than the instance, without storing its argument. Auto-properties are
 * plain storage, while the list-valued properties read private fields that no code in this file
 * assigns. The XML attributes only map properties to element names; nothing here serializes or
 * parses anything.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Net;

namespace Amazon.S3.Model
{
    // MODELS

    [XmlRoot(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/", IsNullable = false)]
    [XmlType(Namespace = "http://s3.amazonaws.com/doc/2006-03-01/")]
    public class ListObjectsResponse : S3Response
    {
		/// <summary>
		/// Logs on every instantiation. A serializer that builds objects through the default
		/// constructor therefore adds one error entry per object created.
		/// </summary>
		public ListObjectsResponse() {
			Debug.LogError("aws not implemented");
		}
		
        /// <summary>
        /// Backing fields for the three get-only list properties. Nothing in this class assigns
        /// them, so every getter returns null.
        /// </summary>
        private List<string> m_commonPrefix;
        private List<string> m_commonPrefixes;
        private List<S3Object> m_s3Objects;

        /// <summary>
        /// XmlIgnore keeps this property out of XML mapping. Obsolete makes any compile-time use
        /// raise a warning pointing at CommonPrefixes, which reads a different field.
        /// </summary>
        [XmlIgnore]
        [Obsolete("Use the CommonPrefixes property instead")]
        public List<string> CommonPrefix
        {
            get { return m_commonPrefix; }
        }

        /// <summary>
        /// Mapped to the CommonPrefixes element but has no setter; the value comes only from
        /// m_commonPrefixes.
        /// </summary>
        [XmlElement(ElementName = "CommonPrefixes")]
        public List<string> CommonPrefixes
        {
            get { return m_commonPrefixes; }
        }

        [XmlElement(ElementName = "Delimiter")]
        public String Delimiter { get; set; }

        [XmlElement(ElementName = "IsTruncated")]
        public bool IsTruncated { get; set; }
        /// <summary>
        /// MaxKeys is held as a string, not a number, so callers needing a count must parse it.
        /// </summary>
        [XmlElement(ElementName = "MaxKeys")]
        public String MaxKeys { get; set; }
        [XmlElement(ElementName = "Name")]
        public String Name { get; set; }
        [XmlElement(ElementName = "NextMarker")]
        public String NextMarker { get; set; }
        [XmlElement(ElementName = "Prefix")]
        public String Prefix { get; set; }


        /// <summary>
        /// Like CommonPrefixes, this is get-only and returns the unassigned m_s3Objects field.
        /// </summary>
        [XmlElement(ElementName = "S3Objects")]
        public List<S3Object> S3Objects
        {
            get { return m_s3Objects; }
        }
    }

    public class MultipartUpload
    {
		public MultipartUpload() {
			Debug.LogError("aws not implemented");
		}
        /// <summary>
        /// DateTime is a value type, so Initiated reads DateTime.MinValue until something sets it.
        /// </summary>
        public DateTime Initiated { get; set; }
        public Owner Initiator { get; set; }
        public string Key { get; set; }
        public Owner Owner { get; set; }
        public string StorageClass { get; set; }
        public string UploadId { get; set; }
    }

    public class NotificationConfigurationList
    {
		public NotificationConfigurationList() {
			Debug.LogError("aws not implemented");
		}
		
        private List<TopicConfiguration> m_topicConfigurations;

        /// <summary>
        /// Returns the private field, which nothing here fills, so callers get null rather than an
        /// empty list.
        /// </summary>
        public List<TopicConfiguration> TopicConfigurations
        {
            get { 
				return m_topicConfigurations;
			}
        }

        /// <summary>
        /// Logs, then returns string.Empty, so printing or concatenating this object contributes no
        /// text.
        /// </summary>
        public override string ToString()
        {
			Debug.LogError("aws not implemented");
			
            return string.Empty;
        }

        /// <summary>
        /// The params array is neither stored nor inspected. Even a call with no arguments logs and
        /// returns null.
        /// </summary>
        public NotificationConfigurationList WithTopicConfigurations(params TopicConfiguration[] args)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class Owner 
    {
		public Owner() {
			Debug.LogError("aws not implemented");
		}
		
        [XmlElement(ElementName = "DisplayName")]
        public String DisplayName { get; set; }
        [XmlElement(ElementName = "Id")]
        public String Id { get; set; }

        /// <summary>
        /// Returns null instead of this. In owner.WithDisplayName("a").WithId("b") the second call
        /// is made on null and throws NullReferenceException, so set DisplayName and Id through the
        /// properties instead.
        /// </summary>
        public Owner WithDisplayName(string displayName)
        {
			Debug.LogError("aws not implemented");
			
			return null;
        }

        public Owner WithId(string id)
        {
			Debug.LogError("aws not implemented");
			
			return null;
        }
    }

    public class PartDetail
    {
		public PartDetail() {
			Debug.LogError("aws not implemented");
		}
		
        public string ETag { get; set; }
        public DateTime LastModified { get; set; }
        /// <summary>
        /// PartNumber is an int while Size is a long, so a part size above int.MaxValue bytes still
        /// fits.
        /// </summary>
        public int PartNumber { get; set; }
        public long Size { get; set; }
    }

    public class PutBucketPolicyRequest : S3Request
    {
		public PutBucketPolicyRequest() {
			Debug.LogError("aws not implemented");
		}
		
        [XmlElement(ElementName = "BucketName")]
        public String BucketName { get; set; }
        /// <summary>
        /// Unlike BucketName, Policy carries no XmlElement attribute, so any XML mapping falls back
        /// to the property name.
        /// </summary>
        public string Policy { get; set; }

        /// <summary>
        /// Both With methods here log and return null without setting BucketName or Policy.
        /// </summary>
        public PutBucketPolicyRequest WithBucketName(string bucketName)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public PutBucketPolicyRequest WithPolicy(string policy)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    /// <summary>
    /// Adds no members of its own; constructing one only logs the error. The response classes that
    /// follow have the same shape.
    /// </summary>
    public class PutBucketPolicyResponse : S3Response
    {
		public PutBucketPolicyResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutBucketResponse : S3Response
    {
		public PutBucketResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutBucketTaggingResponse : S3Response
    {
		public PutBucketTaggingResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutBucketWebsiteRequest : S3Request
    {
		public PutBucketWebsiteRequest() {
			Debug.LogError("aws not implemented");
		}
		
        /// <summary>
        /// These two properties have no XML attributes, unlike BucketName in the policy and CORS
        /// requests.
        /// </summary>
        public string BucketName { get; set; }
        public WebsiteConfiguration WebsiteConfiguration { get; set; }

        public PutBucketWebsiteRequest WithBucketName(string bucketName)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public PutBucketWebsiteRequest WithWebsiteConfiguration(WebsiteConfiguration config)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class PutBucketWebsiteResponse : S3Response
    {
		public PutBucketWebsiteResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutCORSConfigurationRequest : S3Request
    {
		public PutCORSConfigurationRequest() {
			Debug.LogError("aws not implemented");
		}
		
        [XmlElement(ElementName = "BucketName")]
        public String BucketName { get; set; }
        /// <summary>
        /// Maps the property to the CORSConfiguration element name although the property itself is
        /// called Configuration.
        /// </summary>
        [XmlElement(ElementName = "CORSConfiguration")]
        public CORSConfiguration Configuration { get; set; }

        public PutCORSConfigurationRequest WithBucketName(string bucketName)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public PutCORSConfigurationRequest WithConfiguration(CORSConfiguration configuration)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class PutCORSConfigurationResponse : S3Response
    {
		public PutCORSConfigurationResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutLifecycleConfigurationRequest : S3Request
    {
		public PutLifecycleConfigurationRequest() {
			Debug.LogError("aws not implemented");
		}
		
        [XmlElement(ElementName = "BucketName")]
        public String BucketName { get; set; }
        public LifecycleConfiguration Configuration { get; set; }

        /// <summary>
        /// Neither With method stores its argument. Assign BucketName and Configuration directly
        /// for the values to be kept.
        /// </summary>
        public PutLifecycleConfigurationRequest WithBucketName(string bucketName)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public PutLifecycleConfigurationRequest WithConfiguration(LifecycleConfiguration configuration)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class PutLifecycleConfigurationResponse : S3Response
    {
		public PutLifecycleConfigurationResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class PutObjectProgressArgs : TransferProgressArgs
    {
		/// <summary>
		/// None of the three arguments is forwarded or stored. For example, new
		/// PutObjectProgressArgs(512, 1024, 4096) passes 0, 0 and 0 to the base constructor.
		/// </summary>
		public PutObjectProgressArgs(long incrementTransferred, long transferred, long total) : base(0, 0, 0)
		{
			Debug.LogError("aws not implemented");
		}
    }
    
	public class PutObjectResponse : S3Response
    {
		public PutObjectResponse() {
			Debug.LogError("aws not implemented");
		}
		
        public string ETag { get; set; }
        public Expiration Expiration { get; set; }

        /// <summary>
        /// Only the setter is overridden. An assigned collection is logged and dropped, so ETag,
        /// VersionId and the other properties are not filled from headers here.
        /// </summary>
        public override WebHeaderCollection Headers {
            set { 
				Debug.LogError("aws not implemented");
			}
        }

        public ServerSideEncryptionMethod ServerSideEncryptionMethod { get; set; }
        public string VersionId { get; set; }
    }

    /// <summary>
    /// Every override is held as a raw string, Expires included, so no date or MIME validation
    /// happens on assignment.
    /// </summary>
    public class ResponseHeaderOverrides
    {
		public ResponseHeaderOverrides() {
			Debug.LogError("aws not implemented");
		}
		
        public string CacheControl { get; set; }
        public string ContentDisposition { get; set; }
        public string ContentEncoding { get; set; }
        public string ContentLanguage { get; set; }
        public string ContentType { get; set; }
        public string Expires { get; set; }

        /// <summary>
        /// Each With method in this class logs and returns null, leaving the matching property
        /// unchanged.
        /// </summary>
        public ResponseHeaderOverrides WithCacheControl(string cacheControl)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public ResponseHeaderOverrides WithContentDisposition(string contentDisposition)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public ResponseHeaderOverrides WithContentEncoding(string contentEncoding)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public ResponseHeaderOverrides WithContentLanguage(string contentLanguage)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public ResponseHeaderOverrides WithContentType(string contentType)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public ResponseHeaderOverrides WithExpires(string expires)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class RestoreObjectResponse : S3Response
    {
		public RestoreObjectResponse() {
			Debug.LogError("aws not implemented");
		}
    }

    public class RoutingRule
    {
		public RoutingRule() {
			Debug.LogError("aws not implemented");
		}
		
        /// <summary>
        /// Condition and Redirect are plain properties; setting them directly is the only way shown
        /// here to keep a value.
        /// </summary>
        public RoutingRuleCondition Condition { get; set; }
        public RoutingRuleRedirect Redirect { get; set; }

        public RoutingRule WithCondition(RoutingRuleCondition condition)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public RoutingRule WithRedirect(RoutingRuleRedirect redirect)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    public class RoutingRuleCondition
    {
		public RoutingRuleCondition() {
			Debug.LogError("aws not implemented");
		}
		
        /// <summary>
        /// The status code is held as text, for example "404", not as an integer or HttpStatusCode.
        /// </summary>
        public string HttpErrorCodeReturnedEquals { get; set; }
        public string KeyPrefixEquals { get; set; }

        public RoutingRuleCondition WithHttpErrorCodeReturnedEquals(string httpErrorCodeReturnedEquals)
        {
			Debug.LogError("aws not implemented");
			return null;
        }

        public RoutingRuleCondition WithKeyPrefixEquals(string keyPrefixEquals)
        {
			Debug.LogError("aws not implemented");
			return null;
        }
    }

    /// <summary>
    /// Marked with SerializableAttribute for runtime serialization, and its XmlElement attributes
    /// name the elements for XML mapping.
    /// </summary>
    [System.SerializableAttribute()]
    public class S3Bucket {
		
		public S3Bucket() {		
			Debug.LogError("aws not implemented");
		}
		
        [XmlElement(ElementName = "BucketName")]
        public string BucketName { get; set; }
        /// <summary>
        /// CreationDate is kept as the raw string, not a DateTime, so ordering buckets by date
        /// needs parsing first.
        /// </summary>
        [XmlElement(ElementName = "CreationDate")]
        public String CreationDate { get; set; }
    }
}
