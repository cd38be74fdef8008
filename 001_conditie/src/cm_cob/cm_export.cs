using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cm_cob
{
	/// <summary>
	/// Export module of the suite. The export itself is not part of this code: sExport and
	/// cm_Export show the entries they were handed and close with OK.
	/// </summary>
	public class cm_export : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public cm_export()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the cards to export, one "location + separator + card" entry each.
		/// </summary>
		public void sExport(string[] arrColumns, string sBestand)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.AddRange(arrColumns);
			ShowDialog();
		}

		/// <summary>
		/// Shows the rows to export, the first column of each row.
		/// </summary>
		public void cm_Export(DataTable tblExport, string sBestand)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			foreach (DataRow row in tblExport.Rows)
			{
				lstWaarden.Items.Add(row[0].ToString());
			}
			ShowDialog();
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
			lstWaarden.HorizontalScrollbar = true;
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
			this.Name = "cm_export";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Exporteren";
			this.ResumeLayout(false);
		}
	}
}
