using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace tablet_conditie
{
	/// <summary>
	/// Edits the defect lines in the file sFileName: one tab per table of the file. OK writes the
	/// edited data back to the same file and sets bOk; cancel leaves the file as it was.
	/// iPos is the window position (x, y) and iKol the column widths of the first table; both are
	/// used when given and hold the last ones when the dialog closes.
	/// </summary>
	public class gebreken_wyzig_b : Form
	{
		public string sFileName = "";
		public string sBouwdelenBestand = "";
		public string sKlant = "";
		public bool bNen = false;
		public string sFotoDir = "";
		public string sDefGebrek = "";
		public bool bDirectIBV = false;
		public string sConnection = "";
		public int[] iPos;
		public int[] iKol;
		public string[] sFilters = new string[3];
		public bool bOk = false;
		private DataSet dsBestand = new DataSet();
		private IContainer components;
		private TabControl tabTabellen;
		private Button btnOk;
		private Button btnCancel;

		public gebreken_wyzig_b()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			if (iPos != null && iPos.Length >= 2)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(iPos[0], iPos[1]);
			}
			dsBestand.ReadXml(sFileName);
			foreach (DataTable table in dsBestand.Tables)
			{
				TabPage page = new TabPage(table.TableName);
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.AllowUserToAddRows = false;
				page.Controls.Add(grid);
				tabTabellen.TabPages.Add(page);
				grid.DataSource = table;
			}
			DataGridView first = FirstGrid();
			if (first != null && iKol != null)
			{
				for (int i = 0; i < iKol.Length && i < first.Columns.Count; i++)
				{
					first.Columns[i].Width = iKol[i];
				}
			}
		}

		private DataGridView FirstGrid()
		{
			if (tabTabellen.TabPages.Count == 0)
			{
				return null;
			}
			return (DataGridView)tabTabellen.TabPages[0].Controls[0];
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Ends the edit of the current row, so it is written too.
			foreach (DataTable table in dsBestand.Tables)
			{
				this.BindingContext[table].EndCurrentEdit();
			}
			dsBestand.WriteXml(sFileName);
			bOk = true;
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			iPos = new int[] { this.Location.X, this.Location.Y };
			DataGridView first = FirstGrid();
			if (first != null)
			{
				iKol = new int[first.Columns.Count];
				for (int i = 0; i < first.Columns.Count; i++)
				{
					iKol[i] = first.Columns[i].Width;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				dsBestand.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tabTabellen = new TabControl();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			tabTabellen.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tabTabellen.Location = new Point(8, 8);
			tabTabellen.Name = "tabTabellen";
			tabTabellen.Size = new Size(768, 412);
			tabTabellen.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(620, 430);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(701, 430);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(784, 461);
			this.Controls.Add(tabTabellen);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "gebreken_wyzig_b";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Gebreken";
			this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
