// Stand-in for the Unity engine's WWW: a real HTTP request made with HttpClient, yieldable until done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// GET when there is no post data, POST otherwise; the request starts at construction.
    /// Until it is done, text is empty and error null. A failed request or an answer
    /// whose status is not 2xx sets error (the status line, e.g. "404 Not Found").
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        static readonly List<Task> inFlight = new List<Task>();

        volatile bool done;
        byte[] body = new byte[0];
        string errorText;

        public WWW(string url)
            : this(url, null, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, WWWForm form)
            : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            HttpRequestMessage request;
            try
            {
                request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            }
            catch (Exception e)
            {
                errorText = e.Message;
                done = true;
                return;
            }
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
                request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> h in headers)
                {
                    if (request.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                    {
                        request.Content.Headers.Remove(h.Key);
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    else
                    {
                        request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
            }
            Task task = Send(request);
            lock (inFlight)
            {
                inFlight.Add(task);
            }
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    byte[] content = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    body = content;
                    if (!response.IsSuccessStatusCode)
                    {
                        errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                errorText = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            finally
            {
                request.Dispose();
                done = true;
            }
        }

        public string url { get; private set; }

        /// <summary>Null while running or after success.</summary>
        public string error
        {
            get { return done ? errorText : null; }
        }

        /// <summary>The answer read as UTF-8.</summary>
        public string text
        {
            get { return done ? Encoding.UTF8.GetString(body) : string.Empty; }
        }

        public override bool keepWaiting
        {
            get { return !done; }
        }

        /// <summary>Escapes for use in a URL, spaces as '+', as the engine does.</summary>
        public static string EscapeURL(string s)
        {
            return s == null ? null : System.Web.HttpUtility.UrlEncode(s, Encoding.UTF8);
        }

        internal static bool WaitAll(TimeSpan timeout)
        {
            Task[] pending;
            lock (inFlight)
            {
                inFlight.RemoveAll(t => t.IsCompleted);
                pending = inFlight.ToArray();
            }
            return pending.Length == 0 || Task.WaitAll(pending, timeout);
        }
    }
}
