/*
 * Shows a modal dialog for three text lines. The caller sets lblFont and sArt1 to sArt3 before
 * showing it, and Form_Load copies them into the boxes. OK copies the boxes back and sets bOk.
 * Annuleren or Escape sets bOk false and leaves the strings untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Edits the three article lines of a remark, in the font of lblFont. bOk is set only by OK.
	/// </summary>
	public class inspectie_addartikel : Form
	{
		/// <summary>
		/// Only its Font is read, in Form_Load, so the caller must set it before the form loads.
		/// </summary>
		public Label lblFont = new Label();
		public string sArt1 = "";
		public string sArt2 = "";
		public string sArt3 = "";
		public bool bOk;
		private IContainer components;
		private TextBox txtArt1;
		private TextBox txtArt2;
		private TextBox txtArt3;
		private Button okButton;
		private Button cancelButton;

		public inspectie_addartikel()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			txtArt1.Font = lblFont.Font;
			txtArt2.Font = lblFont.Font;
			txtArt3.Font = lblFont.Font;
			txtArt1.Text = sArt1;
			txtArt2.Text = sArt2;
			txtArt3.Text = sArt3;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// The strings change only here, so after a cancel the caller still holds the values it
			// passed in.
			sArt1 = txtArt1.Text;
			sArt2 = txtArt2.Text;
			sArt3 = txtArt3.Text;
			bOk = true;
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			bOk = false;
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
			this.txtArt1 = new TextBox();
			this.txtArt2 = new TextBox();
			this.txtArt3 = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.txtArt1.Location = new Point(12, 12);
			this.txtArt1.Size = new Size(400, 20);
			this.txtArt1.TabIndex = 0;
			this.txtArt2.Location = new Point(12, 40);
			this.txtArt2.Size = new Size(400, 20);
			this.txtArt2.TabIndex = 1;
			this.txtArt3.Location = new Point(12, 68);
			this.txtArt3.Size = new Size(400, 20);
			this.txtArt3.TabIndex = 2;
			this.okButton.Location = new Point(256, 100);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.cancelButton.Location = new Point(337, 100);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(424, 135);
			this.Controls.Add(this.txtArt1);
			this.Controls.Add(this.txtArt2);
			this.Controls.Add(this.txtArt3);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Artikelen";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
