// Stand-in for the HTTP web-request library (UnityHTTP-style): the embedded server's request handlers.
namespace HTTP
{
    public static class Server
    {
        /// <summary>
        /// A handler answers the verbs it overrides; any other answers 405.
        /// </summary>
        public abstract class HttpRequestHandler
        {
            public virtual void GET(Request request)
            {
                request.response.status = 405;
                request.response.message = "Method Not Allowed";
                request.response.Text = string.Empty;
            }
        }
    }
}
