/*
 * Read-only viewer for one XML file. Set sTempFile and sKlant before showing the form: Load uses
 * them once to fill the label, read the file into dsBestand and bind its Bijlage table to the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace mjp_cm
{
	/// <summary>
	/// Condition-measurement-to-maintenance-plan module of the suite. The module itself is not
	/// part of this code: the dialog shows the client and the "Bijlage" rows of the file sTempFile
	/// it was opened with, and closes with OK.
	/// </summary>
	public class cm_and_mjp : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public bool bExtern = false;
		public string sDatFor = "";
		public string sTempFile = "";
		private DataSet dsBestand = new DataSet();
		private IContainer components;
		private Label lblKlant;
		private DataGridView dgvBijlage;
		private Button btnOk;

		public cm_and_mjp()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblKlant.Text = "klant: " + sKlant + "   bestand: " + sTempFile;
			dsBestand.ReadXml(sTempFile);
			// If the file has no Bijlage table, the lookup yields null and the grid stays empty.
			dgvBijlage.DataSource = dsBestand.Tables["Bijlage"];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				dsBestand.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			lblKlant = new Label();
			dgvBijlage = new DataGridView();
			btnOk = new Button();
			((ISupportInitialize)dgvBijlage).BeginInit();
			this.SuspendLayout();
			lblKlant.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			lblKlant.Location = new Point(8, 8);
			lblKlant.Name = "lblKlant";
			lblKlant.Size = new Size(568, 16);
			dgvBijlage.AllowUserToAddRows = false;
			dgvBijlage.AllowUserToDeleteRows = false;
			dgvBijlage.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			dgvBijlage.Location = new Point(8, 28);
			dgvBijlage.Name = "dgvBijlage";
			dgvBijlage.ReadOnly = true;
			dgvBijlage.Size = new Size(568, 292);
			dgvBijlage.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(501, 330);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(584, 361);
			this.Controls.Add(lblKlant);
			this.Controls.Add(dgvBijlage);
			this.Controls.Add(btnOk);
			this.Name = "cm_and_mjp";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Meerjarenplanning";
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)dgvBijlage).EndInit();
			this.ResumeLayout(false);
		}
	}
}
