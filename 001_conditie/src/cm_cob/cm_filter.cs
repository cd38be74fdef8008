using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cm_cob
{
	/// <summary>
	/// Filter module of the suite for the selected objects. The module itself is not part of this
	/// code: the dialog shows the rows of table "t" (deel, element) it was handed and closes with OK.
	/// </summary>
	public class cm_filter : Form
	{
		public DataSet dsReeks;
		public string sConnection = "";
		public string sKlant = "";
		public string sVrijveld = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public cm_filter()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.Add("vrij veld: " + sVrijveld);
			foreach (DataRow row in dsReeks.Tables["t"].Rows)
			{
				lstWaarden.Items.Add(row["deel"].ToString() + " | " + row["element"].ToString());
			}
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
			lstWaarden = new ListBox();
			btnOk = new Button();
			this.SuspendLayout();
			lstWaarden.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 212);
			lstWaarden.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(301, 230);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 261);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(btnOk);
			this.Name = "cm_filter";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Filter";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
