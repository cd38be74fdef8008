using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cm_change_old
{
	/// <summary>
	/// Measurement-change module of the suite. The module itself is not part of this code: the
	/// dialog shows the measurement it was opened for and closes with OK.
	/// </summary>
	public class MainForm : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public string sUser = "";
		public string sVersion = "";
		public string sVrijveld = "";
		public string sObj = "";
		public string sSub = "";
		public string sMk = "";
		public string sSendCode = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public MainForm()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.Add("gebruiker: " + sUser);
			lstWaarden.Items.Add("versie: " + sVersion);
			lstWaarden.Items.Add("vrij veld: " + sVrijveld);
			lstWaarden.Items.Add("object: " + sObj);
			lstWaarden.Items.Add("subobject: " + sSub);
			lstWaarden.Items.Add("meetkaart: " + sMk);
			lstWaarden.Items.Add("code: " + sSendCode);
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
			lstWaarden = new ListBox();
			btnOk = new Button();
			this.SuspendLayout();
			lstWaarden.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 212);
			lstWaarden.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(301, 230);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 261);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(btnOk);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Meting wijzigen";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
