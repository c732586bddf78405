/*
 * Gives code written against the AmazonS3 interface and IDisposable an S3 client it can construct
 * and call, but no member does any work beyond logging. The constructors ignore their arguments.
 * Every operation, whether synchronous, Begin or End, writes one fixed message through
 * UnityEngine.Debug.LogError and, when it has a return type, returns null. The class has no
 * fields, so instances share and keep no state, and no call order is required: End methods ignore
 * the value from the matching Begin. Failures therefore reach callers as null results rather than
 * exceptions, and the Unity error log is the only sign that a call ran.
 */
namespace Amazon.S3 {
    using Amazon.Runtime;
    using Amazon.S3.Model;
    using System;
    using System.Security;

    /// <summary>
    /// AmazonS3 must be an interface, because IDisposable comes first in the base list and C#
    /// requires a base class to be listed first. No fields are declared, so credentials,
    /// configuration and region passed to a constructor are not kept, and two instances built with
    /// different arguments behave identically.
    /// </summary>
    public class AmazonS3Client : IDisposable, AmazonS3 {
        /// <summary>
        /// Each instance built through this constructor, or through any other except the key id,
        /// secret key and region one, writes one error entry at construction. Creating three
        /// clients therefore gives three entries before any operation runs.
        /// </summary>
        public AmazonS3Client() {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// The config argument is neither read nor stored, so null is accepted and takes the same
        /// path as a real configuration.
        /// </summary>
        public AmazonS3Client(AmazonS3Config config) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Nothing checks the credentials, so null or invalid credentials still produce an object
        /// whose methods can be called.
        /// </summary>
        public AmazonS3Client(Amazon.Runtime.AWSCredentials credentials) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// The region is dropped, so later calls return the same nulls whichever endpoint was
        /// given.
        /// </summary>
        public AmazonS3Client(RegionEndpoint region) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        public AmazonS3Client(Amazon.Runtime.AWSCredentials credentials, AmazonS3Config config) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        public AmazonS3Client(Amazon.Runtime.AWSCredentials credentials, RegionEndpoint region) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Neither key string is stored, validated or trimmed, so empty or null strings give the
        /// same result as real keys.
        /// </summary>
        public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// The SecureString is never read or disposed here, so the caller that created it still
        /// owns it and must dispose it.
        /// </summary>
        public AmazonS3Client(string awsAccessKeyId, SecureString awsSecretAccessKey, AmazonS3Config config) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey, AmazonS3Config config) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// This body is empty and logs nothing, so a client built this way writes its first error
        /// only when one of its methods is called.
        /// </summary>
        public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region) {
        }

