// Stand-in for the game's web server: reads the form a client posts (url-encoded or multipart).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace PrilaTro.GameServer
{
	public class PostedFile
	{
		public string FileName;
		public byte[] Data;
	}

	public class PostedForm
	{
		// Fields in the order they were posted.
		public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
		public readonly List<PostedFile> Files = new List<PostedFile>();

		public string Get(string name)
		{
			foreach (KeyValuePair<string, string> field in Fields)
			{
				if (field.Key == name)
				{
					return field.Value;
				}
			}
			return null;
		}

		public static PostedForm Parse(string contentType, byte[] body)
		{
			PostedForm form = new PostedForm();
			if (body == null || body.Length == 0)
			{
				return form;
			}
			if (contentType != null && contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
			{
				form.ReadMultipart(contentType, body);
			}
			else
			{
				form.ReadUrlEncoded(Encoding.UTF8.GetString(body));
			}
			return form;
		}

		void ReadUrlEncoded(string text)
		{
			foreach (string pair in text.Split('&'))
			{
				if (pair.Length == 0)
				{
					continue;
				}
				int eq = pair.IndexOf('=');
				string name = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
				Fields.Add(new KeyValuePair<string, string>(WebUtility.UrlDecode(name), WebUtility.UrlDecode(value)));
			}
		}

		void ReadMultipart(string contentType, byte[] body)
		{
			string boundary = null;
			foreach (string part in contentType.Split(';'))
			{
				string p = part.Trim();
				if (p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
				{
					boundary = p.Substring("boundary=".Length).Trim('"');
				}
			}
			if (boundary == null)
			{
				return;
			}
			byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
			byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
			int pos = IndexOf(body, delimiter, 0);
			while (pos >= 0)
			{
				int partStart = pos + delimiter.Length;
				// "--" after the delimiter closes the body.
				if (partStart + 1 < body.Length && body[partStart] == '-' && body[partStart + 1] == '-')
				{
					break;
				}
				partStart += 2; // CRLF after the delimiter
				int next = IndexOf(body, delimiter, partStart);
				if (next < 0)
				{
					break;
				}
				int headersEnd = IndexOf(body, headerEnd, partStart);
				if (headersEnd < 0 || headersEnd > next)
				{
					break;
				}
				string headers = Encoding.UTF8.GetString(body, partStart, headersEnd - partStart);
				int dataStart = headersEnd + headerEnd.Length;
				int dataEnd = next - 2; // CRLF before the next delimiter
				byte[] data = new byte[Math.Max(0, dataEnd - dataStart)];
				Array.Copy(body, dataStart, data, 0, data.Length);
				AddPart(headers, data);
				pos = next;
			}
		}

		void AddPart(string headers, byte[] data)
		{
			string name = HeaderParameter(headers, "name");
			string fileName = HeaderParameter(headers, "filename");
			if (name == null)
			{
				return;
			}
			if (fileName != null)
			{
				Files.Add(new PostedFile { FileName = fileName, Data = data });
			}
			else
			{
				Fields.Add(new KeyValuePair<string, string>(name, Encoding.UTF8.GetString(data)));
			}
		}

		static string HeaderParameter(string headers, string parameter)
		{
			foreach (string line in headers.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!line.StartsWith("Content-Disposition", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				foreach (string piece in line.Split(';'))
				{
					string p = piece.Trim();
					if (p.StartsWith(parameter + "=", StringComparison.OrdinalIgnoreCase))
					{
						return p.Substring(parameter.Length + 1).Trim('"');
					}
				}
			}
			return null;
		}

		static int IndexOf(byte[] haystack, byte[] needle, int start)
		{
			for (int i = start; i <= haystack.Length - needle.Length; i++)
			{
				int j = 0;
				while (j < needle.Length && haystack[i + j] == needle[j])
				{
					j++;
				}
				if (j == needle.Length)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
