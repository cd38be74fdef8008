using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Copies card "van" to the new number "naar" for every object selected in lvwObjects: the
	/// conditie_hoofd row and its conditie_tekst lines. Objects that have no card "van" or already
	/// have a card "naar" are skipped; each copied one is reported back through ReturnCmNr.
	/// </summary>
	public class meetkaart_copy : Form
	{
		public delegate void ReturnCm(string code, string name, string cardNumber);

		public string sI400 = "";
		public string sConnection = "";
		public string sTempFileName = "";
		public OAKControls.OAKListView lvwObjects;
		private IContainer components;
		private ListBox lstObjects;
		private Label lblVan;
		private Label lblNaar;
		private TextBox txtVan;
		private TextBox txtNaar;
		private Button btnOk;
		private Button btnCancel;

		public event ReturnCm ReturnCmNr;

		public meetkaart_copy()
		{
			InitializeComponent();
		}

		private void meetkaart_copy_Load(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvwObjects.SelectedItems)
			{
				lstObjects.Items.Add(item.SubItems[0].Text + " | " + item.SubItems[1].Text);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string van = txtVan.Text.Trim();
			string naar = txtNaar.Text.Trim();
			int num;
			if (!int.TryParse(van, out num) || !int.TryParse(naar, out num))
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
				OdbcCommand cmd = Command(conn, "select count(*) from conditie_hoofd where projectnr=? and objectc=? and sobjectc=? and meting=?", code, name, naar);
				int bestaat = Convert.ToInt32(cmd.ExecuteScalar());
				cmd.Dispose();
				if (bestaat > 0)
				{
					continue;
				}
				cmd = Command(conn, "insert into conditie_hoofd (projectnr,objectc,sobjectc,meting,datum,omstandigheden,opmerkingen,actief) select projectnr,objectc,sobjectc,?,datum,omstandigheden,opmerkingen,actief from conditie_hoofd where projectnr=? and objectc=? and sobjectc=? and meting=?", code, name, van);
				cmd.Parameters.Insert(0, new OdbcParameter("?", naar));
				int rows = cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (rows == 0)
				{
					continue;
				}
				cmd = Command(conn, "insert into conditie_tekst (projectnr,objectc,sobjectc,meting,regelid,opmerking,soort) select projectnr,objectc,sobjectc,?,regelid,opmerking,soort from conditie_tekst where projectnr=? and objectc=? and sobjectc=? and meting=?", code, name, van);
				cmd.Parameters.Insert(0, new OdbcParameter("?", naar));
				cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (ReturnCmNr != null)
				{
					ReturnCmNr(code, name, naar);
				}
			}
			conn.Close();
			Close();
		}

		private OdbcCommand Command(OdbcConnection conn, string sql, string code, string name, string nr)
		{
			OdbcCommand cmd = new OdbcCommand(sql, conn);
			cmd.Parameters.AddWithValue("?", sI400);
			cmd.Parameters.AddWithValue("?", code.Trim());
			cmd.Parameters.AddWithValue("?", name.Trim());
			cmd.Parameters.AddWithValue("?", nr);
			return cmd;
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
			lblVan = new Label();
			lblNaar = new Label();
			txtVan = new TextBox();
			txtNaar = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lstObjects.Location = new Point(12, 12);
			lstObjects.Size = new Size(300, 160);
			lblVan.Location = new Point(12, 185);
			lblVan.AutoSize = true;
			lblVan.Text = "van meetkaart";
			txtVan.Location = new Point(118, 182);
			txtVan.Size = new Size(80, 20);
			lblNaar.Location = new Point(12, 211);
			lblNaar.AutoSize = true;
			lblNaar.Text = "naar meetkaart";
			txtNaar.Location = new Point(118, 208);
			txtNaar.Size = new Size(80, 20);
			btnOk.Location = new Point(156, 240);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(237, 240);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new Size(324, 275);
			Controls.Add(lstObjects);
			Controls.Add(lblVan);
			Controls.Add(txtVan);
			Controls.Add(lblNaar);
			Controls.Add(txtNaar);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "meetkaart kopiëren";
			Load += new EventHandler(meetkaart_copy_Load);
			ResumeLayout(false);
		}
	}
}
