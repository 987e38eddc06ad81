using System;
using System.Threading;

namespace RadiusServer
{
	/// <summary>
	/// Runs the stand-in Radius server until Ctrl+C:
	/// dotnet run --project stubs/RadiusServer -- [--port 7467] [--address 127.0.0.1] [--data seed.json]
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			var port = StubServer.DefaultPort;
			var address = StubServer.DefaultAddress;
			var data = StubServer.DefaultDataFile;
			for (var i = 0; i < args.Length; i++)
			{
				var value = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i])
				{
					case "--port" when value != null && int.TryParse(value, out var p):
						port = p;
						i++;
						break;
					case "--address" when value != null:
						address = value;
						i++;
						break;
					case "--data" when value != null:
						data = value;
						i++;
						break;
					default:
						Console.Error.WriteLine($"Unknown or incomplete argument '{args[i]}'. Usage: [--port N] [--address A] [--data FILE]");
						return 2;
				}
			}

			using var server = new StubServer(data, address, port);
			server.Start();
			Console.WriteLine($"Radius stand-in on {address}:{server.Port} (media port {server.MediaPort}), data {data}. Ctrl+C stops it.");
			var stop = new ManualResetEventSlim();
			Console.CancelKeyPress += (_, e) =>
			{
				e.Cancel = true;
				stop.Set();
			};
			stop.Wait();
			server.Stop();
			return 0;
		}
	}
}
