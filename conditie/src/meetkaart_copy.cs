using System;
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
	public class meetkaart_copy : meetkaart_selectie
	{
		public string sTempFileName = "";
		private Label lblNaar;
		private TextBox txtNaar;

		public event ReturnCm ReturnCmNr;

		public meetkaart_copy() : base("meetkaart kopiëren", "van meetkaart")
		{
			InitializeComponent();
		}

		/// <summary>
		/// The card to copy ("van") and its new number ("naar").
		/// </summary>
		protected override string[] Nummers()
		{
			return new string[] { txtMeetNr.Text.Trim(), txtNaar.Text.Trim() };
		}

		protected override bool Uitvoeren(OdbcConnection conn, string[] nummers)
		{
			string van = nummers[0];
			string naar = nummers[1];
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
			return true;
		}

		private void InitializeComponent()
		{
			lblNaar = new Label();
			txtNaar = new TextBox();
			SuspendLayout();
			lblNaar.Location = new Point(12, 211);
			lblNaar.AutoSize = true;
			lblNaar.Text = "naar meetkaart";
			txtNaar.Location = new Point(118, 208);
			txtNaar.Size = new Size(80, 20);
			ClientSize = new Size(324, 275);
			Controls.Add(lblNaar);
			Controls.Add(txtNaar);
			// true: the buttons move down to the new size at once (see OkCancelForm)
			ResumeLayout(true);
		}
	}
}
