using System;
using System.Drawing;
using System.Windows.Forms;

namespace validatie_cm
{
	/// <summary>
	/// Validation module of the suite. The module itself is not part of this code: the dialog
	/// shows the measurement card it was opened for and lets the user edit the validation code,
	/// which OK leaves in sValidatie; cancel keeps the code it was given.
	/// </summary>
	public class validatie : conditie.OkCancelForm
	{
		public string sValidatie = "";
		public string sKlant = "";
		public string sI600 = "";
		public string sI500 = "";
		public string sT700 = "";
		public string sPve = "";
		public string sConnection = "";
		private ListBox lstWaarden;
		private Label lblValidatie;
		private TextBox txtValidatie;

		public validatie()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lstWaarden.Items.Add("klant: " + sKlant);
			lstWaarden.Items.Add("object: " + sI600 + " " + sI500);
			lstWaarden.Items.Add("meetkaart: " + sT700);
			lstWaarden.Items.Add("pve: " + sPve);
			txtValidatie.Text = sValidatie;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			sValidatie = txtValidatie.Text;
		}

		private void InitializeComponent()
		{
			lstWaarden = new ListBox();
			lblValidatie = new Label();
			txtValidatie = new TextBox();
			this.SuspendLayout();
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 69);
			lstWaarden.TabIndex = 0;
			lblValidatie.AutoSize = true;
			lblValidatie.Location = new Point(8, 90);
			lblValidatie.Name = "lblValidatie";
			lblValidatie.Text = "Validatie:";
			txtValidatie.Location = new Point(72, 87);
			txtValidatie.Name = "txtValidatie";
			txtValidatie.Size = new Size(304, 20);
			txtValidatie.TabIndex = 0;
			btnOk.Click += new EventHandler(btnOk_Click);
			this.ClientSize = new Size(384, 148);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(lblValidatie);
			this.Controls.Add(txtValidatie);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "validatie";
			this.Text = "Validatie";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(true);
		}
	}
}