        /// <summary>
        /// Synchronous operations return null instead of throwing. The caller sees the failure only
        /// when it reads a member of the result, as a NullReferenceException, and the logged error
        /// marks the earlier call.
        /// </summary>
        public AbortMultipartUploadResponse AbortMultipartUpload(AbortMultipartUploadRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// No work starts and callback is never invoked, so a caller that blocks until the callback
        /// runs is never released. The state object is dropped, and touching the returned
        /// IAsyncResult, which is null, throws NullReferenceException.
        /// </summary>
        public IAsyncResult BeginAbortMultipartUpload(AbortMultipartUploadRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The request is not read at all, so a malformed completion request goes unnoticed here.
        /// </summary>
        public IAsyncResult BeginCompleteMultipartUpload(CompleteMultipartUploadRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Copying logs once and returns null without reading request, so neither source nor
        /// destination is checked.
        /// </summary>
        public IAsyncResult BeginCopyObject(CopyObjectRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginCopyPart(CopyPartRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// A delete-then-recreate sequence gets null from both the Begin calls and no exception
        /// from either.
        /// </summary>
        public IAsyncResult BeginDeleteBucket(DeleteBucketRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDeleteBucketPolicy(DeleteBucketPolicyRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDeleteBucketTagging(DeleteBucketTaggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDeleteBucketWebsite(DeleteBucketWebsiteRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// CORS, lifecycle, policy, tagging and website deletions all take the same path: one log
        /// entry, then null.
        /// </summary>
        public IAsyncResult BeginDeleteCORSConfiguration(DeleteCORSConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDeleteLifecycleConfiguration(DeleteLifecycleConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDeleteObject(DeleteObjectRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The batch form behaves exactly like the single-object form above it; request is not
        /// read, however many keys it holds.
        /// </summary>
        public IAsyncResult BeginDeleteObjects(DeleteObjectsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginDisableBucketLogging(DisableBucketLoggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginEnableBucketLogging(EnableBucketLoggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Reading permissions this way gives no result, so code that branches on the returned
        /// grants has nothing to examine.
        /// </summary>
        public IAsyncResult BeginGetACL(GetACLRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketLocation(GetBucketLocationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketLogging(GetBucketLoggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketPolicy(GetBucketPolicyRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketTagging(GetBucketTaggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketVersioning(GetBucketVersioningRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetBucketWebsite(GetBucketWebsiteRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetCORSConfiguration(GetCORSConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetLifecycleConfiguration(GetLifecycleConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetNotificationConfiguration(GetNotificationConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// No download starts, and because callback is not called, a completion handler that would
        /// read the object never runs.
        /// </summary>
        public IAsyncResult BeginGetObject(GetObjectRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginGetObjectMetadata(GetObjectMetadataRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginInitiateMultipartUpload(InitiateMultipartUploadRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// This overload has no request argument but otherwise matches the one below: one log
        /// entry, then null.
        /// </summary>
        public IAsyncResult BeginListBuckets(AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginListBuckets(ListBucketsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginListMultipartUploads(ListMultipartUploadsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// A listing that pages by calling Begin again from its callback never gets a second page,
        /// because the first callback never fires.
        /// </summary>
        public IAsyncResult BeginListObjects(ListObjectsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginListParts(ListPartsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginListVersions(ListVersionsRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutBucket(PutBucketRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutBucketPolicy(PutBucketPolicyRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutBucketTagging(PutBucketTaggingRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutBucketWebsite(PutBucketWebsiteRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutCORSConfiguration(PutCORSConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginPutLifecycleConfiguration(PutLifecycleConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Whatever content request carries is left unread, so the upload neither starts nor fails
        /// with an exception.
        /// </summary>
        public IAsyncResult BeginPutObject(PutObjectRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginRestoreObject(RestoreObjectRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginSetACL(SetACLRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginSetBucketVersioning(SetBucketVersioningRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public IAsyncResult BeginSetNotificationConfiguration(SetNotificationConfigurationRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Each part upload logs separately, so a loop over ten parts writes ten error entries and
        /// collects ten nulls.
        /// </summary>
        public IAsyncResult BeginUploadPart(UploadPartRequest request, AsyncCallback callback, object state) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Completion returns null whether or not any parts were uploaded first, because request is
        /// not read.
        /// </summary>
        public CompleteMultipartUploadResponse CompleteMultipartUpload(CompleteMultipartUploadRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Being protected internal, this can be called from subclasses and from the same assembly.
        /// It returns nothing and leaves request exactly as it was passed in.
        /// </summary>
        protected internal void ConvertPutObject(PutObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// Same as above for the ACL-carrying request type: the request object is left untouched.
        /// </summary>
        protected internal void ConvertPutWithACLRequest(S3PutWithACLRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// The copy returns null, so a caller that reads the result to confirm the copy throws at
        /// that read.
        /// </summary>
        public CopyObjectResponse CopyObject(CopyObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public CopyPartResponse CopyPart(CopyPartRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Deleting a bucket gives null rather than an error, so code cannot tell a missing bucket
        /// from a removed one.
        /// </summary>
        public DeleteBucketResponse DeleteBucket(DeleteBucketRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketPolicyResponse DeleteBucketPolicy(DeleteBucketPolicyRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketTaggingResponse DeleteBucketTagging(DeleteBucketTaggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketWebsiteResponse DeleteBucketWebsite(DeleteBucketWebsiteRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteCORSConfigurationResponse DeleteCORSConfiguration(DeleteCORSConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteLifecycleConfigurationResponse DeleteLifecycleConfiguration(DeleteLifecycleConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Both the single and batch deletes below return null, so callers cannot count deleted
        /// keys from the result.
        /// </summary>
        public DeleteObjectResponse DeleteObject(DeleteObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteObjectsResponse DeleteObjects(DeleteObjectsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DisableBucketLoggingResponse DisableBucketLogging(DisableBucketLoggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Logs an error on each call, including the implicit call at the end of a using block, and
        /// never throws, so repeated disposal logs repeatedly. It does not call Dispose(bool), so
        /// an override of that method is not reached this way.
        /// </summary>
        public void Dispose() {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        /// <summary>
        /// The value of fDisposing is ignored; both values write the same entry, and this method
        /// runs only when called directly, for example from a subclass.
        /// </summary>
        protected virtual void Dispose(bool fDisposing) {
			UnityEngine.Debug.LogError("aws not implemented");
        }

        public EnableBucketLoggingResponse EnableBucketLogging(EnableBucketLoggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// End methods ignore asyncResult, so passing the null returned by the matching Begin, or
        /// any other value, does not throw here.
        /// </summary>
        public AbortMultipartUploadResponse EndAbortMultipartUpload(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// A Begin/End pair therefore writes two error entries per operation, one from each half,
        /// and still yields null.
        /// </summary>
        public CompleteMultipartUploadResponse EndCompleteMultipartUpload(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public CopyObjectResponse EndCopyObject(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public CopyPartResponse EndCopyPart(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Returns null whether or not a matching Begin was ever called, since no pending operation
        /// exists to look up.
        /// </summary>
        public DeleteBucketResponse EndDeleteBucket(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketPolicyResponse EndDeleteBucketPolicy(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketTaggingResponse EndDeleteBucketTagging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteBucketWebsiteResponse EndDeleteBucketWebsite(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteCORSConfigurationResponse EndDeleteCORSConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteLifecycleConfigurationResponse EndDeleteLifecycleConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteObjectResponse EndDeleteObject(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DeleteObjectsResponse EndDeleteObjects(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public DisableBucketLoggingResponse EndDisableBucketLogging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public EnableBucketLoggingResponse EndEnableBucketLogging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The permissions result is null, so the first grant lookup on it throws
        /// NullReferenceException.
        /// </summary>
        public GetACLResponse EndGetACL(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketLocationResponse EndGetBucketLocation(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketLoggingResponse EndGetBucketLogging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketPolicyResponse EndGetBucketPolicy(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketTaggingResponse EndGetBucketTagging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketVersioningResponse EndGetBucketVersioning(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketWebsiteResponse EndGetBucketWebsite(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetCORSConfigurationResponse EndGetCORSConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetLifecycleConfigurationResponse EndGetLifecycleConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetNotificationConfigurationResponse EndGetNotificationConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// No object data is returned, so a caller that reads content from the result fails at that
        /// first read.
        /// </summary>
        public GetObjectResponse EndGetObject(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetObjectMetadataResponse EndGetObjectMetadata(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public InitiateMultipartUploadResponse EndInitiateMultipartUpload(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Ending a bucket listing yields null; code that loops over the buckets it lists throws
        /// before the first iteration.
        /// </summary>
        public ListBucketsResponse EndListBuckets(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListMultipartUploadsResponse EndListMultipartUploads(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListObjectsResponse EndListObjects(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListPartsResponse EndListParts(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Version listings end the same way, so a loop that pages through versions stops with an
        /// exception on its first pass.
        /// </summary>
        public ListVersionsResponse EndListVersions(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketResponse EndPutBucket(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketPolicyResponse EndPutBucketPolicy(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketTaggingResponse EndPutBucketTagging(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketWebsiteResponse EndPutBucketWebsite(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutCORSConfigurationResponse EndPutCORSConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutLifecycleConfigurationResponse EndPutLifecycleConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The upload result is null, so a caller cannot read any confirmation of what was stored.
        /// </summary>
        public PutObjectResponse EndPutObject(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public RestoreObjectResponse EndRestoreObject(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public SetACLResponse EndSetACL(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public SetBucketVersioningResponse EndSetBucketVersioning(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public SetNotificationConfigurationResponse EndSetNotificationConfiguration(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public UploadPartResponse EndUploadPart(IAsyncResult asyncResult) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The synchronous reads from here on follow the same rule: one log entry per call and a
        /// null result, with request never read.
        /// </summary>
        public GetACLResponse GetACL(GetACLRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketLocationResponse GetBucketLocation(GetBucketLocationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketLoggingResponse GetBucketLogging(GetBucketLoggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketPolicyResponse GetBucketPolicy(GetBucketPolicyRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketTaggingResponse GetBucketTagging(GetBucketTaggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketVersioningResponse GetBucketVersioning(GetBucketVersioningRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetBucketWebsiteResponse GetBucketWebsite(GetBucketWebsiteRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetCORSConfigurationResponse GetCORSConfiguration(GetCORSConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetLifecycleConfigurationResponse GetLifecycleConfiguration(GetLifecycleConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetNotificationConfigurationResponse GetNotificationConfiguration(GetNotificationConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The object result is null, so no content can be read from it and there is nothing here
        /// for the caller to release.
        /// </summary>
        public GetObjectResponse GetObject(GetObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public GetObjectMetadataResponse GetObjectMetadata(GetObjectMetadataRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The URL comes back as a null string. C# string concatenation treats null as empty, so
        /// "link: " + url gives "link: ", while new Uri(url) throws ArgumentNullException.
        /// </summary>
        public string GetPreSignedURL(GetPreSignedUrlRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// No upload is started, so no identifier exists for later UploadPart,
        /// CompleteMultipartUpload or AbortMultipartUpload calls, and each of those returns null as
        /// well.
        /// </summary>
        public InitiateMultipartUploadResponse InitiateMultipartUpload(InitiateMultipartUploadRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Both ListBuckets overloads log once and return null, so reading any member of the result
        /// throws.
        /// </summary>
        public ListBucketsResponse ListBuckets() {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListBucketsResponse ListBuckets(ListBucketsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListMultipartUploadsResponse ListMultipartUploads(ListMultipartUploadsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// A paging loop that reads a continuation flag from this result throws on its first pass,
        /// because the result is null.
        /// </summary>
        public ListObjectsResponse ListObjects(ListObjectsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Listing the parts of an upload returns null even when request names an upload, since the
        /// argument is never read.
        /// </summary>
        public ListPartsResponse ListParts(ListPartsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public ListVersionsResponse ListVersions(ListVersionsRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Bucket creation returns null, so code that creates a bucket and then reads the result to
        /// proceed stops at that read.
        /// </summary>
        public PutBucketResponse PutBucket(PutBucketRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketPolicyResponse PutBucketPolicy(PutBucketPolicyRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketTaggingResponse PutBucketTagging(PutBucketTaggingRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutBucketWebsiteResponse PutBucketWebsite(PutBucketWebsiteRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutCORSConfigurationResponse PutCORSConfiguration(PutCORSConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        public PutLifecycleConfigurationResponse PutLifecycleConfiguration(PutLifecycleConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The request and its content are left unread; repeated calls each log once and store
        /// nothing.
        /// </summary>
        public PutObjectResponse PutObject(PutObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The restore request is ignored, so callers cannot tell whether a restore was accepted.
        /// </summary>
        public RestoreObjectResponse RestoreObject(RestoreObjectRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// ACL changes are not applied; a following GetACL also returns null, so the change cannot
        /// be confirmed.
        /// </summary>
        public SetACLResponse SetACL(SetACLRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// Versioning settings are not changed, and GetBucketVersioning returns null rather than
        /// the state set here.
        /// </summary>
        public SetBucketVersioningResponse SetBucketVersioning(SetBucketVersioningRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// The notification configuration is dropped, so GetNotificationConfiguration gives null
        /// afterward rather than this configuration.
        /// </summary>
        public SetNotificationConfigurationResponse SetNotificationConfiguration(SetNotificationConfigurationRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }

        /// <summary>
        /// A synchronous part upload logs once and returns null, matching the Begin and End pair
        /// for the same operation.
        /// </summary>
        public UploadPartResponse UploadPart(UploadPartRequest request) {
			UnityEngine.Debug.LogError("aws not implemented");

			return null;
        }
    }
}
