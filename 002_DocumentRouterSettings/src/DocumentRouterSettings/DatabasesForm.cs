/*
 * Shows the server's databases as a checklist and checks those whose path already appears in the
 * Databases table of the XML settings file. On Save it rewrites that table to hold the checked
 * databases and writes the whole file back. The caller sets the server name, port and file path
 * before showing the form, because Load reads all three. Save reads, by list index, the path and
 * title arrays that Load fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DocumentRouterSettings
{
	/// <summary>
	/// Lists the Alchemy Server's databases, checks those that the settings file holds in its
	/// Databases table, and saves the checked ones back into that table.
	/// </summary>
	public class DatabasesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox lstDatabases;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		private Alchemy.AlchemyServer Server = new Alchemy.AlchemyServer();
		/// <summary>
		/// Load parses the port with int.Parse, so a blank or non-numeric value throws and ends in
		/// the generic error box.
		/// </summary>
		public string m_sAlchemyServer = "";
		public string m_sAlchemyServerPort = "";
		public string m_sXMLFile = "";

		/// <summary>
		/// Holds the whole settings file, so tables this form does not touch are written back
		/// unchanged.
		/// </summary>
		private System.Data.DataSet dsSettings;
		// Parallel to the list items: the server's path and title of each database.
		private string[] m_aPaths = new string[0];
		private string[] m_aTitles = new string[0];

		public DatabasesForm()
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
			this.lstDatabases = new System.Windows.Forms.CheckedListBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Databases:";
			// 
			// lstDatabases
			// 
			this.lstDatabases.CheckOnClick = true;
			this.lstDatabases.HorizontalScrollbar = true;
			this.lstDatabases.Location = new System.Drawing.Point(15, 33);
			this.lstDatabases.Name = "lstDatabases";
			this.lstDatabases.Size = new System.Drawing.Size(433, 214);
			this.lstDatabases.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(292, 262);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(373, 262);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// DatabasesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(460, 297);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lstDatabases);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DatabasesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Databases";
			this.Load += new System.EventHandler(this.DatabasesForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void DatabasesForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				lstDatabases.Items.Clear();
				// Save stays disabled unless the databases were listed, so it never runs with the
				// arrays or the dataset unfilled.
				btnSave.Enabled = false;
				dsSettings = new System.Data.DataSet();
				dsSettings.ReadXml(m_sXMLFile);
				if (Server.Connect(m_sAlchemyServer, int.Parse(m_sAlchemyServerPort)))
				{
					if (Server.GetDatabasePaths(ref m_aPaths, ref m_aTitles))
					{
						DataTable dtDatabases = dsSettings.Tables["Databases"];
						for (int i = 0; i < m_aPaths.Length; i++)
						{
							bool bChosen = false;
							if (dtDatabases != null)
							{
								foreach (DataRow row in dtDatabases.Rows)
								{
									// Paths match by exact, case-sensitive string equality, so a
									// stored C:\Db does not check a listed c:\db.
									bChosen = bChosen || row["Path"].ToString() == m_aPaths[i];
								}
							}
							// Items are added in array order, so list index i stays the index into
							// both arrays that Save relies on.
							lstDatabases.Items.Add(m_aTitles[i] + " (" + m_aPaths[i] + ")", bChosen);
						}
						btnSave.Enabled = true;
					}
					else
					{
						MessageBox.Show(this, "Error getting server databases: " + Server.GetError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The table holds exactly the checked databases.
				DataTable dtDatabases = dsSettings.Tables["Databases"];
				if (dtDatabases == null)
				{
					dtDatabases = dsSettings.Tables.Add("Databases");
					dtDatabases.Columns.Add("Path", System.Type.GetType("System.String"));
					dtDatabases.Columns.Add("Title", System.Type.GetType("System.String"));
				}
				// Clearing the rows first drops the databases that are now unchecked.
				dtDatabases.Rows.Clear();
				foreach (int i in lstDatabases.CheckedIndices)
				{
					DataRow row = dtDatabases.NewRow();
					row["Path"] = m_aPaths[i];
					row["Title"] = m_aTitles[i];
					dtDatabases.Rows.Add(row);
				}
				dsSettings.AcceptChanges();
				// WriteSchema embeds the column types, so the next ReadXml gets typed columns back
				// instead of inferring every column as a string.
				dsSettings.WriteXml(m_sXMLFile, System.Data.XmlWriteMode.WriteSchema);
				this.DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error saving setting file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
