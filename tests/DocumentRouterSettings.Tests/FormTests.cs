using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocumentRouterSettings.Tests
{
	/// <summary>
	/// Drives the forms as the program joins them, on a copy of the sample settings file. The test
	/// host's folder holds no settings file, so the main window asks for one with its file dialog.
	/// </summary>
	public class FormTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");

		public FormTests()
		{
			// StandInServer.Bin is the test output folder, and the sample file must lie there
			// under Data.
			File.Copy(Path.Combine(StandInServer.Bin, "Data", "auSettings.xml"), file);
		}

		public void Dispose()
		{
			File.Delete(file);
		}

		private DocumentRouterSettingsForm OpenSettings(int port)
		{
			DocumentRouterSettingsForm form = null;
			// The constructor itself opens the file dialog, so it runs inside Handle and the form
			// is shown only afterwards.
			Dialogs.Handle(() => form = new DocumentRouterSettingsForm(), Dialogs.PickFile(file));
			form.Show();
			// Set after Show, so these values replace the ones loaded from the file (localhost in
			// the sample).
			Dialogs.Find<TextBox>(form, "txtAlchemyServer").Text = "127.0.0.1";
			Dialogs.Find<TextBox>(form, "txtAlchemyServerPort").Text = port.ToString();
			return form;
		}

		private DataSet Saved()
		{
			DataSet ds = new DataSet();
			ds.ReadXml(file);
			return ds;
		}

		private static string[] Texts(ListBox list)
		{
			// Items are compared by their ToString text.
			return list.Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}

		private static string[] RoleUsers(int port, string role)
		{
			Alchemy.AlchemyServer alchemy = new Alchemy.AlchemyServer();
			string[] users = null;
			Assert.True(alchemy.Connect("127.0.0.1", port));
			Assert.True(alchemy.GetSecurityRoleUsers(role, ref users));
			return users;
		}

		[Fact]
		public void SettingsWindowLoadsTheFileAndSavesTheInputs()
		{
			DocumentRouterSettingsForm form = null;
			Dialogs.Handle(() => form = new DocumentRouterSettingsForm(), Dialogs.PickFile(file));
			form.Show();

			// Both values come from the sample file, and btnUsers is hidden on load.
			Assert.Equal("localhost", Dialogs.Find<TextBox>(form, "txtAlchemyServer").Text);
			Assert.Equal("http://server/DocumentRouter/", Dialogs.Find<TextBox>(form, "txtDocumentRouterWeb").Text);
			Assert.False(Dialogs.Find<Button>(form, "btnUsers").Visible);
			Dialogs.Find<TextBox>(form, "txtAlchemyServer").Text = "alchemy1";
			Dialogs.Find<ComboBox>(form, "dpAlchemyLicense").SelectedItem = "Administrator";
			Dialogs.Find<Button>(form, "btnNext").PerformClick();

			// btnNext saves and closes the form, so the file is read after the form has been
			// disposed.
			Assert.True(form.IsDisposed);
			DataTable settings = Saved().Tables["Settings"];
			Assert.Equal("alchemy1", settings.Select("Key = 'AlchemyServer'")[0]["Value"]);
			Assert.Equal("Administrator", settings.Select("Key = 'AlchemyLicense'")[0]["Value"]);
		}

		[Fact]
		public void CancellingTheFileDialogLeavesTheInputsDisabled()
		{
			DocumentRouterSettingsForm form = null;
			Dialogs.Handle(() => form = new DocumentRouterSettingsForm(), Dialogs.PickFile(null));

			Assert.False(Dialogs.Find<TextBox>(form, "txtAlchemyServer").Enabled);
			Assert.False(Dialogs.Find<Button>(form, "btnNext").Enabled);
			form.Dispose();
		}

		[Fact]
		public void NewSettingsTakeTheNextIdAndOlderFilesGetTheMissingColumns()
		{
			// An older file: Settings IDs 1, 2 and 5, SendTo, Report and ProfileField rows without
			// the later columns, and no Roles table.
			File.WriteAllText(file, "<auSettings>"
				+ "<Settings><ID>1</ID><Key>AlchemyServer</Key><Value>a</Value></Settings>"
				+ "<Settings><ID>2</ID><Key>AlchemyServerPort</Key><Value>3234</Value></Settings>"
				+ "<Settings><ID>5</ID><Key>AlchemyLicense</Key><Value>Administrator</Value></Settings>"
				+ "<SendTo><ID>1</ID></SendTo><Report><ID>1</ID></Report><ProfileField><ID>1</ID></ProfileField>"
				+ "</auSettings>");
			DocumentRouterSettingsForm form = OpenSettings(3234);
			Dialogs.Find<Button>(form, "btnNext").PerformClick();

			DataSet saved = Saved();
			// New keys take the highest ID plus one: the highest is 5, so AlchemyWeb gets 6 and
			// DocumentRouterWeb gets 7, and the gaps 3 and 4 stay unused.
			Assert.Equal("6", saved.Tables["Settings"].Select("Key = 'AlchemyWeb'")[0]["ID"].ToString());
			Assert.Equal("7", saved.Tables["Settings"].Select("Key = 'DocumentRouterWeb'")[0]["ID"].ToString());
			Assert.True(saved.Tables["SendTo"].Columns.Contains("Role"));
			// ShowDeleteButton is added as a bool column, not as text.
			Assert.Equal(typeof(bool), saved.Tables["Report"].Columns["ShowDeleteButton"].DataType);
			Assert.True(saved.Tables["ProfileField"].Columns.Contains("DisplayText"));
			// Roles is created with exactly these columns, in this order.
			Assert.Equal(new[] { "Id", "Name", "Enabled", "ReadOnly", "MoveDocument", "Administrator" },
				saved.Tables["Roles"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
		}

		[Fact]
		public void DatabasesDialogSavesTheChosenDatabases()
		{
			using (StandInServer server = new StandInServer())
			{
				DocumentRouterSettingsForm form = OpenSettings(server.Port);
				Button databases = Dialogs.Find<Button>(form, "btnDatabases");

				// Each Handle call opens the dialog once; the second one checks that the saved
				// choice is checked again on reopening, then cancels.
				Dialogs.Handle(databases.PerformClick, dialog =>
				{
					CheckedListBox list = Dialogs.Find<CheckedListBox>(dialog, "lstDatabases");
					// Each item shows the title, then the path in brackets, in the order the
					// server lists its databases.
					Assert.Equal(new[] { @"Invoices (C:\Alchemy\Databases\Invoices.ald)", @"Contracts (C:\Alchemy\Databases\Contracts.ald)", @"Personnel (C:\Alchemy\Databases\Personnel.ald)" }, Texts(list));
					Assert.Empty(list.CheckedIndices);
					list.SetItemChecked(1, true);
					Dialogs.Find<Button>(dialog, "btnSave").PerformClick();
				});
				Dialogs.Handle(databases.PerformClick, dialog =>
				{
					Assert.Equal(new[] { 1 }, Dialogs.Find<CheckedListBox>(dialog, "lstDatabases").CheckedIndices.Cast<int>());
					Dialogs.Find<Button>(dialog, "btnCancel").PerformClick();
				});
				form.Close();

				// Only the checked database is stored, with its path and its title in separate
				// columns.
				DataRow chosen = Saved().Tables["Databases"].Rows.Cast<DataRow>().Single();
				Assert.Equal(@"C:\Alchemy\Databases\Contracts.ald", chosen["Path"]);
				Assert.Equal("Contracts", chosen["Title"]);
			}
		}

		[Fact]
		public void SecurityDialogAddsAndDeletesRoleUsersOnTheServer()
		{
			using (StandInServer server = new StandInServer())
			{
				DocumentRouterSettingsForm form = OpenSettings(server.Port);

				// Two steps: the security dialog first, then the add-users dialog that btnAddUser
				// opens inside the first step, which stays blocked in PerformClick until the
				// second step saves.
				Dialogs.Handle(Dialogs.Find<Button>(form, "btnSecurity").PerformClick,
					security =>
					{
						ListBox users = Dialogs.Find<ListBox>(security, "lstUsers");
						Assert.Equal(new[] { "Admin", "Guests", "Users" }, Texts(Dialogs.Find<ListBox>(security, "lstRoles")));
						// Admin is selected on opening and shows its single sample user.
						Assert.Equal(new[] { @"BUILTIN\Administrators" }, Texts(users));

						Dialogs.Find<Button>(security, "btnAddUser").PerformClick();
						// The user is stored on the server in lower case, as the chooser hands
						// names back.
						Assert.Equal(new[] { @"BUILTIN\Administrators", @"domain\anne" }, RoleUsers(server.Port, "Admin"));

						users.SetSelected(0, true);
						Dialogs.Find<Button>(security, "btnDeleteUser").PerformClick();
						// Deleting BUILTIN\Administrators leaves only the added user, both in the
						// list and, as checked at the end, on the server.
						Assert.Equal(new[] { @"domain\anne" }, Texts(users));
						Dialogs.Find<Button>(security, "btnClose").PerformClick();
					},
					addUsers =>
					{
						Dialogs.Find<TextBox>(addUsers, "txtUser").Text = @"DOMAIN\Anne";
						Dialogs.Find<Button>(addUsers, "btnAdd").PerformClick();
						Dialogs.Find<Button>(addUsers, "btnSave").PerformClick();
					});
				form.Close();

				Assert.Equal(new[] { @"domain\anne" }, RoleUsers(server.Port, "Admin"));
			}
		}

		[Fact]
		public void DialogsReportABadPortAndAMissingServer()
		{
			int freePort = StandInServer.FreePort();
			// Nothing listens on this port, so the databases dialog fails to connect.
			DocumentRouterSettingsForm form = OpenSettings(freePort);

			Dialogs.Handle(Dialogs.Find<Button>(form, "btnDatabases").PerformClick,
				Dialogs.Message("Error connecting to Alchemy Server: Connection refused"), Dialogs.Click("btnCancel"));
			Dialogs.Find<TextBox>(form, "txtAlchemyServerPort").Text = "abc";
			Dialogs.Handle(Dialogs.Find<Button>(form, "btnSecurity").PerformClick,
				Dialogs.Message("Error : Input string was not in a correct format."), Dialogs.Click("btnClose"));
			form.Close();
		}

		[Fact]
		public void AddUserGroupDialogListsThisMachineAndHandsBackTheChosenNames()
		{
			AddUserGroupForm chooser = new AddUserGroupForm();

			Dialogs.Handle(() => chooser.ShowDialog(), dialog =>
			{
				ComboBox domains = Dialogs.Find<ComboBox>(dialog, "cmbDomains");
				ListView accounts = Dialogs.Find<ListView>(dialog, "lstDomain");
				string[] names = accounts.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
				Assert.Equal(Environment.MachineName, domains.Items[0].ToString());
				Assert.Contains(Environment.MachineName + @"\nogroup", names);
				Assert.Contains(Environment.MachineName + @"\nobody", names);
				Assert.Contains(@"NT AUTHORITY\NETWORK SERVICE", names);
				Dialogs.Find<CheckBox>(dialog, "chkShowComputers").Checked = true;
				// Showing computers still lists only this machine.
				Assert.Single(domains.Items);

				accounts.Items.Cast<ListViewItem>().Single(item => item.Text == @"NT AUTHORITY\SYSTEM").Selected = true;
				Dialogs.Find<TextBox>(dialog, "txtUser").Text = @"DOMAIN\Anne";
				// One Add click takes both the typed name and the selected account.
				Dialogs.Find<Button>(dialog, "btnAdd").PerformClick();
				ListBox chosen = Dialogs.Find<ListBox>(dialog, "lstUsers");
				Assert.Equal(new[] { @"DOMAIN\Anne", @"NT AUTHORITY\SYSTEM" }, Texts(chosen));
				chosen.SetSelected(0, true);
				Dialogs.Find<Button>(dialog, "btnRemove").PerformClick();
				Dialogs.Find<Button>(dialog, "btnSave").PerformClick();
			});
			// Save hands back the names left in the list, in lower case, through m_aUsers.
			Assert.Equal(new[] { @"nt authority\system" }, chooser.m_aUsers);

			chooser = new AddUserGroupForm();
			Dialogs.Handle(() => chooser.ShowDialog(), dialog =>
			{
				Dialogs.Find<TextBox>(dialog, "txtUser").Text = @"DOMAIN\Anne";
				Dialogs.Find<Button>(dialog, "btnAdd").PerformClick();
				Dialogs.Find<Button>(dialog, "btnCancel").PerformClick();
			});
			// Cancel leaves m_aUsers empty even though a name was added.
			Assert.Empty(chooser.m_aUsers);
		}

		[Fact]
		public void UsersDialogSavesTheRolesTable()
		{
			// btnNext first saves the settings, which creates the Roles table that the users
			// dialog edits.
			Dialogs.Find<Button>(OpenSettings(3234), "btnNext").PerformClick();
			UsersForm users = new UsersForm();
			users.m_sXMLFile = file;

			Dialogs.Handle(() => users.ShowDialog(), dialog =>
			{
				DataTable roles = (DataTable)Dialogs.Find<DataGrid>(dialog, "dgRoles").DataSource;
				DataRow row = roles.NewRow();
				row["Name"] = "Managers";
				row["Administrator"] = true;
				roles.Rows.Add(row);
				Dialogs.Find<Button>(dialog, "btnSave").PerformClick();
			});

			DataRow saved = Saved().Tables["Roles"].Rows.Cast<DataRow>().Single();
			// The new row gets Id 1 on save, as the first role.
			Assert.Equal(1, saved["Id"]);
			Assert.Equal("Managers", saved["Name"]);
			Assert.Equal(true, saved["Administrator"]);
		}
	}
}
