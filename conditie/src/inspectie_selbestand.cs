/*
 * Asks the user to choose between three buttons. Each button sets iKeuze and closes the window, so
 * the caller reads iKeuze after ShowDialog returns. Escape goes through Annuleren.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Asks where the survey file comes from: iKeuze 1 is a local file, 2 is FTP, -1 is
	/// cancelled (also when the window is closed otherwise).
	/// </summary>
	public class inspectie_selbestand : Form
	{
		/// <summary>
		/// Starts at -1, so a window closed without any button reads as cancelled.
		/// </summary>
		public int iKeuze = -1;
		private IContainer components;
		private Button localButton;
		private Button ftpButton;
		private Button cancelButton;

		public inspectie_selbestand()
		{
			InitializeComponent();
		}

		private void LocalButton_Click(object sender, EventArgs e)
		{
			iKeuze = 1;
			this.Close();
		}

		private void FtpButton_Click(object sender, EventArgs e)
		{
			iKeuze = 2;
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			iKeuze = -1;
			this.Close();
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
			this.localButton = new Button();
			this.ftpButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.localButton.Location = new Point(12, 12);
			this.localButton.Size = new Size(110, 23);
			this.localButton.TabIndex = 0;
			this.localButton.Text = "Lokaal bestand";
			this.localButton.Click += new EventHandler(LocalButton_Click);
			this.ftpButton.Location = new Point(128, 12);
			this.ftpButton.Size = new Size(110, 23);
			this.ftpButton.TabIndex = 1;
			this.ftpButton.Text = "FTP";
			this.ftpButton.Click += new EventHandler(FtpButton_Click);
			this.cancelButton.Location = new Point(244, 12);
			this.cancelButton.Size = new Size(110, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(366, 47);
			this.Controls.Add(this.localButton);
			this.Controls.Add(this.ftpButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Bestand";
			this.ResumeLayout(false);
		}
	}
}
