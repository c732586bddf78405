// Stands in for the AWS SDK's S3 request models that the vendored S3 client names in its signatures.
using System.IO;

namespace Amazon.S3.Model
{
    /// <summary>
    /// The request classes below are empty here, while the SDK's S3 requests carry bucket names,
    /// keys and other settings.
    /// </summary>
    public class AbortMultipartUploadRequest : S3Request
    {
    }

    public class CompleteMultipartUploadRequest : S3Request
    {
    }

    public class CopyObjectRequest : S3Request
    {
    }

    public class CopyPartRequest : S3Request
    {
    }

    public class DeleteBucketRequest : S3Request
    {
    }

    public class DeleteBucketPolicyRequest : S3Request
    {
    }

    public class DeleteBucketTaggingRequest : S3Request
    {
    }

    public class DeleteBucketWebsiteRequest : S3Request
    {
    }

    public class DeleteCORSConfigurationRequest : S3Request
    {
    }

    public class DeleteLifecycleConfigurationRequest : S3Request
    {
    }

    public class DeleteObjectRequest : S3Request
    {
    }

    public class DeleteObjectsRequest : S3Request
    {
    }

    public class DisableBucketLoggingRequest : S3Request
    {
    }

    public class EnableBucketLoggingRequest : S3Request
    {
    }

    public class GetACLRequest : S3Request
    {
    }

    public class GetBucketLocationRequest : S3Request
    {
    }

    public class GetBucketLoggingRequest : S3Request
    {
    }

    public class GetObjectRequest : S3Request
    {
    }

    public class GetObjectMetadataRequest : S3Request
    {
    }

    public class GetPreSignedUrlRequest : S3Request
    {
    }

    public class InitiateMultipartUploadRequest : S3Request
    {
    }

    public class ListMultipartUploadsRequest : S3Request
    {
    }

    public class ListObjectsRequest : S3Request
    {
    }

    public class ListPartsRequest : S3Request
    {
    }

    public class ListVersionsRequest : S3Request
    {
    }

    public class PutBucketRequest : S3Request
    {
    }

    public class PutBucketTaggingRequest : S3Request
    {
    }

    public class RestoreObjectRequest : S3Request
    {
    }

    public class SetACLRequest : S3Request
    {
    }

    public class SetBucketVersioningRequest : S3Request
    {
    }

    public class SetNotificationConfigurationRequest : S3Request
    {
    }

    public class UploadPartRequest : S3Request
    {
    }

    /// <summary>
    /// Only the bucket name, key and input stream of the SDK's PutObjectRequest exist here;
    /// properties such as ContentType and FilePath are missing.
    /// </summary>
    public class PutObjectRequest : S3PutWithACLRequest
    {
        public string BucketName { get; set; }

        public string Key { get; set; }

        public Stream InputStream { get; set; }
    }
}
