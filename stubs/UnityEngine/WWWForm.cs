// Stand-in for the Unity engine's WWWForm: builds a form body for a POST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Fields alone are sent URL-encoded (application/x-www-form-urlencoded); once binary data is
    /// added the form is sent as multipart/form-data.
    /// </summary>
    public class WWWForm
    {
        class Part
        {
            public string name;
            public byte[] content;
            public string fileName;
            public string mimeType;
        }

        readonly List<Part> parts = new List<Part>();
        readonly string boundary = "unity-form-" + Guid.NewGuid().ToString("N");
        bool multipart;

        /// <summary>
        /// Unity's WWWForm also has AddField overloads taking an Encoding or an int; this stub has
        /// only the string one, always encoded as UTF-8.
        /// </summary>
        public void AddField(string fieldName, string value)
        {
            parts.Add(new Part { name = fieldName, content = Encoding.UTF8.GetBytes(value ?? string.Empty), mimeType = "text/plain; charset=\"utf-8\"" });
        }

        /// <summary>
        /// Unity's AddBinaryData lets fileName and mimeType be omitted as optional arguments; here
        /// all four must be passed, though null still falls back to the defaults below.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            multipart = true;
            parts.Add(new Part
            {
                name = fieldName,
                content = contents ?? new byte[0],
                fileName = fileName ?? fieldName + ".dat",
                mimeType = mimeType ?? "application/octet-stream"
            });
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get { return multipart ? MultipartBody() : UrlEncodedBody(); }
        }

        byte[] UrlEncodedBody()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Part p in parts)
            {
                if (sb.Length > 0)
                {
                    sb.Append('&');
                }
                sb.Append(System.Web.HttpUtility.UrlEncode(p.name)).Append('=').Append(System.Web.HttpUtility.UrlEncode(p.content));
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        byte[] MultipartBody()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (Part p in parts)
                {
                    StringBuilder head = new StringBuilder();
                    head.Append("--").Append(boundary).Append("\r\n");
                    head.Append("Content-Disposition: form-data; name=\"").Append(p.name).Append('"');
                    if (p.fileName != null)
                    {
                        head.Append("; filename=\"").Append(p.fileName).Append('"');
                    }
                    head.Append("\r\nContent-Type: ").Append(p.mimeType).Append("\r\n\r\n");
                    byte[] headBytes = Encoding.UTF8.GetBytes(head.ToString());
                    ms.Write(headBytes, 0, headBytes.Length);
                    ms.Write(p.content, 0, p.content.Length);
                    ms.Write(new byte[] { 13, 10 }, 0, 2);
                }
                byte[] end = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");
                ms.Write(end, 0, end.Length);
                return ms.ToArray();
            }
        }
    }
}
