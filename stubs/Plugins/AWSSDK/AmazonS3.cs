// Stands in for the AWS SDK's Amazon.S3 service interface, client config and encryption method.
namespace Amazon.S3
{
    public interface AmazonS3
    {
    }

    public class AmazonS3Config : Amazon.Runtime.ClientConfig
    {
        public override string ServiceVersion
        {
            get { return "2006-03-01"; }
        }
    }

    public enum ServerSideEncryptionMethod
    {
    }
}
