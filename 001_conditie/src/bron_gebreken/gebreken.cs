using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace bron_gebreken
{
	/// <summary>
	/// Default-defects editor of the suite. The editor itself is not part of this code: the dialog
	/// shows the client it was opened for and closes with OK.
	/// </summary>
	public class gebreken : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public gebreken()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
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
			lstWaarden.Size = new Size(368, 108);
			lstWaarden.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(301, 126);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 157);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(btnOk);
			this.Name = "gebreken";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Gebreken";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
