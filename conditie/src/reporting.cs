using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Report window: shows the report name and each table of the data file sTempFileName (an
	/// XML DataSet written by the caller) on its own tab. The report layout itself (.rpt) is not
	/// rendered.
	/// </summary>
	public class reporting : Form
	{
		public string sReportName = "";
		public string sTempFileName = "";
		private IContainer components;
		private Label lblReport;
		private TabControl tabTables;

		public reporting()
		{
			InitializeComponent();
		}

		private void reporting_Load(object sender, EventArgs e)
		{
			lblReport.Text = sReportName;
			if (sTempFileName == null || !File.Exists(sTempFileName))
			{
				return;
			}
			DataSet ds = new DataSet();
			ds.ReadXml(sTempFileName);
			AddTables(tabTables, ds, true);
		}

		/// <summary>
		/// Puts each table of ds on its own tab of tabs, in a grid.
		/// </summary>
		public static void AddTables(TabControl tabs, DataSet ds, bool readOnly)
		{
			foreach (DataTable dt in ds.Tables)
			{
				TabPage page = new TabPage(dt.TableName);
				DataGridView grid = new DataGridView();
				grid.AllowUserToAddRows = false;
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = readOnly;
				page.Controls.Add(grid);
				tabs.TabPages.Add(page);
				grid.DataSource = dt;
			}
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
			lblReport = new Label();
			tabTables = new TabControl();
			SuspendLayout();
			lblReport.Dock = DockStyle.Top;
			lblReport.Size = new Size(700, 20);
			tabTables.Dock = DockStyle.Fill;
			ClientSize = new Size(700, 500);
			Controls.Add(tabTables);
			Controls.Add(lblReport);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "rapport";
			Load += new EventHandler(reporting_Load);
			ResumeLayout(false);
		}
	}
}
