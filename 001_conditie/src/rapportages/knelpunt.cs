using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace rapportages
{
	/// <summary>
	/// Collects the report data for the objects selected in lvwItems (subitem 0 = I600,
	/// subitem 1 = I500): their ConditieRegel and ConditieMeting rows of client sKlant, as tables
	/// "Regel" and "Meting". On OK they are written with schema to a temp file whose name is left
	/// in sTempFileName for the report sRapportnaam; on cancel sTempFileName stays "".
	/// </summary>
	public class knelpunt : Form
	{
		public string sKlant = "";
		public string sConnection = "";
		public string sLogo = "";
		public ListView lvwItems;
		public bool bNen = false;
		public string sRapportnaam = "";
		public DataSet dsBronCode;
		public string sFotoDir = "";
		public string sKlantNm = "";
		public string sTempFileName = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;
		private Button btnCancel;

		public knelpunt()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant + " " + sKlantNm);
			lstWaarden.Items.Add("rapport: " + sRapportnaam);
			lstWaarden.Items.Add("objecten: " + (lvwItems == null ? 0 : lvwItems.SelectedItems.Count));
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			DataSet ds = new DataSet();
			OdbcConnection oConn = new OdbcConnection(sConnection);
			oConn.Open();
			string ss = "Select * from ConditieRegel Where KLANT = ? And I600 = ? And I500 = ? Order By I050";
			if (lvwItems != null)
			{
				foreach (ListViewItem item in lvwItems.SelectedItems)
				{
					Fill(ds, "Regel", ss, oConn, item);
					Fill(ds, "Meting", ss.Replace("Regel", "Meting"), oConn, item);
				}
			}
			oConn.Close();
			sTempFileName = Path.GetTempFileName();
			ds.WriteXml(sTempFileName, XmlWriteMode.WriteSchema);
			ds.Dispose();
			Cursor.Current = Cursors.Default;
		}

		private void Fill(DataSet ds, string table, string sql, OdbcConnection oConn, ListViewItem item)
		{
			OdbcDataAdapter da = new OdbcDataAdapter(sql, oConn);
			da.SelectCommand.Parameters.AddWithValue("?", sKlant);
			da.SelectCommand.Parameters.AddWithValue("?", item.SubItems[0].Text);
			da.SelectCommand.Parameters.AddWithValue("?", item.SubItems[1].Text);
			da.Fill(ds, table);
			da.Dispose();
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
			lstWaarden = new ListBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lstWaarden.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstWaarden.HorizontalScrollbar = true;
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 108);
			lstWaarden.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(220, 126);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(301, 126);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 157);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "knelpunt";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Knelpunten";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
