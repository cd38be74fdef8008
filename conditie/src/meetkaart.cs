/*
 * Edits one measurement card in a dialog. Load fills the boxes from the public strings. OK checks
 * the number, copies the boxes back into those strings and, unless iChange is 1, inserts the card
 * through SaveCard before setting bOk. SaveCard opens an ODBC connection from sConnection. It
 * writes one conditie_hoofd row and one conditie_tekst row per text line. Any failure is shown in
 * a message box and keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Editor of one measurement card: number, date, name, circumstances, active and text.
	/// iChange 1 (change) leaves the saving to the caller; a new card (iChange 0) or a copy
	/// (iChange 2) is written to conditie_hoofd and conditie_tekst here when OK is pressed.
	/// </summary>
	public class meetkaart : Form
	{
		public bool bOk;
		public int iChange;
		public string sActief = "";
		public string sConnection = "";
		public string sDateFor = "";
		public string sDatum = "";
		public string sDecimal = "";
		public string sDefGebrek = "";
		public string sKlant = "";
		public string sKopieKaart = "";
		public string[] sMeetNo = new string[0];
		public string sMeetNr = "";
		public string sNaam = "";
		public string sObjectC = "";
		public string sObjectN = "";
		public string sOmstandigheden = "";
		public string sSelMk = "";
		public string sSobjectC = "";
		public string sSobjectN = "";
		public string sTekstf = "";
		private IContainer components;
		private Label lblObject;
		private Label lblSobject;
		private Label lblMeetNr;
		private Label lblDatum;
		private Label lblNaam;
		private Label lblOmstandigheden;
		private Label lblTekst;
		private TextBox txtObject;
		private TextBox txtSobject;
		private TextBox txtMeetNr;
		private TextBox txtDatum;
		private TextBox txtNaam;
		private TextBox txtOmstandigheden;
		private TextBox txtTekst;
		private CheckBox chkActief;
		private Button btnOk;
		private Button btnCancel;

		public meetkaart()
		{
			InitializeComponent();
		}

		private void meetkaart_Load(object sender, EventArgs e)
		{
			// An empty or null date becomes today's date in the current culture's short format.
			if (sDatum == null || sDatum == "")
			{
				sDatum = DateTime.Now.ToShortDateString();
			}
			txtObject.Text = sObjectC + "  " + sObjectN;
			txtSobject.Text = sSobjectC + "  " + sSobjectN;
			txtMeetNr.Text = sMeetNr;
			txtDatum.Text = sDatum;
			txtNaam.Text = sNaam;
			txtOmstandigheden.Text = sOmstandigheden;
			// Actief is the string "0" when checked and "" when not; any other incoming value
			// shows unchecked.
			chkActief.Checked = (sActief == "0");
			txtTekst.Text = sTekstf;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string nr = txtMeetNr.Text.Trim();
			int num;
			// Only whole numbers pass after trimming, e.g. "12" but not "12a" or "1.5".
			if (!int.TryParse(nr, out num))
			{
				MessageBox.Show("Meetkaartnummer moet numeriek zijn.", "CONDITIEMETING");
				return;
			}
			// sMeetNo holds the numbers the object already has; the card's own number may stay.
			if (nr != sMeetNr && Array.IndexOf(sMeetNo, nr) > -1)
			{
				MessageBox.Show("Meetkaartnummer bestaat al.", "CONDITIEMETING");
				return;
			}
			sMeetNr = nr;
			sDatum = txtDatum.Text.Trim();
			sNaam = txtNaam.Text;
			sOmstandigheden = txtOmstandigheden.Text;
			sActief = chkActief.Checked ? "0" : "";
			sTekstf = txtTekst.Text;
			// For a change (iChange 1) the caller does the writing. For other values a failed save
			// returns with bOk false and the window still open.
			if (iChange != 1 && !SaveCard())
			{
				return;
			}
			bOk = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			bOk = false;
			Close();
		}

		/// <summary>
		/// Writes the card and its text lines, each line cut at 70 characters as the change in
		/// conditie.EditDeleteCard.cs does.
		/// </summary>
		private bool SaveCard()
		{
			// SaveCard owns this connection and closes it on every path after a successful Open.
			OdbcConnection conn = new OdbcConnection(sConnection);
			try
			{
				conn.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			try
			{
				// Values bind by position to the ? markers, so sNaam goes to omstandigheden and
				// sOmstandigheden to opmerkingen.
				Execute(conn, "insert into conditie_hoofd (projectnr,objectc,sobjectc,meting,datum,omstandigheden,opmerkingen,actief) values (?,?,?,?,?,?,?,?)",
					sKlant, sObjectC, sSobjectC, sMeetNr, sDatum, sNaam, sOmstandigheden, sActief);
				// Text that is empty or only whitespace writes no text rows.
				if (sTekstf.Trim().Length > 0)
				{
					// Splitting on '\n' and then dropping the '\r' of each piece gives one row per
					// line, numbered by regelid from 0, e.g. "ab\r\ncd" gives row 0 "ab" and row 1
					// "cd".
					string[] lines = sTekstf.Split('\n');
					for (int i = 0; i < lines.Length; i++)
					{
						// The cut runs before the '\r' is removed, so a 70-character line followed
						// by '\r' is 71 long and loses the '\r' here.
						if (lines[i].Length > 70)
						{
							lines[i] = lines[i].Substring(0, 70);
						}
						Execute(conn, "insert into conditie_tekst (projectnr,objectc,sobjectc,meting,regelid,opmerking,soort) values (?,?,?,?,?,?,0)",
							sKlant, sObjectC, sSobjectC, sMeetNr, i.ToString(), lines[i].Split('\r')[0]);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failed insert closes the connection, shows the message and returns false, so
				// btnOk_Click leaves the dialog open.
				conn.Close();
				MessageBox.Show(ex.Message);
				return false;
			}
			conn.Close();
			return true;
		}

		private void Execute(OdbcConnection conn, string sql, params string[] values)
		{
			OdbcCommand cmd = new OdbcCommand(sql, conn);
			foreach (string value in values)
			{
				// ODBC binds parameters by position, not by name, so each is added as "?" in the
				// order of the markers in sql.
				cmd.Parameters.AddWithValue("?", value);
			}
			cmd.ExecuteNonQuery();
			cmd.Dispose();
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
			lblSobject = new Label();
			lblMeetNr = new Label();
			lblDatum = new Label();
			lblNaam = new Label();
			lblOmstandigheden = new Label();
			lblTekst = new Label();
			txtObject = new TextBox();
			txtSobject = new TextBox();
			txtMeetNr = new TextBox();
			txtDatum = new TextBox();
			txtNaam = new TextBox();
			txtOmstandigheden = new TextBox();
			txtTekst = new TextBox();
			chkActief = new CheckBox();
			btnOk = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblObject.Location = new Point(12, 15);
			lblObject.AutoSize = true;
			lblObject.Text = "object";
			txtObject.Location = new Point(118, 12);
			txtObject.ReadOnly = true;
			txtObject.Size = new Size(300, 20);
			lblSobject.Location = new Point(12, 41);
			lblSobject.AutoSize = true;
			lblSobject.Text = "subobject";
			txtSobject.Location = new Point(118, 38);
			txtSobject.ReadOnly = true;
			txtSobject.Size = new Size(300, 20);
			lblMeetNr.Location = new Point(12, 67);
			lblMeetNr.AutoSize = true;
			lblMeetNr.Text = "nummer";
			txtMeetNr.Location = new Point(118, 64);
			txtMeetNr.Size = new Size(80, 20);
			chkActief.Location = new Point(220, 64);
			chkActief.Size = new Size(100, 20);
			chkActief.Text = "actief";
			lblDatum.Location = new Point(12, 93);
			lblDatum.AutoSize = true;
			lblDatum.Text = "datum";
			txtDatum.Location = new Point(118, 90);
			txtDatum.Size = new Size(100, 20);
			lblNaam.Location = new Point(12, 119);
			lblNaam.AutoSize = true;
			lblNaam.Text = "naam";
			txtNaam.Location = new Point(118, 116);
			txtNaam.Size = new Size(300, 20);
			lblOmstandigheden.Location = new Point(12, 145);
			lblOmstandigheden.AutoSize = true;
			lblOmstandigheden.Text = "omstandigheden";
			txtOmstandigheden.Location = new Point(118, 142);
			txtOmstandigheden.Size = new Size(300, 20);
			lblTekst.Location = new Point(12, 171);
			lblTekst.AutoSize = true;
			lblTekst.Text = "tekst";
			txtTekst.Location = new Point(118, 168);
			txtTekst.AcceptsReturn = true;
			txtTekst.Multiline = true;
			txtTekst.ScrollBars = ScrollBars.Vertical;
			txtTekst.Size = new Size(300, 120);
			btnOk.Location = new Point(262, 300);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(343, 300);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new Size(430, 335);
			Controls.Add(lblObject);
			Controls.Add(txtObject);
			Controls.Add(lblSobject);
			Controls.Add(txtSobject);
			Controls.Add(lblMeetNr);
			Controls.Add(txtMeetNr);
			Controls.Add(chkActief);
			Controls.Add(lblDatum);
			Controls.Add(txtDatum);
			Controls.Add(lblNaam);
			Controls.Add(txtNaam);
			Controls.Add(lblOmstandigheden);
			Controls.Add(txtOmstandigheden);
			Controls.Add(lblTekst);
			Controls.Add(txtTekst);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "meetkaart";
			Load += new EventHandler(meetkaart_Load);
			ResumeLayout(false);
		}
	}
}
