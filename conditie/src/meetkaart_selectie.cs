using System;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Dialog of the card jobs on the objects selected in lvwObjects (meetkaart_actief,
	/// meetkaart_copy, meetkaart_delete): it lists those objects and asks for a card number; OK
	/// checks the numbers, opens the connection and runs the job of the dialog (Uitvoeren), cancel
	/// closes (buttons of OkCancelForm).
	/// </summary>
	public abstract class meetkaart_selectie : OkCancelForm
	{
		public delegate void ReturnCm(string code, string name, string cardNumber);

		public string sI400 = "";
		public string sConnection = "";
		public OAKControls.OAKListView lvwObjects;
		private ListBox lstObjects;
		private Label lblMeetNr;
		protected TextBox txtMeetNr;

		protected meetkaart_selectie(string sTitel, string sMeetNr)
		{
			InitializeComponent();
			Text = sTitel;
			lblMeetNr.Text = sMeetNr;
		}

		private void meetkaart_selectie_Load(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvwObjects.SelectedItems)
			{
				lstObjects.Items.Add(item.SubItems[0].Text + " | " + item.SubItems[1].Text);
			}
		}

		/// <summary>
		/// The card numbers the job needs, each of which must be numeric: the one entered.
		/// </summary>
		protected virtual string[] Nummers()
		{
			return new string[] { txtMeetNr.Text.Trim() };
		}

		/// <summary>
		/// Runs the job of the dialog on the selected objects. False when it failed: the dialog
		/// then stays open.
		/// </summary>
		protected abstract bool Uitvoeren(OdbcConnection conn, string[] nummers);

		private void btnOk_Click(object sender, EventArgs e)
		{
			string[] nummers = Nummers();
			int num;
			foreach (string nr in nummers)
			{
				if (!int.TryParse(nr, out num))
				{
					MessageBox.Show("Meetkaartnummer moet numeriek zijn.", "CONDITIEMETING");
					return;
				}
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
			bool klaar = Uitvoeren(conn, nummers);
			conn.Close();
			if (klaar)
			{
				Close();
			}
		}

		/// <summary>
		/// A command whose parameters are the client, the object (code, name) and the card number nr.
		/// </summary>
		protected OdbcCommand Command(OdbcConnection conn, string sql, string code, string name, string nr)
		{
			OdbcCommand cmd = new OdbcCommand(sql, conn);
			cmd.Parameters.AddWithValue("?", sI400);
			cmd.Parameters.AddWithValue("?", code.Trim());
			cmd.Parameters.AddWithValue("?", name.Trim());
			cmd.Parameters.AddWithValue("?", nr);
			return cmd;
		}

		private void InitializeComponent()
		{
			lstObjects = new ListBox();
			lblMeetNr = new Label();
			txtMeetNr = new TextBox();
			SuspendLayout();
			lstObjects.Location = new Point(12, 12);
			lstObjects.Size = new Size(300, 160);
			lblMeetNr.Location = new Point(12, 185);
			lblMeetNr.AutoSize = true;
			txtMeetNr.Location = new Point(118, 182);
			txtMeetNr.Size = new Size(80, 20);
			// OK closes only when the job has run (btnOk_Click)
			btnOk.DialogResult = DialogResult.None;
			btnOk.Click += new EventHandler(btnOk_Click);
			ClientSize = new Size(324, 249);
			Controls.Add(lstObjects);
			Controls.Add(lblMeetNr);
			Controls.Add(txtMeetNr);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Load += new EventHandler(meetkaart_selectie_Load);
			// true: the buttons move to the new size at once (see OkCancelForm)
			ResumeLayout(true);
		}
	}
}
