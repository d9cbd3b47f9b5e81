using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Runs the stand-in Alchemy Server of stubs/AuServerApi on a free port with its sample data.
/// </summary>
public sealed class StandInServer : IDisposable
{
	public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
	public readonly int Port;
	private readonly Process process;

	public StandInServer()
	{
		process = Process.Start(new ProcessStartInfo("mono", "AuServerApi.exe sample.dat 0")
		{
			WorkingDirectory = Bin,
			UseShellExecute = false,
			RedirectStandardOutput = true,
		});
		string line = process.StandardOutput.ReadLine();
		Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
	}

	/// <summary>
	/// A port on which nothing listens.
	/// </summary>
	public static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public void Dispose()
	{
		process.Kill();
		process.WaitForExit();
	}
}
