using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace matrices
{
	/// <summary>
	/// Risk-matrix module of the suite. The module itself is not part of this code: the dialog shows
	/// the client, user and NEN setting it was opened with and closes with OK.
	/// </summary>
	public class matrix : Form
	{
		public IbvUsr.cParameters cParms;
		public IbvUsr.cProject cPrj;
		public string CurUser = "";
		public string sKlant = "";
		public bool bNen;
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public matrix()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.Add("gebruiker: " + CurUser);
			lstWaarden.Items.Add("NEN: " + bNen.ToString());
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
			this.Name = "matrix";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Risicomatrix";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
