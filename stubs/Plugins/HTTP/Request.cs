// Stand-in for the HTTP web-request library (UnityHTTP-style): a request sent with .NET's HttpClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace HTTP
{
    /// <summary>
    /// Send() is yielded from a coroutine: it starts the request and steps once a frame until the
    /// answer (or the failure, in exception) has arrived.
    /// </summary>
    public class Request
    {
        private static readonly HttpClient client = new HttpClient();

        public string method;
        public Uri uri;
        public Headers headers = new Headers();
        public Response response = new Response();
        public Exception exception;

        public Request(string method, string uri)
        {
            this.method = method;
            this.uri = new Uri(uri);
        }

        public IEnumerator Send()
        {
            exception = null;
            Task<Response> task = SendAsync();
            while (!task.IsCompleted)
            {
                yield return null;
            }
            if (task.IsFaulted)
            {
                exception = task.Exception.GetBaseException();
            }
            else
            {
                response = task.Result;
            }
        }

        private async Task<Response> SendAsync()
        {
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), uri))
            {
                foreach (string name in headers.Keys)
                {
                    message.Headers.TryAddWithoutValidation(name, headers.GetAll(name));
                }

                using (HttpResponseMessage answer = await client.SendAsync(message).ConfigureAwait(false))
                {
                    Response result = new Response();
                    result.status = (int)answer.StatusCode;
                    result.message = answer.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Headers)
                    {
                        foreach (string value in header.Value)
                        {
                            result.headers.Add(header.Key, value);
                        }
                    }
                    foreach (KeyValuePair<string, IEnumerable<string>> header in answer.Content.Headers)
                    {
                        foreach (string value in header.Value)
                        {
                            result.headers.Add(header.Key, value);
                        }
                    }
                    result.bytes = await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    return result;
                }
            }
        }
    }
}
