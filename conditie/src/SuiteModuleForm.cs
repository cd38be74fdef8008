using System;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Dialog of a module of the suite that is not part of this code (see README): it lists the
	/// client and the other values the module was opened with (each module adds its own on Load)
	/// and closes with OK; with bCancel it has cancel too.
	/// </summary>
	public class SuiteModuleForm : OkCancelForm
	{
		public string sKlant = "";
		protected ListBox lstWaarden;

		public SuiteModuleForm(string sTitel, bool bCancel = false)
		{
			if (!bCancel)
			{
				// OK takes the place of cancel, before InitializeComponent resizes the dialog
				btnOk.Location = btnCancel.Location;
				this.Controls.Remove(btnCancel);
				this.CancelButton = null;
			}
			InitializeComponent();
			this.Text = sTitel;
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Insert(0, "klant: " + sKlant);
			base.OnLoad(e);
		}

		private void InitializeComponent()
		{
			lstWaarden = new ListBox();
			this.SuspendLayout();
			lstWaarden.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstWaarden.HorizontalScrollbar = true;
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 212);
			lstWaarden.TabIndex = 0;
			this.ClientSize = new Size(384, 261);
			this.Controls.Add(lstWaarden);
			this.Name = "SuiteModuleForm";
			this.ResumeLayout(true);
		}
	}
}
