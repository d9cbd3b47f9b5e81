/*
 * Runs the built AddWebApplicationUsers.exe under mono from a fresh temp folder for each test and
 * checks what it prints and its exit code. The constructor copies the program, its config,
 * AuServerApi.exe and two native libraries into that folder, and Dispose deletes it, so no ini
 * file carries over from one test to the next. Tests that need a server start a StandInServer and
 * write an ini that points at its port before calling Run. They then read the role back through
 * Alchemy.AlchemyServer to see what the program changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AddWebApplicationUsers.Tests
{
	/// <summary>
	/// Runs the program as a user does, from a folder of its own that holds its ini file.
	/// </summary>
	public class ProgramTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ProgramTests()
		{
			Directory.CreateDirectory(dir);
			// File.Copy throws if any of these files is missing from the test output folder, which
			// fails every test in the class at construction.
			foreach (string file in new[] { "AddWebApplicationUsers.exe", "AddWebApplicationUsers.exe.config", "AuServerApi.exe", "libkernel32.so", "libadvapi32.so" })
				File.Copy(Path.Combine(StandInServer.Bin, file), Path.Combine(dir, file));
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string Run(string args, out int exitCode)
		{
			// Only standard output is redirected, and it is read to the end before WaitForExit, so
			// the child cannot block on a full pipe.
			Process process = Process.Start(new ProcessStartInfo("mono", "AddWebApplicationUsers.exe " + args)
			{
				WorkingDirectory = dir,
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			exitCode = process.ExitCode;
			return output;
		}

		private void WriteIni(string port)
		{
			// Writes the same text, with \n line endings, that the "ini" command is expected to
			// write in IniWritesTheSettingsBesideTheProgram.
			File.WriteAllText(Path.Combine(dir, "AddWebApplicationUsers.ini"), "[Settings]\nServerIP=127.0.0.1\nPort=" + port + "\n");
		}

		[Fact]
		public void HelpShowsTheVersionInformationAndUsage()
		{
			string output = Run("/h", out int exitCode);

			// Showing the help ends with exit code 1, not 0.
			Assert.Equal(1, exitCode);
			Assert.Contains("AddWebApplicationUsers v1.0", output);
			Assert.Contains("Adds the SYSTEM, LOCAL SERVICE, NETWORK SERVICE and ASPNET accounts", output);
			Assert.Contains("Usage: AddWebApplicationUsers.exe [Role name]", output);
			Assert.Contains("'Admin' will be used", output);
		}

		[Fact]
		public void IniWritesTheSettingsBesideTheProgram()
		{
			string output = Run("ini", out int exitCode);

			Assert.Equal(0, exitCode);
			Assert.Contains("Settings written to ini-file", output);
			Assert.Equal("[Settings]\nServerIP=127.0.0.1\nPort=3234\n", File.ReadAllText(Path.Combine(dir, "AddWebApplicationUsers.ini")));

			// A file that cannot be written is reported, not shown as written.
			File.Delete(Path.Combine(dir, "AddWebApplicationUsers.ini"));
			// A directory with the ini file's name makes the write fail.
			Directory.CreateDirectory(Path.Combine(dir, "AddWebApplicationUsers.ini"));
			Assert.StartsWith("Error writing ini-file: Access is denied.", Run("ini", out int failed));
			Assert.Equal(1, failed);
		}

		[Fact]
		public void AddsTheServiceAccountsToTheRoleOnce()
		{
			using (StandInServer server = new StandInServer())
			{
				WriteIni(server.Port.ToString());

				Assert.Contains("Users added to Admin role", Run("", out int first));
				// A role name given as an argument is printed in upper case and still matches
				// Admin; with no argument the default prints as Admin.
				Assert.Contains("Users added to ADMIN role", Run("admin", out int second));

				Assert.Equal(0, first);
				Assert.Equal(0, second);
				Alchemy.AlchemyServer alchemy = new Alchemy.AlchemyServer();
				string[] users = null;
				Assert.True(alchemy.Connect("127.0.0.1", server.Port));
				Assert.True(alchemy.GetSecurityRoleUsers("Admin", ref users));
				// After two runs each account is listed once, after the BUILTIN\Administrators
				// user the role already held, and ASPNET is qualified by this machine's name.
				Assert.Equal(new[] { @"BUILTIN\Administrators", @"NT AUTHORITY\SYSTEM", @"NT AUTHORITY\LOCAL SERVICE", @"NT AUTHORITY\NETWORK SERVICE", Environment.MachineName + @"\ASPNET" }, users);
			}
		}

		[Fact]
		public void ErrorsEndWithExitCodeOne()
		{
			// Taken before the server starts, so the first run meets a port where nothing listens.
			int freePort = StandInServer.FreePort();

			using (StandInServer server = new StandInServer())
			{
				WriteIni(freePort.ToString());
				Assert.StartsWith("Error: Unable to connect to server 127.0.0.1, port " + freePort, Run("", out int noServer));
				Assert.Equal(1, noServer);

				WriteIni(server.Port.ToString());
				// The unknown role is reported in upper case, as a role typed as an argument is
				// printed.
				Assert.StartsWith("Error, role 'NOPE' does not exist in Alchemy Server.", Run("nope", out int unknownRole));
				Assert.Equal(1, unknownRole);

				WriteIni("abc");
				// A non-numeric Port in the ini fails with the int parse message and exit code 1.
				Assert.StartsWith("Error: Input string was not in a correct format.", Run("", out int badPort));
				Assert.Equal(1, badPort);
			}
		}
	}
}
