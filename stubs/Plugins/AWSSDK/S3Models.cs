// Stands in for the AWS SDK's S3 configuration and listing models that the vendored S3 models name.
namespace Amazon.S3.Model
{
    public class CORSConfiguration
    {
    }

    public class Expiration
    {
    }

    public class LifecycleTransition
    {
    }

    public class RoutingRuleRedirect
    {
    }

    public class S3BucketLoggingConfig
    {
    }

    public class S3BucketVersioningConfig
    {
    }

    public class S3Object
    {
    }

    public class TagSet
    {
    }

    public class TopicConfiguration
    {
    }

    public class WebsiteConfiguration
    {
    }

    public enum LifecycleRuleStatus
    {
    }
}
