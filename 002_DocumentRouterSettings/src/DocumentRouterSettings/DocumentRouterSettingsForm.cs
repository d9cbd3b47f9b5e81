/*
 * Edits a handful of named settings held in an XML file that is loaded into a DataSet. The
 * constructor finds a folder from a /targetdir= argument or the program's own path, builds
 * Data\auSettings.xml from it (or asks the user for a file), and then LoadXML reads the file.
 * LoadXML adds any missing tables and columns through CheckXMLVersion and copies values into the
 * inputs through ReadSetting. Saving runs the other way: SaveSettings pushes each input through
 * WriteSetting into the in-memory Settings table, and SaveXML writes the whole DataSet. dsSettings
 * and sXMLFile are shared by these methods and passed on to child dialogs, and EnableControls ties
 * every input to whether loading succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;



namespace DocumentRouterSettings
{
	/// <summary>
	/// Settings dialog for DocumentRouter.
	/// </summary>
	public class DocumentRouterSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAlchemyServer;
		private System.Windows.Forms.TextBox txtAlchemyServer;
		private System.Windows.Forms.Label lblAlchemyServerPort;
		private System.Windows.Forms.TextBox txtAlchemyServerPort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtParameters;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set once any argument starts with /targetdir=, even if its value turns out unusable.
		/// </summary>
		private bool bStartFromSetup;
		private System.Windows.Forms.TextBox txtAlchemyWeb;
		private System.Windows.Forms.Label lblAlchemyWeb;
		private System.Windows.Forms.Label lblDocumentRouterWeb;
		private System.Windows.Forms.TextBox txtDocumentRouterWeb;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblAlchemyLicense;
		private System.Windows.Forms.ComboBox dpAlchemyLicense;
		private System.Windows.Forms.Button btnDatabases;
		private System.Windows.Forms.Button btnSecurity;
		private System.Windows.Forms.Button btnUsers;

		/// <summary>
		/// Folder that holds the Data subfolder; it ends in a backslash once the constructor passes
		/// its empty check.
		/// </summary>
		private string sTargetPath = "";
		private string sXMLFile = "";

		/// <summary>
		/// Holds every table read from the file, not just Settings, and SaveXML writes all of them
		/// back.
		/// </summary>
		private System.Data.DataSet dsSettings;
		public DocumentRouterSettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// With DropDownList style these two strings are the only selectable values, and
			// LoadXML selects a stored value by matching its text.
			dpAlchemyLicense.Items.Clear();
			dpAlchemyLicense.Items.Add("Indexing Station");
			dpAlchemyLicense.Items.Add("Administrator");
			dpAlchemyLicense.SelectedIndex = 0;
			
			txtParameters.Lines = System.Environment.GetCommandLineArgs();
			string[] arrArgs = System.Environment.GetCommandLineArgs();
			foreach (string arg in arrArgs)
			{
				// Matching ignores case and surrounding spaces, so " /TargetDir=C:\App" counts; if
				// several such arguments appear, each usable one overwrites sTargetPath.
				if (arg.Trim().StartsWith("/") && arg.Trim().ToLower().StartsWith("/targetdir="))
				{
					bStartFromSetup = true;
					string[] argParts = arg.Trim().Split('=');
					// A value holding another '=' splits into three or more parts and is ignored;
					// e.g. /targetdir="C:\App" gives C:\App once the quotes are trimmed.
					if (argParts.Length == 2)
					{
                        sTargetPath = argParts[1].Trim().Trim('"');
					}
				}
			}

			// Without a usable target folder the form is a plain editor with a single Close
			// button, which still saves before closing.
			if ( (!bStartFromSetup) || (sTargetPath == "") )
			{
				btnCancel.Visible = false;
				btnBack.Visible = false;
				btnNext.Text = "&Close";
			}

			// Without /targetdir, the folder of the running program is used. For example,
			// C:\App\Settings.exe gives C:\App, as does Settings.exe started in C:\App.
			if (sTargetPath=="" && arrArgs.Length > 0)
			{
				sTargetPath = arrArgs[0].ToString();
				sTargetPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sTargetPath));
			}
			
			// If no folder can be found, the window still opens, but every input is disabled.
			if (sTargetPath == "")
			{
				MessageBox.Show("No TargetPath", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				EnableControls(false);
				return;
			}

			// Example: "C:\App" becomes "C:\App\", so the file below is
			// C:\App\Data\auSettings.xml.
			if (sTargetPath.LastIndexOf("\\") != (sTargetPath.Length - 1))
			{
				sTargetPath += "\\";
			}

			sXMLFile = sTargetPath + "Data\\auSettings.xml";

			// When the expected file is missing, the user picks one; cancelling leaves the inputs
			// disabled and sXMLFile pointing at the missing path.
			if (!System.IO.File.Exists(sXMLFile))
			{
				OpenFileDialog dlg = new OpenFileDialog();
				if (dlg.ShowDialog() == DialogResult.OK) 
				{
					sXMLFile = dlg.FileName;
					if (!LoadXML())
					{
						// A chosen file that fails to load is dropped, so nothing refers to it
						// afterwards.
						sXMLFile = "";
						dsSettings = null;
						EnableControls(false);
						return;
					}
					EnableControls(true);
				}
				else
				{
					EnableControls(false);
					return;
				}
			}
			else
			{
				//load XML settings; a file that fails to load leaves every input disabled
				EnableControls(LoadXML());
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( DocumentRouterSettingsForm ) );
			this.label1 = new System.Windows.Forms.Label();
			this.txtParameters = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lblAlchemyServer = new System.Windows.Forms.Label();
			this.txtAlchemyServer = new System.Windows.Forms.TextBox();
			this.lblAlchemyServerPort = new System.Windows.Forms.Label();
			this.txtAlchemyServerPort = new System.Windows.Forms.TextBox();
			this.txtAlchemyWeb = new System.Windows.Forms.TextBox();
			this.lblAlchemyWeb = new System.Windows.Forms.Label();
			this.lblDocumentRouterWeb = new System.Windows.Forms.Label();
			this.txtDocumentRouterWeb = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblAlchemyLicense = new System.Windows.Forms.Label();
			this.dpAlchemyLicense = new System.Windows.Forms.ComboBox();
			this.btnDatabases = new System.Windows.Forms.Button();
			this.btnSecurity = new System.Windows.Forms.Button();
			this.btnUsers = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			//
			this.label1.Location = new System.Drawing.Point(24, 256);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Parameters:";
			this.label1.Visible = false;
			// 
			// txtParameters
			// 
			this.txtParameters.Location = new System.Drawing.Point(16, 272);
			this.txtParameters.Multiline = true;
			this.txtParameters.Name = "txtParameters";
			this.txtParameters.Size = new System.Drawing.Size(464, 48);
			this.txtParameters.TabIndex = 11;
			this.txtParameters.Text = "";
			this.txtParameters.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Enabled = false;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(202, 346);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			// 
			// btnBack
			// 
			this.btnBack.Enabled = false;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBack.Location = new System.Drawing.Point(298, 346);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(88, 23);
			this.btnBack.TabIndex = 13;
			this.btnBack.Text = "< &Back";
			// 
			// btnNext
			// 
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNext.Location = new System.Drawing.Point(394, 346);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(88, 23);
			this.btnNext.TabIndex = 14;
			this.btnNext.Text = "&Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblAlchemyServer
			//
			this.lblAlchemyServer.Location = new System.Drawing.Point(24, 88);
			this.lblAlchemyServer.Name = "lblAlchemyServer";
			this.lblAlchemyServer.Size = new System.Drawing.Size(152, 23);
			this.lblAlchemyServer.TabIndex = 0;
			this.lblAlchemyServer.Text = "Alchemy Server:";
			// 
			// txtAlchemyServer
			//
			this.txtAlchemyServer.Location = new System.Drawing.Point(184, 88);
			this.txtAlchemyServer.Name = "txtAlchemyServer";
			this.txtAlchemyServer.Size = new System.Drawing.Size(264, 20);
			this.txtAlchemyServer.TabIndex = 1;
			this.txtAlchemyServer.Text = "localhost";
			// 
			// lblAlchemyServerPort
			//
			this.lblAlchemyServerPort.Location = new System.Drawing.Point(24, 112);
			this.lblAlchemyServerPort.Name = "lblAlchemyServerPort";
			this.lblAlchemyServerPort.Size = new System.Drawing.Size(152, 23);
			this.lblAlchemyServerPort.TabIndex = 2;
			this.lblAlchemyServerPort.Text = "Alchemy Server port:";
			// 
			// txtAlchemyServerPort
			//
			this.txtAlchemyServerPort.Location = new System.Drawing.Point(184, 112);
			this.txtAlchemyServerPort.Name = "txtAlchemyServerPort";
			this.txtAlchemyServerPort.Size = new System.Drawing.Size(264, 20);
			this.txtAlchemyServerPort.TabIndex = 3;
			this.txtAlchemyServerPort.Text = "3234";
			// 
			// txtAlchemyWeb
			//
			this.txtAlchemyWeb.Location = new System.Drawing.Point(184, 136);
			this.txtAlchemyWeb.Name = "txtAlchemyWeb";
			this.txtAlchemyWeb.Size = new System.Drawing.Size(264, 20);
			this.txtAlchemyWeb.TabIndex = 5;
			this.txtAlchemyWeb.Text = "http://server/AlchemyWeb/";
			// 
			// lblAlchemyWeb
			//
			this.lblAlchemyWeb.Location = new System.Drawing.Point(24, 136);
			this.lblAlchemyWeb.Name = "lblAlchemyWeb";
			this.lblAlchemyWeb.Size = new System.Drawing.Size(152, 23);
			this.lblAlchemyWeb.TabIndex = 4;
			this.lblAlchemyWeb.Text = "Alchemy Web:";
			// 
			// lblDocumentRouterWeb
			//
			this.lblDocumentRouterWeb.Location = new System.Drawing.Point(24, 160);
			this.lblDocumentRouterWeb.Name = "lblDocumentRouterWeb";
			this.lblDocumentRouterWeb.Size = new System.Drawing.Size(152, 23);
			this.lblDocumentRouterWeb.TabIndex = 6;
			this.lblDocumentRouterWeb.Text = "DocumentRouter Web:";
			// 
			// txtDocumentRouterWeb
			//
			this.txtDocumentRouterWeb.Location = new System.Drawing.Point(184, 160);
			this.txtDocumentRouterWeb.Name = "txtDocumentRouterWeb";
			this.txtDocumentRouterWeb.Size = new System.Drawing.Size(264, 20);
			this.txtDocumentRouterWeb.TabIndex = 7;
			this.txtDocumentRouterWeb.Text = "http://server/DocumentRouter/";
			// 
			// groupBox1
			//
			this.groupBox1.Location = new System.Drawing.Point(0, 333);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(496, 3);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// pictureBox1
			//
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(497, 68);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox2
			//
			this.groupBox2.Location = new System.Drawing.Point(0, 69);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(496, 3);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// lblAlchemyLicense
			//
			this.lblAlchemyLicense.Location = new System.Drawing.Point(24, 184);
			this.lblAlchemyLicense.Name = "lblAlchemyLicense";
			this.lblAlchemyLicense.Size = new System.Drawing.Size(152, 23);
			this.lblAlchemyLicense.TabIndex = 8;
			this.lblAlchemyLicense.Text = "Alchemy license server-side:";
			// 
			// dpAlchemyLicense
			//
			this.dpAlchemyLicense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dpAlchemyLicense.Location = new System.Drawing.Point(184, 184);
			this.dpAlchemyLicense.Name = "dpAlchemyLicense";
			this.dpAlchemyLicense.Size = new System.Drawing.Size(264, 21);
			this.dpAlchemyLicense.TabIndex = 9;
			// 
			// btnDatabases
			//
			this.btnDatabases.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDatabases.Location = new System.Drawing.Point(184, 216);
			this.btnDatabases.Name = "btnDatabases";
			this.btnDatabases.TabIndex = 17;
			this.btnDatabases.Text = "Databases";
			this.btnDatabases.Click += new System.EventHandler(this.btnDatabases_Click);
			// 
			// btnSecurity
			//
			this.btnSecurity.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSecurity.Location = new System.Drawing.Point(280, 216);
			this.btnSecurity.Name = "btnSecurity";
			this.btnSecurity.TabIndex = 18;
			this.btnSecurity.Text = "&Security";
			this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
			// 
			// btnUsers
			//
			this.btnUsers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnUsers.Location = new System.Drawing.Point(373, 216);
			this.btnUsers.Name = "btnUsers";
			this.btnUsers.TabIndex = 19;
			this.btnUsers.Text = "&Users";
			this.btnUsers.Visible = false;
			this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
			// 
			// DocumentRouterSettingsForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(495, 380);
			this.Controls.Add(this.btnUsers);
			this.Controls.Add(this.btnSecurity);
			this.Controls.Add(this.btnDatabases);
			this.Controls.Add(this.dpAlchemyLicense);
			this.Controls.Add(this.lblAlchemyLicense);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtAlchemyServer);
			this.Controls.Add(this.txtParameters);
			this.Controls.Add(this.txtAlchemyServerPort);
			this.Controls.Add(this.txtAlchemyWeb);
			this.Controls.Add(this.txtDocumentRouterWeb);
			this.Controls.Add(this.lblAlchemyServer);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblAlchemyServerPort);
			this.Controls.Add(this.lblAlchemyWeb);
			this.Controls.Add(this.lblDocumentRouterWeb);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "DocumentRouterSettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DocumentRouter Settings";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			// The constructor runs before the message loop starts, so loading errors appear as
			// message boxes before the window does.
			Application.Run(new DocumentRouterSettingsForm());
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{

		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// The form closes only after every setting is written and the file saved; otherwise it
			// stays open with the edits kept.
			if (SaveSettings())
			{
				this.Close();
			}
		}
		
		/// <summary>
		/// Writes the five inputs in a fixed order and stops at the first failing write without
		/// touching the file, although keys written before that stay changed in memory; the result
		/// is SaveXML's.
		/// </summary>
		private bool SaveSettings()
		{
			try
			{
				//SETTINGS
				if (!WriteSetting("AlchemyServer", txtAlchemyServer.Text)) 
				{
					return false;
				}
				if (!WriteSetting("AlchemyServerPort", txtAlchemyServerPort.Text)) 
				{
					return false;
				}
				if (!WriteSetting("AlchemyLicense", dpAlchemyLicense.SelectedItem.ToString())) 
				{
					return false;
				}
				if (!WriteSetting("AlchemyWeb", txtAlchemyWeb.Text)) 
				{
					return false;
				}
				if (!WriteSetting("DocumentRouterWeb", txtDocumentRouterWeb.Text)) 
				{
					return false;
				}

				return SaveXML();
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "Error saving settings: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Cancel and Back are disabled whatever bEnable is; btnUsers follows bEnable but stays
		/// hidden.
		/// </summary>
		private void EnableControls(bool bEnable)
		{
			btnCancel.Enabled = false;
			btnBack.Enabled = false;
			btnNext.Enabled = bEnable;
			
			txtAlchemyServer.Enabled = bEnable;
			txtAlchemyServerPort.Enabled = bEnable;
			txtAlchemyWeb.Enabled = bEnable;
			txtDocumentRouterWeb.Enabled = bEnable;

			dpAlchemyLicense.Enabled = bEnable;

			btnDatabases.Enabled = bEnable;
			btnSecurity.Enabled = bEnable;
			btnUsers.Enabled = bEnable;
		}

		private void btnDatabases_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Saving first means the dialog, which gets sXMLFile, sees the values currently on
			// screen. A failed save keeps the edits on screen and opens no dialog.
			if (!SaveSettings())
			{
				this.Cursor = Cursors.Default;
				return;
			}

			// Server and port are passed as they are currently typed, together with the file that
			// was just saved.
			DatabasesForm dlg = new DatabasesForm();
			dlg.m_sAlchemyServer = txtAlchemyServer.Text;
			dlg.m_sAlchemyServerPort = txtAlchemyServerPort.Text;
			dlg.m_sXMLFile = sXMLFile;
			dlg.ShowDialog(this);

			// Rereads the file into a new dsSettings so that changes the dialog made to it show
			// here.
			LoadXML();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Builds a fresh dsSettings on each call. Each ReadSetting starts from the value now on
		/// screen, so a key absent from the file keeps it; e.g. with no AlchemyServerPort row the
		/// box keeps "3234".
		/// </summary>
		private bool LoadXML()
		{
			try
			{
				dsSettings = new System.Data.DataSet();
				dsSettings.ReadXml(sXMLFile);

				//FOR OLDER VERSIONS THAT DON'T HAVE ALL COLUMNS
				CheckXMLVersion();

				//SETTINGS
				string sValue = txtAlchemyServer.Text;
				ReadSetting("AlchemyServer", ref sValue);
				txtAlchemyServer.Text = sValue;

				sValue = txtAlchemyServerPort.Text;
				ReadSetting("AlchemyServerPort", ref sValue);
				txtAlchemyServerPort.Text = sValue;

				sValue = dpAlchemyLicense.SelectedItem.ToString();
				ReadSetting("AlchemyLicense", ref sValue);
				dpAlchemyLicense.SelectedItem = sValue;

				sValue = txtAlchemyWeb.Text;
				ReadSetting("AlchemyWeb", ref sValue);
				txtAlchemyWeb.Text = sValue;

				sValue = txtDocumentRouterWeb.Text;
				ReadSetting("DocumentRouterWeb", ref sValue);
				txtDocumentRouterWeb.Text = sValue;

				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error reading setting file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Disables the inputs itself, so callers only need the returned flag.
				EnableControls(false);
				return false;
			}
		}

		private bool SaveXML()
		{
			try
			{
				// AcceptChanges marks all rows unchanged, and WriteSchema stores column types with
				// the data, including columns that CheckXMLVersion added.
				dsSettings.AcceptChanges();
				dsSettings.WriteXml(sXMLFile, System.Data.XmlWriteMode.WriteSchema);
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error saving setting file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Uses the first row whose Key equals sKey and changes sValue only when such a row exists,
		/// so the caller's preset value acts as the default; it returns false only when the lookup
		/// throws.
		/// </summary>
		private bool ReadSetting(string sKey, ref string sValue)
		{
			try
			{
				// The key is placed in single quotes inside a DataTable filter expression; none of
				// the keys used here contain a quote.
				DataRow[] rows = dsSettings.Tables["Settings"].Select("Key = '" + sKey + "'");
				if (rows.Length > 0)
				{
					sValue = rows[0]["Value"].ToString();
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "Error reading setting [" + sKey + "]: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Updates the first row with a matching Key, or appends a row whose ID is one more than
		/// the highest.
		/// </summary>
		private bool WriteSetting(string sKey, string sValue)
		{
			try
			{
				DataRow[] rows = dsSettings.Tables["Settings"].Select("Key = '" + sKey + "'");
				if (rows.Length > 0) 
				{
					rows[0]["Value"] = sValue;
				}
				else 
				{
					int nMaxID = 0;
					// Example: rows with IDs 3 and 7 give a new ID of 8, and an empty table gives
					// 1; an ID that int.Parse rejects ends up in the catch below.
					DataRow[] arrRows = dsSettings.Tables["Settings"].Select("", "ID DESC");
					if (arrRows.Length > 0) 
					{
						nMaxID = int.Parse(arrRows[0]["ID"].ToString());
					}
					nMaxID++;

					DataRow row = dsSettings.Tables["Settings"].NewRow();
					row["Key"] = sKey;
					row["Value"] = sValue;
					row["ID"] = nMaxID;
					dsSettings.Tables["Settings"].Rows.Add(row);
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "Error saving setting [" + sKey + "]: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Brings older files up to the current layout by adding nullable columns, leaving existing
		/// rows null in them; it never removes anything. SendTo, Report and ProfileField must
		/// already exist, because a missing one throws here, is reported and returns false, while
		/// Roles is created when absent.
		/// </summary>
		private bool CheckXMLVersion()
		{
			try
			{
				//SENDTO - USER, ROLE
				DataTable dtSendTo = dsSettings.Tables["SendTo"];
				if (!dtSendTo.Columns.Contains("User"))
				{
					DataColumn dcSendToUser = dtSendTo.Columns.Add("User", System.Type.GetType("System.String"));
					dcSendToUser.AllowDBNull = true;
				}			
				if (!dtSendTo.Columns.Contains("Role"))
				{
					DataColumn dcSendToRole = dtSendTo.Columns.Add("Role", System.Type.GetType("System.String"));
					dcSendToRole.AllowDBNull = true;
				}	

				//REPORT - ORDER
				DataTable dtReport = dsSettings.Tables["Report"];
				if (!dtReport.Columns.Contains("Order"))
				{
					DataColumn dcReportOrder = dtReport.Columns.Add("Order", System.Type.GetType("System.Int32"));
					dcReportOrder.AllowDBNull = true;
				}		

				if (!dtReport.Columns.Contains("ShowHideButton"))
				{
					DataColumn dcReportShowHideButton = dtReport.Columns.Add("ShowHideButton", System.Type.GetType("System.Boolean"));
					dcReportShowHideButton.AllowDBNull = true;
				}		
 
				if (!dtReport.Columns.Contains("ShowDeleteButton"))
				{
					DataColumn dcReportShowDeleteButton = dtReport.Columns.Add("ShowDeleteButton", System.Type.GetType("System.Boolean"));
					dcReportShowDeleteButton.AllowDBNull = true;
				}		

				//PROFILEFIELD - DISPLAYTEXT, READONLY
				DataTable dtProfileField = dsSettings.Tables["ProfileField"];
				if (!dtProfileField.Columns.Contains("DisplayText"))
				{
					DataColumn dcDisplayText = dtProfileField.Columns.Add("DisplayText", System.Type.GetType("System.String"));
					dcDisplayText.AllowDBNull = true;
				}

				if (!dtProfileField.Columns.Contains("ReadOnly"))
				{
					DataColumn dcReadOnly = dtProfileField.Columns.Add("ReadOnly", System.Type.GetType("System.Boolean"));
					dcReadOnly.AllowDBNull = true;
				}

				//ROLES
				DataTable dtRoles = dsSettings.Tables["Roles"];
				if (dtRoles == null)
				{
					dtRoles = dsSettings.Tables.Add("Roles");
				}
				#region "ROLES"
				// Unlike the other added columns, Id requires a value and rejects duplicates, so
				// every role row needs its own Id.
				if (!dtRoles.Columns.Contains("Id"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("Id", System.Type.GetType("System.Int32"));
					dcColumn.AllowDBNull = false;
					dcColumn.Unique = true;
				}	
			
				if (!dtRoles.Columns.Contains("Name"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("Name", System.Type.GetType("System.String"));
					dcColumn.AllowDBNull = true;
				}	
			
				if (!dtRoles.Columns.Contains("Enabled"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("Enabled", System.Type.GetType("System.Boolean"));
					dcColumn.AllowDBNull = true;
				}	
			
				if (!dtRoles.Columns.Contains("ReadOnly"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("ReadOnly", System.Type.GetType("System.Boolean"));
					dcColumn.AllowDBNull = true;
				}	
			
				if (!dtRoles.Columns.Contains("MoveDocument"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("MoveDocument", System.Type.GetType("System.Boolean"));
					dcColumn.AllowDBNull = true;
				}	
			
				if (!dtRoles.Columns.Contains("Administrator"))
				{
					DataColumn dcColumn = dtRoles.Columns.Add("Administrator", System.Type.GetType("System.Boolean"));
					dcColumn.AllowDBNull = true;
				}
				#endregion

				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "Error checking XML version: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void btnSecurity_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Receives only the server and port, with no save before or reload after, unlike
			// btnDatabases_Click.
			SecurityForm dlg = new SecurityForm();
			dlg.m_sAlchemyServer = txtAlchemyServer.Text;
			dlg.m_sAlchemyServerPort = txtAlchemyServerPort.Text;
			dlg.ShowDialog(this);

			this.Cursor = Cursors.Default;
		}

		private void btnUsers_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Receives only the file path, and this form neither saves before nor reloads after
			// the dialog.
			UsersForm dlg = new UsersForm();
			dlg.m_sXMLFile = sXMLFile;
			dlg.ShowDialog(this);

			this.Cursor = Cursors.Default;
		}
	}
}
