/*
 * Self-closing notice: the constructor copies the title, the text, the label's font and the delay;
 * Shown starts the timer, and the first Tick stops it and closes the form. The delay is counted
 * from the moment the form appears, not from when it is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Message that closes itself after the given milliseconds; the text takes the font of the
	/// label handed in.
	/// </summary>
	public class to_messagebox : Form
	{
		private IContainer components;
		private Label lblText;
		private Timer timer;

		public to_messagebox(string sTitel, string sTekst, int iMilliseconden, Label lblFont)
		{
			InitializeComponent();
			Text = sTitel;
			lblText.Text = sTekst;
			// The font comes from the label handed in, so a null label makes this line throw.
			lblText.Font = lblFont.Font;
			// Windows Forms timers reject intervals below one, so zero or negative milliseconds
			// throw here.
			timer.Interval = iMilliseconden;
		}

		private void to_messagebox_Shown(object sender, EventArgs e)
		{
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Stopped before Close so no further Tick reaches a closing form.
			timer.Stop();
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
			components = new Container();
			lblText = new Label();
			timer = new Timer(components);
			SuspendLayout();
			lblText.Dock = DockStyle.Fill;
			lblText.TextAlign = ContentAlignment.MiddleCenter;
			timer.Tick += new EventHandler(timer_Tick);
			ClientSize = new Size(360, 80);
			Controls.Add(lblText);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Shown += new EventHandler(to_messagebox_Shown);
			ResumeLayout(false);
		}
	}
}
