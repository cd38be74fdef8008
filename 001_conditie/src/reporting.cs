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
			try
			{
				ds.ReadXml(sTempFileName);
			}
			catch (Exception ex)
			{
				lblReport.Text = sReportName + "  " + ex.Message;
				return;
			}
			foreach (DataTable dt in ds.Tables)
			{
				TabPage page = new TabPage(dt.TableName);
				DataGridView grid = new DataGridView();
				grid.AllowUserToAddRows = false;
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.DataSource = dt;
				page.Controls.Add(grid);
				tabTables.TabPages.Add(page);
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
