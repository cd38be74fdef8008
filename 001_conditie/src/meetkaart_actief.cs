using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Makes one card number the active card of every object selected in lvwObjects. Each object
	/// that has that card is reported back through ReturnCmNr.
	/// </summary>
	public class meetkaart_actief : Form
	{
		public delegate void ReturnCm(string code, string name, string cardNumber);

		public string sI400 = "";
		public string sConnection = "";
		public OAKControls.OAKListView lvwObjects;
		private IContainer components;
		private ListBox lstObjects;
		private Label lblMeetNr;
		private TextBox txtMeetNr;
		private Button btnOk;
		private Button btnCancel;

		public event ReturnCm ReturnCmNr;

		public meetkaart_actief()
		{
			InitializeComponent();
		}

		private void meetkaart_actief_Load(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvwObjects.SelectedItems)
			{
				lstObjects.Items.Add(item.SubItems[0].Text + " | " + item.SubItems[1].Text);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string nr = txtMeetNr.Text.Trim();
			int num;
			if (!int.TryParse(nr, out num))
			{
				MessageBox.Show("Meetkaartnummer moet numeriek zijn.", "CONDITIEMETING");
				return;
			}
			OdbcConnection conn = new OdbcConnection(sConnection);
			try
			{
				conn.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			foreach (ListViewItem item in lvwObjects.SelectedItems)
			{
				string code = item.SubItems[0].Text;
				string name = item.SubItems[1].Text;
				OdbcCommand cmd = new OdbcCommand("update conditie_hoofd set actief='0' where projectnr=? and objectc=? and sobjectc=? and meting=?", conn);
				cmd.Parameters.AddWithValue("?", sI400);
				cmd.Parameters.AddWithValue("?", code.Trim());
				cmd.Parameters.AddWithValue("?", name.Trim());
				cmd.Parameters.AddWithValue("?", nr);
				int rows = cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (rows == 0)
				{
					continue;
				}
				// the other cards of the object are no longer active
				cmd = new OdbcCommand("update conditie_hoofd set actief='' where projectnr=? and objectc=? and sobjectc=? and meting<>?", conn);
				cmd.Parameters.AddWithValue("?", sI400);
				cmd.Parameters.AddWithValue("?", code.Trim());
				cmd.Parameters.AddWithValue("?", name.Trim());
				cmd.Parameters.AddWithValue("?", nr);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (ReturnCmNr != null)
				{
					ReturnCmNr(code, name, nr);
				}
			}
			conn.Close();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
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
			lstObjects = new ListBox();
			lblMeetNr = new Label();
			txtMeetNr = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lstObjects.Location = new Point(12, 12);
			lstObjects.Size = new Size(300, 160);
			lblMeetNr.Location = new Point(12, 185);
			lblMeetNr.AutoSize = true;
			lblMeetNr.Text = "actieve meetkaart";
			txtMeetNr.Location = new Point(118, 182);
			txtMeetNr.Size = new Size(80, 20);
			btnOk.Location = new Point(156, 214);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(237, 214);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new Size(324, 249);
			Controls.Add(lstObjects);
			Controls.Add(lblMeetNr);
			Controls.Add(txtMeetNr);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "meetkaart actief";
			Load += new EventHandler(meetkaart_actief_Load);
			ResumeLayout(false);
		}
	}
}
