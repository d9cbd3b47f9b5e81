/*
 * Builds a dialog that lets the user pick Windows accounts and groups and returns them as
 * lowercase strings in m_aUsers. On load, UpdateDomains fills cmbDomains with this machine plus
 * names from CompEnum. Selecting an entry runs RefreshDomainUsers, which fills lstDomain through
 * the netapi32 enumeration calls. btnAdd copies typed or selected names into lstUsers, and btnSave
 * copies lstUsers into m_aUsers and closes with DialogResult.OK. UpdateButtons is rerun after
 * every selection or text change, so Add and Remove are enabled only when they have something to
 * act on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace DocumentRouterSettings
{
	public class AddUserGroupForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstUsers;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ComboBox cmbDomains;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.ListView lstDomain;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.CheckBox chkShowComputers;

		#region Win32 API Calls
		//API Struct for the Groups
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
			public struct GROUP_INFO_1 
		{
			/// <summary>
			/// Field order and the Unicode charset must match the native level-1 group record,
			/// because RefreshDomainUsers steps through the returned buffer by Marshal.SizeOf of
			/// this struct.
			/// </summary>
			public String grpi1_name;
			public String grpi1_comment;
		}
		//API Struct for the Users
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
			public struct USER_INFO_0 
		{
			/// <summary>
			/// Matches the level-0 user record, which holds only a name pointer; RefreshDomainUsers
			/// steps through the buffer by its size.
			/// </summary>
			public String Username;
		}
		//API DLL Import for the Network Users
		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
			private static extern int NetUserEnum(
			[MarshalAs(UnmanagedType.LPWStr), In] string servername,
			int level,
			int filter,
			out IntPtr bufptr,
			int prefmaxlen,
			out int entriesread,
			out int totalentries, 
			out int resume_handle);
		//API DLL Import to free buffers after the network users list is read
		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
			private static extern int NetApiBufferFree(IntPtr Buffer);
		//API DLL Import for the Network Groups list
		[DllImport("netapi32.dll", CharSet = CharSet.Unicode) ]
			public static extern int NetGroupEnum(
			[MarshalAs(UnmanagedType.LPWStr), In] string servername,
			int level, 
			out IntPtr bufptr, 
			int prefmaxlen, 
			out int entriesread, 
			out int totalentries, 
			out int ResumeHandle);
		//API DLL Import for the Local Group list
		[DllImport("netapi32.dll", CharSet = CharSet.Unicode) ]
			public static extern int NetLocalGroupEnum(
			[MarshalAs(UnmanagedType.LPWStr), In] string servername,
			int level, 
			out IntPtr bufptr, 
			int prefmaxlen, 
			out int entriesread, 
			out int totalentries, 
			out int resumehandle);
		#endregion

		/// <summary>
		/// Holds the result for the caller; it stays an empty array unless Save is pressed, so a
		/// cancelled dialog yields no names.
		/// </summary>
		public string[] m_aUsers = new string[0];

		public AddUserGroupForm()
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUserGroupForm));
			this.cmbDomains = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lstUsers = new System.Windows.Forms.ListBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lstDomain = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.chkShowComputers = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cmbDomains
			// 
			this.cmbDomains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDomains.Location = new System.Drawing.Point(70, 8);
			this.cmbDomains.Name = "cmbDomains";
			this.cmbDomains.Size = new System.Drawing.Size(303, 21);
			this.cmbDomains.TabIndex = 1;
			this.cmbDomains.SelectedIndexChanged += new System.EventHandler(this.cmbDomains_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Domain:";
			// 
			// lstUsers
			// 
			this.lstUsers.HorizontalScrollbar = true;
			this.lstUsers.Location = new System.Drawing.Point(11, 248);
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstUsers.Size = new System.Drawing.Size(362, 95);
			this.lstUsers.Sorted = true;
			this.lstUsers.TabIndex = 7;
			this.lstUsers.DoubleClick += new System.EventHandler(this.lstUsers_DoubleClick);
			this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(103, 349);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(207, 349);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdd.Location = new System.Drawing.Point(107, 219);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRemove.Location = new System.Drawing.Point(203, 219);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 6;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 195);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "User defined:";
			// 
			// txtUser
			// 
			this.txtUser.Location = new System.Drawing.Point(88, 193);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(285, 20);
			this.txtUser.TabIndex = 4;
			this.txtUser.TextChanged += new System.EventHandler(this.txtUser_TextChanged);
			// 
			// lstDomain
			// 
			this.lstDomain.FullRowSelect = true;
			this.lstDomain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstDomain.LargeImageList = this.imageList1;
			this.lstDomain.Location = new System.Drawing.Point(12, 56);
			this.lstDomain.Name = "lstDomain";
			this.lstDomain.Size = new System.Drawing.Size(361, 126);
			this.lstDomain.SmallImageList = this.imageList1;
			this.lstDomain.TabIndex = 2;
			this.lstDomain.UseCompatibleStateImageBehavior = false;
			this.lstDomain.View = System.Windows.Forms.View.Details;
			this.lstDomain.DoubleClick += new System.EventHandler(this.lstDomain_DoubleClick);
			this.lstDomain.SelectedIndexChanged += new System.EventHandler(this.lstDomain_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "groups.gif");
			this.imageList1.Images.SetKeyName(1, "icon_client3.gif");
			this.imageList1.Images.SetKeyName(2, "systemAccount.gif");
			// 
			// chkShowComputers
			// 
			this.chkShowComputers.AutoSize = true;
			this.chkShowComputers.Location = new System.Drawing.Point(70, 33);
			this.chkShowComputers.Name = "chkShowComputers";
			this.chkShowComputers.Size = new System.Drawing.Size(106, 17);
			this.chkShowComputers.TabIndex = 10;
			this.chkShowComputers.Text = "Show Computers";
			this.chkShowComputers.UseVisualStyleBackColor = true;
			this.chkShowComputers.CheckedChanged += new System.EventHandler(this.chkShowComputers_CheckedChanged);
			// 
			// AddUserGroupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(385, 384);
			this.Controls.Add(this.chkShowComputers);
			this.Controls.Add(this.lstDomain);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbDomains);
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.btnRemove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddUserGroupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Users/Groups";
			this.Load += new System.EventHandler(this.AddUserGroupForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void lstDomain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void lstUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Setting the combo's SelectedIndex inside UpdateDomains raises
		/// cmbDomains_SelectedIndexChanged, so the machine's accounts are loaded before the buttons
		/// are updated here.
		/// </summary>
		private void AddUserGroupForm_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			UpdateDomains();
			UpdateButtons();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Each combo entry is a ListItem whose Value marks how it is queried: "1" for this machine
		/// or for a listed computer (local groups), "0" for a domain (global groups via its
		/// controller).
		/// </summary>
		private void UpdateDomains()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				cmbDomains.Items.Clear();
				this.Refresh();
				cmbDomains.Items.Add(new System.Web.UI.WebControls.ListItem(Environment.MachineName, "1"));
				if(cmbDomains.Items.Count > 0)
				{
					// This selection fires RefreshDomainUsers for the local machine right away,
					// before the slower network enumeration below runs.
					cmbDomains.SelectedIndex = 0;
				}

				this.Cursor = Cursors.WaitCursor;
				CompEnum senum;
				string sComp = "0";
				if(chkShowComputers.Checked)
				{
					sComp = "1";
					senum = new CompEnum(CompEnum.ServerType.SV_TYPE_NT, null);
				}
				else
				{
					sComp = "0";
					senum = new CompEnum(CompEnum.ServerType.SV_TYPE_DOMAIN_ENUM, null);
				}
				for(int i=0; i < senum.Length ; i++)
				{
					// Skips names already present, such as this machine's own name when computers
					// are listed; FindStringExact matches against the ListItem's text.
					if(cmbDomains.FindStringExact(senum[i].Name) == -1)
					{
						cmbDomains.Items.Add(new System.Web.UI.WebControls.ListItem(senum[i].Name, sComp));
					}
				}
				this.Cursor = Cursors.Default;
			}
			catch(Exception e)
			{
				// Failures are only traced, so the combo keeps whatever entries were added before
				// the exception.
				Trace.WriteLine(e.Message);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns false after showing an error box, true otherwise; the finally block always ends
		/// the list update and restores the cursor.
		/// </summary>
		private bool RefreshDomainUsers()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				lstDomain.Items.Clear();
				this.Refresh();
				lstDomain.BeginUpdate();
				if(lstDomain.Columns.Count == 0)
				{
					lstDomain.Columns.Add("Name", -2);
				}
				// ToString on the ListItem gives its text, which is used both as the server to
				// query and as the prefix of every listed name.
				string sDomain = cmbDomains.SelectedItem.ToString();
				string sServer = sDomain;
				bool bLocal = false;
				try
				{
					System.Web.UI.WebControls.ListItem li = (System.Web.UI.WebControls.ListItem) cmbDomains.SelectedItem;
					bLocal = li.Value.ToString() == "1";
				}catch{}
				if(!bLocal)
				{
					CompEnum senum = new CompEnum(CompEnum.ServerType.SV_TYPE_DOMAIN_CTRL, sDomain);
					// Only the last controller name survives the loop; if none is found, sServer
					// stays the domain name itself.
					for(int e = 0; e < senum.Length ; e++)
					{
						sServer = senum[e].Name;
					}
				}

				int counter = 0, total = 0; 
				int resumehandle = 0; 
				int i;
				IntPtr buffer = IntPtr.Zero; 

				// This machine and a listed computer are asked for their local groups, a domain's
				// controller for its global groups.
				if(bLocal)
				{
					// A prefmaxlen of -1 asks for all entries in one buffer, so the resume handle
					// is not used again.
					NetLocalGroupEnum("\\\\" + sServer, 1, out buffer, -1, out counter, out total, out resumehandle); 
				}
				else
				{
					NetGroupEnum("\\\\" + sServer, 1, out buffer, -1, out counter, out total, out resumehandle); 
				}
				if (counter > 0)
				{
					GROUP_INFO_1[] items = new GROUP_INFO_1[counter];
					// Get pointer to start of structures returned 
					IntPtr buffer2 = buffer;
					for (i = 0; i < counter; i++) 
					{ 
						items[i] = (GROUP_INFO_1)Marshal.PtrToStructure(buffer2, typeof(GROUP_INFO_1)); 
						buffer2 = new IntPtr(buffer2.ToInt64() + Marshal.SizeOf(typeof(GROUP_INFO_1))); 
						// Entries are stored as "DOMAIN\name"; for domain "HOST" and group "Users"
						// the text is "HOST\Users", and an existing item with that text is not
						// added twice.
						if(lstDomain.FindItemWithText(sDomain + @"\" + items[i].grpi1_name.ToString()) == null)
						{
							// The second argument is the imageList1 index: 0 is keyed groups.gif,
							// 1 icon_client3.gif, 2 systemAccount.gif.
							lstDomain.Items.Add(sDomain + @"\" + items[i].grpi1_name.ToString(), 0);
						}
					} 
					NetApiBufferFree(buffer); 
				}
				// The outputs are reset so a group result cannot be mistaken for a user result if
				// NetUserEnum leaves them unset.
				counter = 0;
				total = 0; 
				resumehandle = 0; 
				buffer = IntPtr.Zero; 
				NetUserEnum("\\\\" + sServer, 0, 0, out buffer, -1, out counter, out total, out resumehandle);
				if (counter > 0)
				{
					USER_INFO_0[] items = new USER_INFO_0[counter];
					// Get pointer to start of structures returned 
					IntPtr buffer2 = buffer;
					for (i = 0; i < counter; i++) 
					{ 
						items[i] = (USER_INFO_0)Marshal.PtrToStructure(buffer2, typeof(USER_INFO_0)); 
						buffer2 = new IntPtr(buffer2.ToInt64() + Marshal.SizeOf(typeof(USER_INFO_0))); 
						if(lstDomain.FindItemWithText(sDomain + @"\" + items[i].Username.ToString()) == null)
						{
							lstDomain.Items.Add(sDomain + @"\" + items[i].Username.ToString(), 1);
						}
					} 
					NetApiBufferFree(buffer); 
				}	
				// Exact string comparison, so this block runs only when the server string equals
				// Environment.MachineName; it adds four fixed SIDs resolved through
				// SidLookup.GetName.
				if(sServer == Environment.MachineName)
				{
					string strValue;
					strValue = SidLookup.GetName("S-1-1-0");
					if(lstDomain.FindItemWithText(strValue) == null)
					{
						lstDomain.Items.Add(strValue, 0);
					}
					strValue = SidLookup.GetName("S-1-5-18");
					if(lstDomain.FindItemWithText(strValue) == null)
					{
						lstDomain.Items.Add(strValue, 2);
					}
					strValue = SidLookup.GetName("S-1-5-19");
					if(lstDomain.FindItemWithText(strValue) == null)
					{
						lstDomain.Items.Add(strValue, 2);
					}
					strValue = SidLookup.GetName("S-1-5-20");
					if(lstDomain.FindItemWithText(strValue) == null)
					{
						lstDomain.Items.Add(strValue, 2);
					}
				}
				// A width of -2 sizes the single column to fit its contents once all items are in.
				lstDomain.Columns[0].Width = -2;
				UpdateButtons();
			}
			catch(Exception e)
			{	
				MessageBox.Show(this, "Error getting domain users: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				lstDomain.EndUpdate();
				this.Cursor = Cursors.Default;
			}
			return true;
		}

		private void cmbDomains_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			RefreshDomainUsers();
			this.Cursor = Cursors.Default;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Empty text is ignored; FindStringExact is case-insensitive, so "Host\Bob" is not
			// added when "host\bob" is already listed.
			if(txtUser.Text != "" && lstUsers.FindStringExact(txtUser.Text) == ListBox.NoMatches)
			{
				lstUsers.Items.Add(txtUser.Text);
			}
			foreach (ListViewItem li in lstDomain.SelectedItems)
			{
				if(lstUsers.FindStringExact(li.Text) == ListBox.NoMatches)
				{
					lstUsers.Items.Add(li.Text);
				}
			}
			UpdateButtons();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Removing an item invalidates the SelectedItems enumerator, so each pass removes one
			// selected item, breaks out, and rescans until none are selected.
			while(lstUsers.SelectedItems.Count > 0)
			{
				foreach (string s in lstUsers.SelectedItems)
				{
					lstUsers.Items.Remove(s);
					break;
				}
			}
			UpdateButtons();

		}

		private void lstUsers_DoubleClick(object sender, System.EventArgs e)
		{
			btnRemove_Click(sender, e);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Names are copied in lstUsers' sorted order and lowercased, so "HOST\Bob" is returned
			// as "host\bob".
			m_aUsers = new string[lstUsers.Items.Count];
			int i = 0;
			foreach (string s in lstUsers.Items)
			{
				m_aUsers[i] = s.ToLower();
				i++;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void lstDomain_DoubleClick(object sender, System.EventArgs e)
		{
			btnAdd_Click(sender, e);
		}

		private void txtUser_TextChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// Add needs either a selected account or typed text; Remove needs at least one
			// selected entry in lstUsers.
			btnAdd.Enabled = lstDomain.SelectedItems.Count > 0 || txtUser.Text.Length > 0;
			btnRemove.Enabled = lstUsers.SelectedItems.Count > 0;
		}

		private void chkShowComputers_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Rebuilding the combo also reselects its first entry, which reloads lstDomain for
			// this machine.
			UpdateDomains();
			this.Cursor = Cursors.Default;
		}
	}
}
