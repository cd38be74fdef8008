/*
 * Dialog that, on load, shows the sInfo parts joined with " - ", lists the Nummer column of
 * dtNummer in an editable combo box preset to sMkNummer, and shows the red label only when
 * bNewNummer is true. On OK the trimmed combo text goes back to sMkNummer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Shows the place of a backed-up measurement card and lets the user choose the card number
	/// it is imported under: the number from the backup or one of the numbers already there.
	/// bOk is set only by OK.
	/// </summary>
	public class backup_import : Form
	{
		public DataTable dtNummer;
		public string sMkNummer = "";
		public string[] sInfo;
		public bool bNewNummer;
		public bool bOk;
		private IContainer components;
		private Label lblInfo;
		private Label lblNummer;
		private ComboBox cboNummer;
		private Label lblBestaat;
		private Button okButton;
		private Button cancelButton;

		public backup_import()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// sInfo and dtNummer must be set before the dialog is shown; string.Join throws on a
			// null array.
			lblInfo.Text = string.Join(" - ", sInfo);
			foreach (DataRow row in dtNummer.Rows)
			{
				cboNummer.Items.Add(row["Nummer"].ToString());
			}
			// The combo box is a DropDown, so the user may type a number that is not in the list.
			cboNummer.Text = sMkNummer;
			lblBestaat.Visible = bNewNummer;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			sMkNummer = cboNummer.Text.Trim();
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
			this.lblInfo = new Label();
			this.lblNummer = new Label();
			this.cboNummer = new ComboBox();
			this.lblBestaat = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.lblInfo.Location = new Point(12, 12);
			this.lblInfo.Size = new Size(300, 13);
			this.lblNummer.Location = new Point(12, 41);
			this.lblNummer.Size = new Size(90, 13);
			this.lblNummer.Text = "Nummer";
			this.cboNummer.DropDownStyle = ComboBoxStyle.DropDown;
			this.cboNummer.Location = new Point(110, 38);
			this.cboNummer.Size = new Size(120, 21);
			this.cboNummer.TabIndex = 0;
			this.lblBestaat.ForeColor = Color.Red;
			this.lblBestaat.Location = new Point(236, 41);
			this.lblBestaat.Size = new Size(80, 13);
			this.lblBestaat.Text = "bestaat al";
			this.okButton.Location = new Point(156, 72);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.cancelButton.Location = new Point(237, 72);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(324, 107);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblNummer);
			this.Controls.Add(this.cboNummer);
			this.Controls.Add(this.lblBestaat);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Backup import";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
