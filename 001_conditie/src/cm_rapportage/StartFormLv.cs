using System;
using System.ComponentModel;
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
	public class StartFormLv : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public string sKlantNm = "";
		public bool bCMNen;
		public OAKControls.OAKListView lvwObjecten;
		public string sReturnStr = "";
		private IContainer components;
		private Label lblKlant;
		private CheckedListBox lstObjecten;
		private Button btnOk;
		private Button btnCancel;

		public StartFormLv()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblKlant.Text = sKlant + " " + sKlantNm;
			foreach (ListViewItem item in lvwObjecten.Items)
			{
				lstObjecten.Items.Add(item.Text + " " + item.SubItems[1].Text, item.Selected);
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (lstObjecten.CheckedIndices.Count > 0)
			{
				DataSet ds = new DataSet();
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
			lblKlant = new Label();
			lstObjecten = new CheckedListBox();
			btnOk = new Button();
			btnCancel = new Button();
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
			lstObjecten.TabIndex = 1;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.Location = new Point(220, 233);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(OkButton_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(301, 233);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 264);
			this.Controls.Add(lblKlant);
			this.Controls.Add(lstObjecten);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "StartFormLv";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rapportage";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
