/*
 * Dialog for two values: on load it copies sKLant and sKaartNr into the text boxes, and on OK it
 * writes the trimmed texts back and sets Confirmed before closing. Callers set the fields before
 * showing it and read them after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Asks the client code and the card number under which measurement-card XML files are
	/// imported. Confirmed is set only by OK.
	/// </summary>
	public class app_import : Form
	{
		public string sConnection = "";
		public string sKLant = "";
		public string sKaartNr = "";
		/// <summary>
		/// Stays false after Cancel, Escape or closing by the title bar, so check it before using
		/// sKLant and sKaartNr.
		/// </summary>
		public bool Confirmed;
		private IContainer components;
		private Label lblKlant;
		private Label lblKaartNr;
		private TextBox txtKlant;
		private TextBox txtKaartNr;
		private Button okButton;
		private Button cancelButton;

		public app_import()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			txtKlant.Text = sKLant;
			txtKaartNr.Text = sKaartNr;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			sKLant = txtKlant.Text.Trim();
			sKaartNr = txtKaartNr.Text.Trim();
			Confirmed = true;
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			Confirmed = false;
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
			this.lblKlant = new Label();
			this.lblKaartNr = new Label();
			this.txtKlant = new TextBox();
			this.txtKaartNr = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.lblKlant.Location = new Point(12, 15);
			this.lblKlant.Size = new Size(90, 13);
			this.lblKlant.Text = "Klant";
			this.txtKlant.Location = new Point(110, 12);
			this.txtKlant.Size = new Size(160, 20);
			this.txtKlant.TabIndex = 0;
			this.lblKaartNr.Location = new Point(12, 41);
			this.lblKaartNr.Size = new Size(90, 13);
			this.lblKaartNr.Text = "Kaartnummer";
			this.txtKaartNr.Location = new Point(110, 38);
			this.txtKaartNr.Size = new Size(160, 20);
			this.txtKaartNr.TabIndex = 1;
			this.okButton.Location = new Point(114, 72);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.cancelButton.Location = new Point(195, 72);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 107);
			this.Controls.Add(this.lblKlant);
			this.Controls.Add(this.txtKlant);
			this.Controls.Add(this.lblKaartNr);
			this.Controls.Add(this.txtKaartNr);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
