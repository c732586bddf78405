// Stands in for the AWS SDK's Amazon.Runtime credentials, enums and request event types.
namespace Amazon.Runtime
{
    public abstract class AWSCredentials
    {
    }

    public enum ErrorType
    {
        Sender,
        Receiver,
        Unknown
    }

    public enum NetworkProtocol
    {
        HTTP,
        HTTPS
    }

    public enum SigningAlgorithm
    {
        HmacSHA1,
        HmacSHA256
    }

    public delegate void RequestEventHandler(object sender, RequestEventArgs e);

    public delegate void ResponseEventHandler(object sender, ResponseEventArgs e);

    public delegate void ExceptionEventHandler(object sender, System.EventArgs e);

    public interface IRequestEvents
    {
        void AddBeforeRequestHandler(RequestEventHandler handler);

        void FireBeforeRequestEvent(object sender, RequestEventArgs args);
    }
}

namespace Amazon.Runtime.Internal
{
    public interface IRequest
    {
    }
}
