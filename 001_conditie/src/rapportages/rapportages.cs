using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace rapportages
{
	/// <summary>
	/// Reports module of the suite. The module itself is not part of this code: the dialog shows
	/// what it was opened with (the client, the number of objects and the filtered lines) and
	/// closes with OK.
	/// </summary>
	public class rapportages : Form
	{
		public string sKlant = "";
		public string sConnection = "";
		public bool bCMNen = false;
		public string[] sReeksCm;
		public bool bCmFilter = false;
		public bool bFromCm = false;
		public int iNrItems = 0;
		public ListView lvwObjecten;
		private IContainer components;
		private ListBox lstWaarden;
		private Button btnOk;

		public rapportages()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.Add("objecten: " + iNrItems);
			if (sReeksCm != null)
			{
				foreach (string sReeks in sReeksCm)
				{
					lstWaarden.Items.Add(sReeks);
				}
			}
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
			lstWaarden.HorizontalScrollbar = true;
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(468, 212);
			lstWaarden.TabIndex = 0;
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(401, 230);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 261);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(btnOk);
			this.Name = "rapportages";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Rapportages";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
