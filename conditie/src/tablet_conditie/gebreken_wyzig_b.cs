using System;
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
	public class gebreken_wyzig_b : conditie.OkCancelForm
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
		private TabControl tabTabellen;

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
			conditie.reporting.AddTables(tabTabellen, dsBestand, false);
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
			if (disposing)
			{
				dsBestand.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tabTabellen = new TabControl();
			this.SuspendLayout();
			tabTabellen.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tabTabellen.Location = new Point(8, 8);
			tabTabellen.Name = "tabTabellen";
			tabTabellen.Size = new Size(768, 412);
			tabTabellen.TabIndex = 0;
			btnOk.Click += new EventHandler(btnOk_Click);
			this.ClientSize = new Size(784, 461);
			this.Controls.Add(tabTabellen);
			this.Name = "gebreken_wyzig_b";
			this.Text = "Gebreken";
			this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(true);
		}
	}
}
