using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelectReport
{
	/// <summary>
	/// Lets the user pick a report file (*.rpt). sReport is the default report or the folder to
	/// look in; the files of that folder and of the report folder sMapRep are listed, and the
	/// default report is chosen when it is there. sTitel is the caption. OK leaves the chosen path
	/// in sParam (the default report when nothing is chosen); cancel leaves conditie.Constants.cCancel.
	/// </summary>
	public class ShowReports : Form
	{
		public string sParam = conditie.Constants.cCancel;
		private string sReport;
		private string sMapRep;
		private IContainer components;
		private ListBox lstReports;
		private Button btnOk;
		private Button btnCancel;

		public ShowReports(string sReport, string sTitel, string sMapRep)
		{
			InitializeComponent();
			this.sReport = sReport;
			this.sMapRep = sMapRep;
			this.Text = sTitel;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			string sMap = Directory.Exists(sReport) ? sReport : Path.GetDirectoryName(sReport);
			AddReports(sMap);
			if (sMapRep != null && sMapRep != "")
			{
				AddReports(sMapRep);
			}
			lstReports.SelectedItem = sReport;
		}

		private void AddReports(string sMap)
		{
			if (!Directory.Exists(sMap))
			{
				return;
			}
			foreach (string sFile in Directory.GetFiles(sMap, "*.rpt"))
			{
				if (!lstReports.Items.Contains(sFile))
				{
					lstReports.Items.Add(sFile);
				}
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			sParam = lstReports.SelectedItem != null ? lstReports.SelectedItem.ToString() : sReport;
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
			lstReports = new ListBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lstReports.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstReports.HorizontalScrollbar = true;
			lstReports.Location = new Point(8, 8);
			lstReports.Name = "lstReports";
			lstReports.Sorted = true;
			lstReports.Size = new Size(468, 212);
			lstReports.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(320, 230);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(401, 230);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 261);
			this.Controls.Add(lstReports);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "ShowReports";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
