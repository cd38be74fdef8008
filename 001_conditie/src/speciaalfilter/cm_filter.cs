using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace speciaalfilter
{
	/// <summary>
	/// Shows the selected objects (dtSelectie: column 0 = I600, column 1 = I500). On OK,
	/// dsSqlCommand holds in its first table the ConditieRegel rows of client sKlant for those
	/// objects; on cancel it stays null.
	/// </summary>
	public class cm_filter : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public DataTable dtSelectie;
		public DataSet dsSqlCommand;
		private IContainer components;
		private DataGridView dgvSelectie;
		private Button btnOk;
		private Button btnCancel;

		public cm_filter()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			dgvSelectie.DataSource = dtSelectie;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			DataSet ds = new DataSet();
			OdbcConnection oConn = new OdbcConnection(sConnection);
			oConn.Open();
			foreach (DataRow dr in dtSelectie.Rows)
			{
				OdbcDataAdapter da = new OdbcDataAdapter("Select * from ConditieRegel Where KLANT = ? And I600 = ? And I500 = ? Order By I050", oConn);
				da.SelectCommand.Parameters.AddWithValue("?", sKlant);
				da.SelectCommand.Parameters.AddWithValue("?", dr[0].ToString());
				da.SelectCommand.Parameters.AddWithValue("?", dr[1].ToString());
				da.Fill(ds, "Regel");
				da.Dispose();
			}
			oConn.Close();
			dsSqlCommand = ds;
			Cursor.Current = Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			dgvSelectie = new DataGridView();
			btnOk = new Button();
			btnCancel = new Button();
			((ISupportInitialize)dgvSelectie).BeginInit();
			this.SuspendLayout();
			dgvSelectie.AllowUserToAddRows = false;
			dgvSelectie.AllowUserToDeleteRows = false;
			dgvSelectie.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			dgvSelectie.Location = new Point(8, 8);
			dgvSelectie.Name = "dgvSelectie";
			dgvSelectie.ReadOnly = true;
			dgvSelectie.Size = new Size(468, 212);
			dgvSelectie.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(320, 230);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(401, 230);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 261);
			this.Controls.Add(dgvSelectie);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "cm_filter";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Filter";
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)dgvSelectie).EndInit();
			this.ResumeLayout(false);
		}
	}
}
