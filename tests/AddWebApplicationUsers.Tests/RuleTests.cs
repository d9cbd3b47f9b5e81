/*
 * Checks the Ini wrapper, SidLookup and AlchemyServer.AddSecurityRoleUsers directly, without
 * running the program. The Ini tests cover defaults, long values, the order of listed keys and
 * sections, deletion, and a failed write reported through GetError. The role test runs against a
 * StandInServer on a free port.
 */
using System;
using System.IO;
using System.Linq;
using DocumentRouterSettings;
using Xunit;

namespace AddWebApplicationUsers.Tests
{
	public class RuleTests
	{
		[Fact]
		public void IniReadsWritesListsAndDeletes()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
			Ini ini = new Ini(path);
			// 5000 characters, read back whole at the second GetValueString below.
			string longValue = new string('x', 5000);

			Assert.Equal("fallback", ini.GetValueString("A", "k1", "fallback"));
			Assert.True(ini.SetValueString("A", "k1", "one"));
			Assert.True(ini.SetValueString("A", "k2", longValue));
			Assert.True(ini.SetValueString("B", "k3", "three"));
			Assert.Equal("one", ini.GetValueString("A", "k1", "fallback"));
			Assert.Equal(longValue, ini.GetValueString("A", "k2", ""));
			// Sections and keys come back in the order they were written.
			Assert.Equal(new[] { "A", "B" }, ini.GetSections());
			Assert.Equal(new[] { "k1", "k2" }, ini.GetKeys("A"));

			Assert.True(ini.DeleteKey("A", "k1"));
			Assert.Equal(new[] { "k2" }, ini.GetKeys("A"));
			Assert.True(ini.DeleteSection("A"));
			Assert.Equal(new[] { "B" }, ini.GetSections());

			// Lists longer than the first buffer of 2048 characters.
			string[] many = Enumerable.Range(0, 300).Select(n => "name" + n.ToString("000")).ToArray();
			foreach (string name in many)
			{
				ini.SetValueString("Many", name, "v");
				ini.SetValueString(name, "k", "v");
			}
			Assert.Equal(many, ini.GetKeys("Many"));
			// The 300 names of seven characters each already come to 2100 characters, more than
			// the 2048 of the first buffer, so the lists must still come back complete and in
			// order.
			Assert.Equal(new[] { "B", "Many" }.Concat(many), ini.GetSections());
			File.Delete(path);
		}

		[Fact]
		public void IniRefusesAnEmptySectionAndReportsAFailedWrite()
		{
			// The folder in this path is a random name that is never created, so any write fails.
			Ini ini = new Ini(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "missing.ini"));

			// An empty section name is refused with false.
			Assert.False(ini.SetValueString("", "key", "value"));
			Assert.False(ini.SetValueString("Settings", "key", "value"));
			Assert.Equal("The system cannot find the path specified.", ini.GetError());
		}

		[Fact]
		public void SidLookupNamesAWellKnownSidAndRefusesAMalformedOne()
		{
			Assert.Equal(@"NT AUTHORITY\SYSTEM", SidLookup.GetName("S-1-5-18"));
			Assert.ThrowsAny<Exception>(() => SidLookup.GetName("S-1-5-x"));
		}

		[Fact]
		public void AddSecurityRoleUsersAddsOnlyTheMissingUsers()
		{
			using (StandInServer server = new StandInServer())
			{
				Alchemy.AlchemyServer alchemy = new Alchemy.AlchemyServer();
				string[] users = null;
				Assert.True(alchemy.Connect("127.0.0.1", server.Port));

				Assert.True(alchemy.AddSecurityRoleUsers("Users", new[] { @"builtin\users", @"DOMAIN\Anne" }));
				Assert.True(alchemy.GetSecurityRoleUsers("Users", ref users));
				Assert.Equal(new[] { @"BUILTIN\Users", @"DOMAIN\Anne" }, users);

				Assert.False(alchemy.AddSecurityRoleUsers("Nobody", new[] { @"DOMAIN\Anne" }));
				// GetError returns the text of the server's ERR answer.
				Assert.Equal("Role 'Nobody' does not exist", alchemy.GetError());
			}
		}
	}
}
