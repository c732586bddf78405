// Stand-in for the game's web server: the console entry point.
using System;
using System.Threading;

namespace PrilaTro.GameServer
{
	public static class Program
	{
		public const int DefaultPort = 8080;

		// Port from the first argument, else PRILATRO_SERVER_PORT, else the port of the address the
		// game is given in PRILATRO_SERVER, else 8080. A second argument names the file the tables are kept in.
		public static int Main(string[] args)
		{
			int port = DefaultPort;
			string portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("PRILATRO_SERVER_PORT");
			Uri gameAddress;
			if (string.IsNullOrEmpty(portText)
				&& Uri.TryCreate(Environment.GetEnvironmentVariable("PRILATRO_SERVER") ?? string.Empty, UriKind.Absolute, out gameAddress))
			{
				port = gameAddress.Port;
			}
			else if (!string.IsNullOrEmpty(portText) && !int.TryParse(portText, out port))
			{
				Console.Error.WriteLine("usage: GameServer [port [datafile]]");
				return 1;
			}

			using (GameWebServer server = new GameWebServer(port, args.Length > 1 ? args[1] : null))
			{
				server.Start();
				Console.WriteLine("Game server listening on " + server.BaseUrl);
				ManualResetEvent stop = new ManualResetEvent(false);
				Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
				stop.WaitOne();
			}
			return 0;
		}
	}
}
