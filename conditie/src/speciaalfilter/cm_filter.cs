/*
 * Lists the selected objects in a read-only grid. On OK it passes their first two columns, with
 * the connection, the client and "Regel", to rapportages.knelpunt.Fill and keeps the DataSet it
 * returns. dtSelectie must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace speciaalfilter
{
	/// <summary>
	/// Shows the selected objects (dtSelectie: column 0 = I600, column 1 = I500). On OK,
	/// dsSqlCommand holds in its first table the ConditieRegel rows of client sKlant for those
	/// objects; on cancel it stays null.
	/// </summary>
	public class cm_filter : conditie.OkCancelForm
	{
		public string sConnection = "";
		public string sKlant = "";
		public DataTable dtSelectie;
		public DataSet dsSqlCommand;
		private DataGridView dgvSelectie;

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
			List<string[]> objecten = new List<string[]>();
			// An empty selection passes an empty list.
			foreach (DataRow dr in dtSelectie.Rows)
			{
				// Cells are passed as strings, so DBNull values become empty strings.
				objecten.Add(new string[] { dr[0].ToString(), dr[1].ToString() });
			}
			dsSqlCommand = rapportages.knelpunt.Fill(sConnection, sKlant, objecten, "Regel");
		}

		private void InitializeComponent()
		{
			dgvSelectie = new DataGridView();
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
			btnOk.Click += new EventHandler(btnOk_Click);
			this.ClientSize = new Size(484, 261);
			this.Controls.Add(dgvSelectie);
			this.Name = "cm_filter";
			this.Text = "Filter";
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)dgvSelectie).EndInit();
			this.ResumeLayout(true);
		}
	}
}
