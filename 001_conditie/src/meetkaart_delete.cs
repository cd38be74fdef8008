using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Deletes one card number from every object selected in lvwObjects, from the same tables as
	/// the single delete in conditie.9.cs, all in one transaction.
	/// </summary>
	public class meetkaart_delete : Form
	{
		public string sI400 = "";
		public string sConnection = "";
		public string sTempFileName = "";
		public OAKControls.OAKListView lvwObjects;
		private IContainer components;
		private ListBox lstObjects;
		private Label lblMeetNr;
		private TextBox txtMeetNr;
		private Button btnOk;
		private Button btnCancel;

		public meetkaart_delete()
		{
			InitializeComponent();
		}

		private void meetkaart_delete_Load(object sender, EventArgs e)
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
			string[] tables = new string[] { "conditie_hoofd", "conditie_tekst", "conditie_foto", "conditie_schade", "conditie_fotometen", "conditie_heeft_cob", "conditie_actiehv", "conditie_actiestrat" };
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
			OdbcTransaction tr = conn.BeginTransaction();
			try
			{
				foreach (ListViewItem item in lvwObjects.SelectedItems)
				{
					foreach (string table in tables)
					{
						OdbcCommand cmd = new OdbcCommand("delete from " + table + " where projectnr=? and objectc=? and sobjectc=? and meting=?", conn, tr);
						cmd.Parameters.AddWithValue("?", sI400);
						cmd.Parameters.AddWithValue("?", item.SubItems[0].Text.Trim());
						cmd.Parameters.AddWithValue("?", item.SubItems[1].Text.Trim());
						cmd.Parameters.AddWithValue("?", nr);
						cmd.ExecuteNonQuery();
						cmd.Dispose();
					}
				}
				tr.Commit();
			}
			catch (Exception ex)
			{
				tr.Rollback();
				conn.Close();
				MessageBox.Show(ex.Message);
				return;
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
			lblMeetNr.Text = "meetkaart";
			txtMeetNr.Location = new Point(118, 182);
			txtMeetNr.Size = new Size(80, 20);
			btnOk.Location = new Point(156, 214);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "Verwijderen";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(237, 214);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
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
			Text = "meetkaart verwijderen";
			Load += new EventHandler(meetkaart_delete_Load);
			ResumeLayout(false);
		}
	}
}
