/*
 * Checks how SetSecurityRoleUsers matches and removes users against a StandInServer, and what
 * CompEnum finds on a machine with no domains.
 */
using System;
using Xunit;

namespace DocumentRouterSettings.Tests
{
	public class RuleTests
	{
		[Fact]
		public void SetSecurityRoleUsersMatchesNamesWithColonsLeftOut()
		{
			using (StandInServer server = new StandInServer())
			{
				Alchemy.AlchemyServer alchemy = new Alchemy.AlchemyServer();
				string[] users = null;
				Assert.True(alchemy.Connect("127.0.0.1", server.Port));
				// Added straight through the server API, so that only the matching in
				// SetSecurityRoleUsers is under test.
				alchemy.GetAlchemyServerAppPtr().AddRoleUser("Guests", "dom:anne");

				Assert.True(alchemy.SetSecurityRoleUsers("Guests", new[] { "domanne", "bob" }));
				Assert.True(alchemy.GetSecurityRoleUsers("Guests", ref users));
				// domanne matches dom:anne once the colon is left out, so dom:anne is kept and not
				// added again, while bob is added.
				Assert.Equal(new[] { "dom:anne", "bob" }, users);

				Assert.True(alchemy.SetSecurityRoleUsers("Guests", new[] { "bob" }));
				Assert.True(alchemy.GetSecurityRoleUsers("Guests", ref users));
				// Users left out of the list are deleted from the role.
				Assert.Equal(new[] { "bob" }, users);
			}
		}

		[Fact]
		public void CompEnumFindsThisComputerAndNoDomains()
		{
			CompEnum computers = new CompEnum(CompEnum.ServerType.SV_TYPE_NT, null);

			// SV_TYPE_NT finds only this machine, and both domain queries find none.
			Assert.Equal(1, computers.Length);
			Assert.Equal(Environment.MachineName, computers[0].Name);
			Assert.Equal(0, new CompEnum(CompEnum.ServerType.SV_TYPE_DOMAIN_ENUM, null).Length);
			Assert.Equal(0, new CompEnum(CompEnum.ServerType.SV_TYPE_DOMAIN_CTRL, "SALES").Length);
		}
	}
}
