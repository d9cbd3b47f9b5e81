/*
 * Dialog for editing which users belong to each security role on the document server. Load
 * connects using m_sAlchemyServer and m_sAlchemyServerPort, which the caller must set first, and
 * fills the role list; choosing a role loads that role's users. Adding or deleting users changes
 * the list box first and then sends the whole list to SetSecurityRoleUsers, which makes the
 * server's membership match it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DocumentRouterSettings
{
	/// <summary>
	/// Summary description for SecurityForm.
	/// </summary>
	public class SecurityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstRoles;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox lstUsers;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnAddUser;
		private System.Windows.Forms.Button btnDeleteUser;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Created with the form, so the COM object is built even if the dialog never connects.
		/// </summary>
		private Alchemy.AlchemyServer Server = new Alchemy.AlchemyServer();
		/// <summary>
		/// Server address read in Load; it must be set before the form is shown.
		/// </summary>
		public string m_sAlchemyServer = "";
		/// <summary>
		/// Port held as text; int.Parse in Load throws on an empty or non-numeric value, and the
		/// catch there reports it.
		/// </summary>
		public string m_sAlchemyServerPort = "";
	
		public SecurityForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstRoles = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lstUsers = new System.Windows.Forms.ListBox();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.btnDeleteUser = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Roles:";
			this.label1.Size = new System.Drawing.Size(48, 23);
			// 
			// lstRoles
			// 
			this.lstRoles.HorizontalScrollbar = true;
			this.lstRoles.Location = new System.Drawing.Point(15, 33);
			this.lstRoles.Name = "lstRoles";
			this.lstRoles.Size = new System.Drawing.Size(159, 251);
			this.lstRoles.Sorted = true;
			this.lstRoles.TabIndex = 1;
			this.lstRoles.SelectedIndexChanged += new System.EventHandler(this.lstRoles_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(180, 9);
			this.label2.Name = "label2";
			this.label2.TabIndex = 3;
			this.label2.Text = "Users:";
			this.label2.Size = new System.Drawing.Size(64, 23);
			// 
			// lstUsers
			// 
			this.lstUsers.HorizontalScrollbar = true;
			this.lstUsers.Location = new System.Drawing.Point(180, 33);
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstUsers.Size = new System.Drawing.Size(268, 173);
			this.lstUsers.Sorted = true;
			this.lstUsers.TabIndex = 4;
			this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
			// 
			// btnAddUser
			// 
			this.btnAddUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddUser.Location = new System.Drawing.Point(236, 219);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.TabIndex = 5;
			this.btnAddUser.Text = "&Add User...";
			this.btnAddUser.Size = new System.Drawing.Size(75, 23);
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// btnDeleteUser
			// 
			this.btnDeleteUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteUser.Location = new System.Drawing.Point(324, 219);
			this.btnDeleteUser.Name = "btnDeleteUser";
			this.btnDeleteUser.TabIndex = 6;
			this.btnDeleteUser.Text = "&Delete User";
			this.btnDeleteUser.Size = new System.Drawing.Size(80, 23);
			this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(373, 262);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "&Close";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// SecurityForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(460, 297);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDeleteUser);
			this.Controls.Add(this.btnAddUser);
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lstRoles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SecurityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Security";
			this.Load += new System.EventHandler(this.SecurityForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void SecurityForm_Load(object sender, System.EventArgs e)
		{
			try 
			{
				lstRoles.Items.Clear();
				lstUsers.Items.Clear();
				// Disables both buttons while the lists are empty.
				UpdateButtons();
				if (Server.Connect(m_sAlchemyServer, int.Parse(m_sAlchemyServerPort)))
				{
					string[] aRoles = new string[0];
					if (Server.GetSecurityRoles(ref aRoles))
					{
						lstRoles.Items.Clear();
						foreach (string sRole in aRoles)
						{
							lstRoles.Items.Add(sRole);
						}
						if (lstRoles.Items.Count > 0)
						{
							// Setting the index from -1 to 0 raises lstRoles_SelectedIndexChanged,
							// which runs RefreshUsers; the next line runs it once more.
							lstRoles.SelectedIndex = 0; // use this event:  lstRoles_SelectedIndexChanged
							RefreshUsers();
						}
					}
					else
					{
						MessageBox.Show(this, "Error getting server roles: " + Server.GetError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					MessageBox.Show(this, "Error connecting to Alchemy Server: " + Server.GetError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void RefreshUsers()
		{
			try
			{
				// Throws when no role is selected (index -1), and the catch shows the message.
				string sRole = lstRoles.Items[lstRoles.SelectedIndex].ToString();
				lstUsers.Items.Clear();
				if (sRole == "")
					return;

				string[] aUsers = new string[0];
				if (Server.GetSecurityRoleUsers(sRole, ref aUsers))
				{
					foreach (string sUser in aUsers)
					{
						// Colons are dropped for display; since SetSecurityRoleUsers compares
						// names with colons removed, saving the list unchanged neither adds nor
						// deletes these users.
						lstUsers.Items.Add(sUser.Replace(":", ""));
					}
				}
				else
				{
					MessageBox.Show(this, "Error getting role users: " + Server.GetError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				UpdateButtons();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void lstRoles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshUsers();
		}

		private void lstUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// Adding needs a selected role; deleting needs at least one selected user.
			btnAddUser.Enabled = lstRoles.SelectedItems.Count > 0;
			btnDeleteUser.Enabled = lstUsers.SelectedItems.Count > 0;
		}

		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The wait cursor stays on through the add dialog and the server update.
				this.Cursor = Cursors.WaitCursor;
				this.Refresh();
				string sRole = lstRoles.Items[lstRoles.SelectedIndex].ToString();
				if (sRole == "")
				{
					this.Cursor = Cursors.Default;
					return;
				}
				AddUserGroupForm frm = new AddUserGroupForm();
				DialogResult result = frm.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					foreach (string sUser in frm.m_aUsers)
					{
						// Skips names already listed, so the list holds no duplicates.
						if (lstUsers.FindStringExact(sUser) == ListBox.NoMatches)
							lstUsers.Items.Add(sUser);
					}
					// Sends the full list, so the server adds only the names that are new.
					UpdateUsersInRole(sRole);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Reached after the catch as well, so the wait cursor is reset after an error too.
			this.Cursor = Cursors.Default;
		}

		private void btnDeleteUser_Click(object sender, System.EventArgs e)
		{
			bool bRemoved = true;
			int nRemoved = 0;
			string sRole = lstRoles.Items[lstRoles.SelectedIndex].ToString();
			if (sRole == "")
			{
				UpdateButtons();
				return;
			}
			// Removes one selected item per pass and rescans from the start, because RemoveAt
			// shifts later indices; with items 1 and 3 selected, the first pass removes item 1,
			// the old item 3 moves to index 2, and the next pass removes it. The loop ends when a
			// pass finds nothing selected.
			while (bRemoved)
			{
				bRemoved = false;
				for (int i=0; i<lstUsers.Items.Count; i++)
				{
					if (lstUsers.GetSelected(i))
					{
						lstUsers.Items.RemoveAt(i);
						bRemoved = true;
						nRemoved++;
						break;
					}
				}
			}
			// The server is updated only if something was removed.
			if (nRemoved > 0)
				UpdateUsersInRole(sRole);
			UpdateButtons();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private bool UpdateUsersInRole(string sRole)
		{
			// Snapshot of the list box, which is the complete wanted membership of sRole.
			string[] aUsers = new string[lstUsers.Items.Count];
			int nCount = 0;
			foreach (string sUser in lstUsers.Items)
			{
				aUsers[nCount] = sUser;
				nCount++;
			}
			// The server deletes every member missing from this array, so the array must hold the
			// whole list and not just the changes.
			if (!Server.SetSecurityRoleUsers(sRole, aUsers))
			{
				MessageBox.Show(this, "Error setting server roles: " + Server.GetError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			UpdateButtons();
			return true;
		}
	}
}
