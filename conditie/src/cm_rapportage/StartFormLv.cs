/*
 * Form_Load copies each lvwObjecten item into lstObjecten in the same order, so a checked index in
 * lstObjecten is also the item index in lvwObjecten that OkButton_Click reads back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace cm_rapportage
{
	/// <summary>
	/// Report manager start: lists the objects of lvwObjecten, the selected ones checked. On OK the
	/// checked objects are written, with schema, to a temp file whose path goes to sReturnStr;
	/// with Cancel or nothing checked sReturnStr stays empty.
	/// </summary>
	public class StartFormLv : conditie.OkCancelForm
	{
		public string sConnection = "";
		public string sKlant = "";
		public string sKlantNm = "";
		public bool bCMNen;
		public OAKControls.OAKListView lvwObjecten;
		public string sReturnStr = "";
		private Label lblKlant;
		private CheckedListBox lstObjecten;

		public StartFormLv()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblKlant.Text = sKlant + " " + sKlantNm;
			foreach (ListViewItem item in lvwObjecten.Items)
			{
				// Each item needs at least two texts; it starts checked when it was selected in
				// lvwObjecten.
				lstObjecten.Items.Add(item.Text + " " + item.SubItems[1].Text, item.Selected);
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (lstObjecten.CheckedIndices.Count > 0)
			{
				DataSet ds = new DataSet();
				// One column per lvwObjecten column header, named by its text, so the temp file
				// keeps the list's column names.
				DataTable dt = ds.Tables.Add();
				foreach (ColumnHeader col in lvwObjecten.Columns)
				{
					dt.Columns.Add(col.Text);
				}
				foreach (int i in lstObjecten.CheckedIndices)
				{
					DataRow row = dt.NewRow();
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						// Column j takes subitem j, so every checked item needs as many subitems
						// as there are columns.
						row[j] = lvwObjecten.Items[i].SubItems[j].Text;
					}
					dt.Rows.Add(row);
				}
				sReturnStr = Path.GetTempFileName();
				ds.WriteXml(sReturnStr, XmlWriteMode.WriteSchema);
				ds.Dispose();
			}
			Close();
		}

		private void InitializeComponent()
		{
			lblKlant = new Label();
			lstObjecten = new CheckedListBox();
			this.SuspendLayout();
			lblKlant.AutoSize = true;
			lblKlant.Location = new Point(8, 8);
			lblKlant.Name = "lblKlant";
			lblKlant.TabIndex = 0;
			lstObjecten.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstObjecten.CheckOnClick = true;
			lstObjecten.Location = new Point(8, 28);
			lstObjecten.Name = "lstObjecten";
			lstObjecten.Size = new Size(368, 199);
			lstObjecten.TabIndex = 0;
			btnOk.Click += new EventHandler(OkButton_Click);
			this.ClientSize = new Size(384, 264);
			this.Controls.Add(lblKlant);
			this.Controls.Add(lstObjecten);
			this.Name = "StartFormLv";
			this.Text = "Rapportage";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(true);
		}
	}
}
