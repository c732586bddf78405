// Stands in for the AWS SDK's S3 base types: S3Request, S3Response, S3PutWithACLRequest and the transfer progress arguments.
using System;
using System.Net;
using Amazon.Runtime;

namespace Amazon.S3.Model
{
    public abstract class S3Request : AmazonWebServiceRequest
    {
    }

    public abstract class S3PutWithACLRequest : S3Request
    {
    }

    public class S3Response : AmazonWebServiceResponse, IDisposable
    {
        public virtual WebHeaderCollection Headers
        {
            set { }
        }

        public void Dispose()
        {
        }
    }

    public class TransferProgressArgs : EventArgs
    {
        public TransferProgressArgs(long incrementTransferred, long transferred, long total)
        {
        }
    }

    public class WriteObjectProgressArgs : EventArgs
    {
    }
}
