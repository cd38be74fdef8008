using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace objecten
{
	/// <summary>
	/// Asks for a search text. bSave is true only when the dialog ends with OK; sZoekstring then
	/// holds the text entered.
	/// </summary>
	public class SearchForm : Form
	{
		public bool bSave = false;
		public string sZoekstring = "";
		private IContainer components;
		private Label lblZoek;
		private TextBox txtZoek;
		private Button btnOk;
		private Button btnCancel;

		public SearchForm()
		{
			InitializeComponent();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			sZoekstring = txtZoek.Text;
			bSave = true;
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
			lblZoek = new Label();
			txtZoek = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lblZoek.Location = new Point(8, 11);
			lblZoek.Name = "lblZoek";
			lblZoek.Size = new Size(60, 13);
			lblZoek.Text = "Zoeken:";
			txtZoek.Location = new Point(72, 8);
			txtZoek.Name = "txtZoek";
			txtZoek.Size = new Size(224, 20);
			txtZoek.TabIndex = 0;
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(140, 38);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(221, 38);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(304, 69);
			this.Controls.Add(lblZoek);
			this.Controls.Add(txtZoek);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Zoeken";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
