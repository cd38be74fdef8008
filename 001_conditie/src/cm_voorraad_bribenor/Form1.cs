using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cm_voorraad_bribenor
{
	/// <summary>
	/// Stock module of the suite for the selected objects. The module itself is not part of this
	/// code: the dialog shows the "code|name" entries it was handed and closes with OK.
	/// </summary>
	public class Form1 : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public string[] sReeks;
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public Form1()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.AddRange(sReeks);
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
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Voorraad";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
