/*
 * Loads the XML settings file, binds its Roles table to a grid for editing in place, and on Save
 * writes the whole dataset back with its schema. The caller sets the file path before showing the
 * form. Cancel or closing the form discards the edits, which live only in the in-memory dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DocumentRouterSettings
{
	/// <summary>
	/// Edits the Roles table of the settings file (Name, Enabled, ReadOnly, MoveDocument,
	/// Administrator) and saves the file. New rows get the next free Id.
	/// </summary>
	public class UsersForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgRoles;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		public string m_sXMLFile = "";

		private System.Data.DataSet dsSettings;

		public UsersForm()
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
			this.dgRoles = new System.Windows.Forms.DataGrid();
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
			this.label1.Text = "Roles:";
			// 
			// dgRoles
			// 
			this.dgRoles.Location = new System.Drawing.Point(15, 33);
			this.dgRoles.Name = "dgRoles";
			this.dgRoles.Size = new System.Drawing.Size(533, 214);
			this.dgRoles.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(392, 262);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(473, 262);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// UsersForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 297);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.dgRoles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UsersForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Users";
			this.Load += new System.EventHandler(this.UsersForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void UsersForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				btnSave.Enabled = false;
				dsSettings = new System.Data.DataSet();
				dsSettings.ReadXml(m_sXMLFile);
				// The main window's CheckXMLVersion gives the file its Roles table when it saves.
				DataTable dtRoles = dsSettings.Tables["Roles"];
				// Without this table nothing is bound and Save stays disabled.
				if (dtRoles == null)
				{
					MessageBox.Show(this, "The setting file has no Roles table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				int nMaxID = 0;
				foreach (DataRow row in dtRoles.Rows)
				{
					// The cast needs Id to be a typed int column, which the schema written with
					// the file supplies. For Ids 1, 2 and 5 the maximum is 5, so new rows start at
					// 6; an empty table gives a seed of 1.
					nMaxID = Math.Max(nMaxID, (int)row["Id"]);
				}
				// Rows added in the grid then get the next Id on their own, never one already in
				// the table.
				dtRoles.Columns["Id"].AutoIncrement = true;
				dtRoles.Columns["Id"].AutoIncrementSeed = nMaxID + 1;
				dgRoles.DataSource = dtRoles;
				btnSave.Enabled = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error reading setting file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Commits a cell that is still being edited in the grid; without this step its
				// pending value would be missing from the written file.
				this.BindingContext[dgRoles.DataSource].EndCurrentEdit();
				dsSettings.AcceptChanges();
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
