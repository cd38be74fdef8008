/*
 * Lets the user pick one number from a list. The caller fills the list by calling iGetCmNummer
 * with a data set before showing the form, then reads iRet after it closes. OK parses the selected
 * entry into iRet. Annuleren, Escape or an empty list give 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Lets the user pick one hfd_hoek_nr of the MiddenLijn rows handed to iGetCmNummer. iRet is
	/// the chosen number, or 0 when nothing was chosen.
	/// </summary>
	public class mjp2cm_kaart : Form
	{
		public int iRet;
		public string sObjectC = "";
		public string sObjectN = "";
		private IContainer components;
		private Label lblObject;
		private ListBox lstNummers;
		private Button btnOk;
		private Button btnCancel;

		public mjp2cm_kaart()
		{
			InitializeComponent();
		}

		public void iGetCmNummer(DataSet ds)
		{
			// Clearing first means a repeated call replaces the list instead of adding to it.
			lstNummers.Items.Clear();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				string nr = dr["hfd_hoek_nr"].ToString().Trim();
				// Each trimmed value is listed once, in first-seen order, e.g. rows "3", " 3" and
				// "5" give 3 and 5.
				if (!lstNummers.Items.Contains(nr))
				{
					lstNummers.Items.Add(nr);
				}
			}
			if (lstNummers.Items.Count > 0)
			{
				// With the first entry preselected, OK without a click returns that entry.
				lstNummers.SelectedIndex = 0;
			}
		}

		private void mjp2cm_kaart_Load(object sender, EventArgs e)
		{
			lblObject.Text = sObjectC + "  " + sObjectN;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			iRet = 0;
			if (lstNummers.SelectedItem != null)
			{
				// TryParse leaves iRet at 0 for text that is not a whole number, e.g. "4a".
				int.TryParse(lstNummers.SelectedItem.ToString(), out iRet);
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			iRet = 0;
			Close();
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
			lblObject = new Label();
			lstNummers = new ListBox();
			btnOk = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblObject.Location = new Point(12, 12);
			lblObject.AutoSize = true;
			lstNummers.Location = new Point(12, 32);
			lstNummers.Size = new Size(240, 160);
			btnOk.Location = new Point(96, 202);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(177, 202);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new Size(264, 237);
			Controls.Add(lblObject);
			Controls.Add(lstNummers);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "hfd/hoek";
			Load += new EventHandler(mjp2cm_kaart_Load);
			ResumeLayout(false);
		}
	}
}
