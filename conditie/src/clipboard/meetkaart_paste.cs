using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace clipboard
{
	/// <summary>
	/// Pastes a copied measurement card into a location. When the card number is already in use
	/// there, the dialog lets the user enter another number (sMk); _CopyKaart_CM does the copy.
	/// </summary>
	public class meetkaart_paste : Form
	{
		public bool bOk;
		public DataSet dsReeks;
		public string sMk = "";
		public string sDecimal = "";
		public string sDateFor = "";
		public string[] sM700;
		private IContainer components;
		private ListBox lstMeetkaarten;
		private Label lblMeetkaart;
		private TextBox txtMeetkaart;
		private Button btnOk;
		private Button btnCancel;

		public meetkaart_paste()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			foreach (DataRow row in dsReeks.Tables[0].Rows)
			{
				lstMeetkaarten.Items.Add(row["MK_NUM"].ToString().Trim());
			}
			txtMeetkaart.Text = sMk;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			sMk = txtMeetkaart.Text.Trim();
			bOk = true;
			Close();
		}

		/// <summary>
		/// Copies the tw1500 rows of the source card to the target client, object, subobject and
		/// card number; gid is left to the database. sM700 gets the key of the new card: client,
		/// object, subobject, card number, and from the source card's conditie_hoofd row the
		/// fields the caller's list tag is built from: datum (4), actief (6), omstandigheden
		/// (7, the name) and opmerkingen (8), as conditie.EditDeleteCard.cs stores them. Returns false when
		/// the source card has no rows.
		/// </summary>
		public bool _CopyKaart_CM(string sKlantVan, string sObjectVan, string sSubVan, string sMkVan, string sKlantNaar, string sObjectNaar, string sSubNaar, string sMkNaar, string sConnection)
		{
			sM700 = new string[] { sKlantNaar, sObjectNaar, sSubNaar, sMkNaar, "", "", "", "", "" };
			OdbcConnection conn = new OdbcConnection(sConnection);
			conn.Open();
			OdbcCommand cmd = new OdbcCommand("select * from tw1500 where IND_KLANT = ? and IND_OBJECT = ? and IND_SUBOBJ = ? and MK_NUM = ?", conn);
			cmd.Parameters.AddWithValue("IND_KLANT", sKlantVan);
			cmd.Parameters.AddWithValue("IND_OBJECT", sObjectVan);
			cmd.Parameters.AddWithValue("IND_SUBOBJ", sSubVan);
			cmd.Parameters.AddWithValue("MK_NUM", sMkVan);
			OdbcDataAdapter adapter = new OdbcDataAdapter(cmd);
			DataTable dt = new DataTable();
			adapter.Fill(dt);
			adapter.Dispose();
			cmd.Dispose();
			foreach (DataRow row in dt.Rows)
			{
				row["IND_KLANT"] = sKlantNaar;
				row["IND_OBJECT"] = sObjectNaar;
				row["IND_SUBOBJ"] = sSubNaar;
				row["MK_NUM"] = sMkNaar;
				InsertRow(conn, "tw1500", row);
			}
			cmd = new OdbcCommand("select datum, actief, omstandigheden, opmerkingen from conditie_hoofd where projectnr = ? and objectc = ? and sobjectc = ? and meting = ?", conn);
			cmd.Parameters.AddWithValue("projectnr", sKlantVan);
			cmd.Parameters.AddWithValue("objectc", sObjectVan);
			cmd.Parameters.AddWithValue("sobjectc", sSubVan);
			cmd.Parameters.AddWithValue("meting", sMkVan);
			OdbcDataReader kaart = cmd.ExecuteReader();
			if (kaart.Read())
			{
				sM700[4] = kaart["datum"].ToString().Trim();
				sM700[6] = kaart["actief"].ToString().Trim();
				sM700[7] = kaart["omstandigheden"].ToString().Trim();
				sM700[8] = kaart["opmerkingen"].ToString().Trim();
			}
			kaart.Close();
			cmd.Dispose();
			conn.Close();
			return dt.Rows.Count > 0;
		}

		/// <summary>
		/// Inserts the row into sTabel, one column for each of its columns except gid, which is
		/// left to the database.
		/// </summary>
		public static void InsertRow(OdbcConnection conn, string sTabel, DataRow row)
		{
			string sKolommen = "";
			string sWaarden = "";
			OdbcCommand insert = new OdbcCommand();
			insert.Connection = conn;
			foreach (DataColumn col in row.Table.Columns)
			{
				if (col.ColumnName.ToLower() == "gid")
				{
					continue;
				}
				sKolommen += (sKolommen == "" ? "" : ", ") + col.ColumnName;
				sWaarden += (sWaarden == "" ? "?" : ", ?");
				insert.Parameters.AddWithValue(col.ColumnName, row[col]);
			}
			insert.CommandText = "insert into " + sTabel + " (" + sKolommen + ") values (" + sWaarden + ")";
			insert.ExecuteNonQuery();
			insert.Dispose();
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
			lstMeetkaarten = new ListBox();
			lblMeetkaart = new Label();
			txtMeetkaart = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lstMeetkaarten.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstMeetkaarten.Location = new Point(8, 8);
			lstMeetkaarten.Name = "lstMeetkaarten";
			lstMeetkaarten.Size = new Size(268, 147);
			lstMeetkaarten.TabIndex = 0;
			lblMeetkaart.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			lblMeetkaart.AutoSize = true;
			lblMeetkaart.Location = new Point(8, 168);
			lblMeetkaart.Name = "lblMeetkaart";
			lblMeetkaart.TabIndex = 1;
			lblMeetkaart.Text = "Nieuw meetkaartnummer";
			txtMeetkaart.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			txtMeetkaart.Location = new Point(150, 165);
			txtMeetkaart.Name = "txtMeetkaart";
			txtMeetkaart.Size = new Size(126, 20);
			txtMeetkaart.TabIndex = 2;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.Location = new Point(120, 196);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 3;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(OkButton_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(201, 196);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 227);
			this.Controls.Add(lstMeetkaarten);
			this.Controls.Add(lblMeetkaart);
			this.Controls.Add(txtMeetkaart);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "meetkaart_paste";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Meetkaart plakken";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
