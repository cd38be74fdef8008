/*
 * Small wait window whose _ImportMeetkaart shows the card's place on its label and copies every
 * Meetkaartjes row of the backup data set into the database under the chosen number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Wait window shown while a measurement card from a backup file is imported.
	/// </summary>
	public class backup_import_mk : Form
	{
		private IContainer components;
		private Label lblInfo;

		public backup_import_mk()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Inserts the backup's Meetkaartjes rows under card number sNummer. Returns false when an
		/// insert fails.
		/// </summary>
		public bool _ImportMeetkaart(OdbcConnection conn, string sKlant, string sNummer, bool bNewMeetkaart, DataSet dsBackup, string sProvincie, string sPlaats, string sDateFor)
		{
			lblInfo.Text = sProvincie + " - " + sPlaats + " - " + sNummer;
			// Refresh repaints the label at once, since the import runs on the UI thread before
			// the window could paint itself.
			this.Refresh();
			try
			{
				foreach (DataRow row in dsBackup.Tables["Meetkaartjes"].Rows)
				{
					// Nummer is overwritten in dsBackup itself; rows inserted before a failing
					// insert are not removed by this method.
					row["Nummer"] = sNummer;
					clipboard.meetkaart_paste.InsertRow(conn, "Meetkaartjes", row);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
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
			this.lblInfo = new Label();
			this.SuspendLayout();
			this.lblInfo.Dock = DockStyle.Fill;
			this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(300, 60);
			this.Controls.Add(this.lblInfo);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Meetkaart importeren";
			this.ResumeLayout(false);
		}
	}
}
