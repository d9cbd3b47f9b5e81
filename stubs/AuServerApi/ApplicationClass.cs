// Stand-in for the Alchemy Server API (AuServerApi), which cannot be had here: only the members that
// the two Alchemy.AlchemyServer classes call. Each call goes as one tab-separated line over TCP to
// the stand-in server of this folder (Server.cs), which answers "OK" with the values or "ERR" with
// a message, thrown here as a COMException.
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace AuServerApi
{
	public enum AuAlchemyProduct
	{
		Search,
		Build,
		IndexStation,
		MailStore
	}

	public class ApplicationClass
	{
		private TcpClient client;
		private StreamReader reader;
		private StreamWriter writer;

		/// <summary>
		/// Drops any earlier connection; "0.0.0.0" only disconnects.
		/// </summary>
		public void Connect(string server, int port, int timeout, int options)
		{
			if (client != null)
				client.Close();
			client = null;
			if (server == "0.0.0.0")
				return;
			client = new TcpClient(server, port);
			reader = new StreamReader(client.GetStream());
			writer = new StreamWriter(client.GetStream());
			writer.NewLine = "\n";
			writer.AutoFlush = true;
		}

		private string[] Call(params object[] args)
		{
			if (client == null)
				throw new COMException("Not connected to Alchemy Server");
			writer.WriteLine(string.Join("\t", args));
			string line = reader.ReadLine();
			if (line == null)
				throw new COMException("Connection closed by Alchemy Server");
			string[] parts = line.Split('\t');
			if (parts[0] != "OK")
				throw new COMException(parts[parts.Length - 1]);
			string[] values = new string[parts.Length - 1];
			Array.Copy(parts, 1, values, 0, values.Length);
			return values;
		}

		public int ServicePort { get { return int.Parse(Call("ServicePort")[0]); } }
		public bool CanConnect { get { Call("Ping"); return true; } }
		public object Roles { get { return Call("Roles"); } }
		public object DatabaseList { get { return Array.ConvertAll(Call("DatabaseList"), int.Parse); } }
		public object get_RoleUsers(string role) { return Call("RoleUsers", role); }
		public object get_RoleDbAcls(string role) { return Array.ConvertAll(Call("RoleDbAcls", role), int.Parse); }
		public void AddRoleUser(string role, string user) { Call("AddRoleUser", role, user); }
		public void DeleteRoleUser(string role, string user) { Call("DeleteRoleUser", role, user); }
		public string get_DatabaseName(int number) { return Call("DatabaseName", number)[0]; }
		public string get_DatabaseTitle(int number) { return Call("DatabaseTitle", number)[0]; }
		public int get_LicenseCount(AuAlchemyProduct product, int reserved1, int reserved2) { return int.Parse(Call("LicenseCount", product)[0]); }
	}
}
