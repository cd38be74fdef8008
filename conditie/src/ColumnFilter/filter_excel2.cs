using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ColumnFilter
{
	/// <summary>
	/// Column filter shown at the mouse: it lists the distinct values of one column of a list,
	/// each with a check box. On OK, dt holds one row per value; the values the user unchecked are
	/// marked with text 14403 in the second column.
	/// </summary>
	public class filter_excel2 : conditie.OkCancelForm
	{
		public bool bOk;
		public DataTable dt;
		public OAKControls.OAKListView lvwOrgineel;
		public int iColumn;
		public int iX;
		public int iY;
		private CheckedListBox lstWaarden;

		public filter_excel2()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			this.Location = new Point(iX, iY);
			foreach (ListViewItem item in lvwOrgineel.Items)
			{
				string sWaarde = item.SubItems[iColumn].Text;
				if (!lstWaarden.Items.Contains(sWaarde))
				{
					lstWaarden.Items.Add(sWaarde, true);
				}
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			dt = new DataTable();
			dt.Columns.Add(StringTable.cau(5141));
			dt.Columns.Add(StringTable.cau(20841));
			for (int i = 0; i < lstWaarden.Items.Count; i++)
			{
				DataRow row = dt.Rows.Add(new object[0]);
				row[0] = lstWaarden.Items[i].ToString();
				row[1] = lstWaarden.GetItemChecked(i) ? "" : StringTable.cau(14403);
			}
			bOk = true;
			Close();
		}

		private void InitializeComponent()
		{
			lstWaarden = new CheckedListBox();
			this.SuspendLayout();
			lstWaarden.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstWaarden.CheckOnClick = true;
			lstWaarden.Location = new Point(4, 4);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(238, 244);
			lstWaarden.Sorted = true;
			lstWaarden.TabIndex = 0;
			btnOk.Click += new EventHandler(OkButton_Click);
			this.ClientSize = new Size(246, 284);
			this.Controls.Add(lstWaarden);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "filter_excel2";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Filter";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(true);
		}
	}
}
