// Stands in for the AWS SDK's Amazon.Runtime credentials, enums and request event types.
namespace Amazon.Runtime
{
    public abstract class AWSCredentials
    {
    }

    public enum ErrorType
    {
    }

    public enum NetworkProtocol
    {
    }

    public enum SigningAlgorithm
    {
    }

    public delegate void RequestEventHandler(object sender, RequestEventArgs e);

    public delegate void ResponseEventHandler(object sender, ResponseEventArgs e);

    public delegate void ExceptionEventHandler(object sender, System.EventArgs e);

    public interface IRequestEvents
    {
    }
}

namespace Amazon.Runtime.Internal
{
    public interface IRequest
    {
    }
}
