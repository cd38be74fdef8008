using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace validatie_cm
{
	/// <summary>
	/// Validation module of the suite. The module itself is not part of this code: the dialog
	/// shows the measurement card it was opened for and lets the user edit the validation code,
	/// which OK leaves in sValidatie; cancel keeps the code it was given.
	/// </summary>
	public class validatie : Form
	{
		public string sValidatie = "";
		public string sKlant = "";
		public string sI600 = "";
		public string sI500 = "";
		public string sT700 = "";
		public string sPve = "";
		public string sConnection = "";
		private IContainer components;
		private ListBox lstWaarden;
		private Label lblValidatie;
		private TextBox txtValidatie;
		private Button btnOk;
		private Button btnCancel;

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
			lblValidatie = new Label();
			txtValidatie = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lstWaarden.Location = new Point(8, 8);
			lstWaarden.Name = "lstWaarden";
			lstWaarden.Size = new Size(368, 69);
			lstWaarden.TabIndex = 0;
			lblValidatie.Location = new Point(8, 90);
			lblValidatie.Name = "lblValidatie";
			lblValidatie.Size = new Size(60, 13);
			lblValidatie.Text = "Validatie:";
			txtValidatie.Location = new Point(72, 87);
			txtValidatie.Name = "txtValidatie";
			txtValidatie.Size = new Size(304, 20);
			txtValidatie.TabIndex = 1;
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(220, 117);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(301, 117);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 148);
			this.Controls.Add(lstWaarden);
			this.Controls.Add(lblValidatie);
			this.Controls.Add(txtValidatie);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "validatie";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Validatie";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
