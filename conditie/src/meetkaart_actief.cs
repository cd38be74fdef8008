using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Makes one card number the active card of every object selected in lvwObjects. Each object
	/// that has that card is reported back through ReturnCmNr.
	/// </summary>
	public class meetkaart_actief : meetkaart_selectie
	{
		public event ReturnCm ReturnCmNr;

		public meetkaart_actief() : base("meetkaart actief", "actieve meetkaart")
		{
		}

		protected override bool Uitvoeren(OdbcConnection conn, string[] nummers)
		{
			string nr = nummers[0];
			foreach (ListViewItem item in lvwObjects.SelectedItems)
			{
				string code = item.SubItems[0].Text;
				string name = item.SubItems[1].Text;
				OdbcCommand cmd = Command(conn, "update conditie_hoofd set actief='0' where projectnr=? and objectc=? and sobjectc=? and meting=?", code, name, nr);
				int rows = cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (rows == 0)
				{
					continue;
				}
				// the other cards of the object are no longer active
				cmd = Command(conn, "update conditie_hoofd set actief='' where projectnr=? and objectc=? and sobjectc=? and meting<>?", code, name, nr);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
				if (ReturnCmNr != null)
				{
					ReturnCmNr(code, name, nr);
				}
			}
			return true;
		}
	}
}
