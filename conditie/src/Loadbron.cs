/*
 * Shows a topmost, centred "Laden..." box with no control box and no taskbar button, so the code
 * that shows it must also close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Wait window shown while the program loads its data at start-up.
	/// </summary>
	public class Loadbron : Form
	{
		private IContainer components;
		private Label lblLaden;

		public Loadbron()
		{
			InitializeComponent();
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
			this.lblLaden = new Label();
			this.SuspendLayout();
			this.lblLaden.Dock = DockStyle.Fill;
			this.lblLaden.Text = "Laden...";
			this.lblLaden.TextAlign = ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(240, 60);
			this.Controls.Add(this.lblLaden);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
