using System;
using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Deletes one card number from every object selected in lvwObjects, from the same tables as
	/// the single delete in conditie.EditDeleteCard.cs, all in one transaction.
	/// </summary>
	public class meetkaart_delete : meetkaart_selectie
	{
		public string sTempFileName = "";

		public meetkaart_delete() : base("meetkaart verwijderen", "meetkaart")
		{
			btnOk.Text = "Verwijderen";
			AcceptButton = null;
		}

		protected override bool Uitvoeren(OdbcConnection conn, string[] nummers)
		{
			string[] tables = new string[] { "conditie_hoofd", "conditie_tekst", "conditie_foto", "conditie_schade", "conditie_fotometen", "conditie_heeft_cob", "conditie_actiehv", "conditie_actiestrat" };
			OdbcTransaction tr = conn.BeginTransaction();
			try
			{
				foreach (ListViewItem item in lvwObjects.SelectedItems)
				{
					foreach (string table in tables)
					{
						OdbcCommand cmd = Command(conn, "delete from " + table + " where projectnr=? and objectc=? and sobjectc=? and meting=?", item.SubItems[0].Text, item.SubItems[1].Text, nummers[0]);
						cmd.Transaction = tr;
						cmd.ExecuteNonQuery();
						cmd.Dispose();
					}
				}
				tr.Commit();
			}
			catch (Exception ex)
			{
				tr.Rollback();
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}
	}
}
