// Stand-in for the Alchemy Server, which cannot be had here. It keeps numbered databases with name
// and title, roles with their users and database numbers, and a licence count per product, loaded
// from a plain data file (sample.dat beside it), and answers the calls of ApplicationClass on
// 127.0.0.1. Changes stay in memory and are printed.
// Start: AuServerApi.exe <data file> [port]   (default port 3234; port 0 takes a free one)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AuServerApi
{
	class Server
	{
		class Role
		{
			public string Name;
			public List<int> Databases = new List<int>();
			public List<string> Users = new List<string>();
		}

		static SortedDictionary<int, string[]> databases = new SortedDictionary<int, string[]>();
		static Dictionary<string, Role> roles = new Dictionary<string, Role>(StringComparer.OrdinalIgnoreCase);
		static Dictionary<string, int> licenses = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		static int port = 3234;

		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("Usage: AuServerApi.exe <data file> [port]");
				return 1;
			}
			if (args.Length > 1)
				port = int.Parse(args[1]);

			// Records: database<TAB>number<TAB>name<TAB>title, role<TAB>name<TAB>database numbers,
			// member<TAB>role<TAB>user, license<TAB>product<TAB>count.
			foreach (string line in File.ReadAllLines(args[0]))
			{
				string[] f = line.Split('\t');
				if (line.Trim() == "" || line.StartsWith("#"))
					continue;
				else if (f[0] == "database")
					databases[int.Parse(f[1])] = new string[] { f[2], f[3] };
				else if (f[0] == "role")
					roles[f[1]] = new Role { Name = f[1], Databases = f[2].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList() };
				else if (f[0] == "member")
					roles[f[1]].Users.Add(f[2]);
				else if (f[0] == "license")
					licenses[f[1]] = int.Parse(f[2]);
				else
					throw new FormatException("Unknown record: " + line);
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Console.WriteLine("Alchemy Server stand-in listening on 127.0.0.1:" + port);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		static void Serve(TcpClient client)
		{
			try
			{
				using (client)
				{
					StreamReader reader = new StreamReader(client.GetStream());
					StreamWriter writer = new StreamWriter(client.GetStream());
					writer.NewLine = "\n";
					writer.AutoFlush = true;
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						string answer;
						try
						{
							lock (roles)
								answer = string.Join("\t", new string[] { "OK" }.Concat(Answer(line.Split('\t'))));
						}
						catch (Exception e)
						{
							answer = "ERR\t" + e.Message;
						}
						writer.WriteLine(answer);
					}
				}
			}
			catch (IOException)
			{
			}
		}

		static IEnumerable<string> Answer(string[] call)
		{
			switch (call[0])
			{
				case "Ping":
					return new string[0];
				case "ServicePort":
					return new string[] { port.ToString() };
				case "Roles":
					return roles.Values.Select(r => r.Name);
				case "RoleUsers":
					return FindRole(call[1]).Users;
				case "RoleDbAcls":
					return FindRole(call[1]).Databases.Select(n => n.ToString());
				case "AddRoleUser":
				{
					Role role = FindRole(call[1]);
					if (FindUser(role, call[2]) >= 0)
						throw new Exception("User '" + call[2] + "' is already in role '" + role.Name + "'");
					role.Users.Add(call[2]);
					Console.WriteLine("Added user '" + call[2] + "' to role '" + role.Name + "'");
					return new string[0];
				}
				case "DeleteRoleUser":
				{
					Role role = FindRole(call[1]);
					int index = FindUser(role, call[2]);
					if (index < 0)
						throw new Exception("User '" + call[2] + "' is not in role '" + role.Name + "'");
					role.Users.RemoveAt(index);
					Console.WriteLine("Deleted user '" + call[2] + "' from role '" + role.Name + "'");
					return new string[0];
				}
				case "DatabaseList":
					return databases.Keys.Select(n => n.ToString());
				case "DatabaseName":
					return new string[] { FindDatabase(call[1])[0] };
				case "DatabaseTitle":
					return new string[] { FindDatabase(call[1])[1] };
				case "LicenseCount":
					if (!licenses.ContainsKey(call[1]))
						throw new Exception("Unknown product '" + call[1] + "'");
					return new string[] { licenses[call[1]].ToString() };
				default:
					throw new Exception("Unknown call '" + call[0] + "'");
			}
		}

		static Role FindRole(string name)
		{
			if (!roles.ContainsKey(name))
				throw new Exception("Role '" + name + "' does not exist");
			return roles[name];
		}

		static int FindUser(Role role, string user)
		{
			return role.Users.FindIndex(u => string.Equals(u, user, StringComparison.OrdinalIgnoreCase));
		}

		static string[] FindDatabase(string number)
		{
			int n = int.Parse(number);
			if (!databases.ContainsKey(n))
				throw new Exception("Database " + number + " does not exist");
			return databases[n];
		}
	}
}
