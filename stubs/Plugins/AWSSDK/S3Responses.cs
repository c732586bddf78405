// Stands in for the AWS SDK's S3 response models that the vendored S3 client names in its signatures.
namespace Amazon.S3.Model
{
    /// <summary>
    /// The responses below add nothing to S3Response, while the SDK's versions carry results such
    /// as ETags, version ids or listings.
    /// </summary>
    public class AbortMultipartUploadResponse : S3Response
    {
    }

    public class CompleteMultipartUploadResponse : S3Response
    {
    }

    public class CopyObjectResponse : S3Response
    {
    }

    public class CopyPartResponse : S3Response
    {
    }

    public class DeleteBucketResponse : S3Response
    {
    }

    public class DeleteBucketPolicyResponse : S3Response
    {
    }

    public class DeleteBucketTaggingResponse : S3Response
    {
    }

    public class DeleteBucketWebsiteResponse : S3Response
    {
    }

    public class DeleteCORSConfigurationResponse : S3Response
    {
    }

    public class DeleteLifecycleConfigurationResponse : S3Response
    {
    }

    public class DeleteObjectResponse : S3Response
    {
    }

    public class DeleteObjectsResponse : S3Response
    {
    }

    public class DisableBucketLoggingResponse : S3Response
    {
    }

    public class EnableBucketLoggingResponse : S3Response
    {
    }

    public class GetACLResponse : S3Response
    {
    }

    public class GetBucketLocationResponse : S3Response
    {
    }

    public class GetObjectMetadataResponse : S3Response
    {
    }

    public class ListMultipartUploadsResponse : S3Response
    {
    }

    public class ListPartsResponse : S3Response
    {
    }

    public class ListVersionsResponse : S3Response
    {
    }

    public class SetACLResponse : S3Response
    {
    }

    public class SetBucketVersioningResponse : S3Response
    {
    }

    public class SetNotificationConfigurationResponse : S3Response
    {
    }

    public class UploadPartResponse : S3Response
    {
    }
}
