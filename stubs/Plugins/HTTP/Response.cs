// Stand-in for the HTTP web-request library (UnityHTTP-style): the response of a Request.
using System.Text;

namespace HTTP
{
    public class Response
    {
        public int status = 200;
        public string message = "OK";
        public Headers headers = new Headers();
        public byte[] bytes = new byte[0];

        public string Text
        {
            get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
            set { bytes = value == null ? new byte[0] : Encoding.UTF8.GetBytes(value); }
        }
    }
}
