using System;

namespace PrilaTro
{
	/// <summary>
	/// The address of the game's web server, read once from the PRILATRO_SERVER environment
	/// variable (for example http://127.0.0.1:8080). Request URLs are this plus their path.
	/// </summary>
	public static class ServerSettings
	{
		public const string DefaultBaseUrl = "http://127.0.0.1:8080";

		public static readonly string BaseUrl = ReadBaseUrl();

		static string ReadBaseUrl()
		{
			string url = Environment.GetEnvironmentVariable("PRILATRO_SERVER");
			if (string.IsNullOrEmpty(url))
			{
				url = DefaultBaseUrl;
			}
			return url.TrimEnd('/');
		}
	}
}
