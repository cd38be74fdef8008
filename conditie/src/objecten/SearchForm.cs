/*
 * Single-field search dialog on top of OkCancelForm: it adds its own Click handler to the
 * inherited btnOk, and the caller reads bSave and sZoekstring after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace objecten
{
	/// <summary>
	/// Asks for a search text. bSave is true only when the dialog ends with OK; sZoekstring then
	/// holds the text entered.
	/// </summary>
	public class SearchForm : conditie.OkCancelForm
	{
		public bool bSave = false;
		public string sZoekstring = "";
		protected Label lblZoek;
		protected TextBox txtZoek;

		public SearchForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Virtual so a subclass can change what OK stores.
		/// </summary>
		protected virtual void btnOk_Click(object sender, EventArgs e)
		{
			sZoekstring = txtZoek.Text;
			bSave = true;
		}

		private void InitializeComponent()
		{
			lblZoek = new Label();
			txtZoek = new TextBox();
			this.SuspendLayout();
			lblZoek.AutoSize = true;
			lblZoek.Location = new Point(8, 11);
			lblZoek.Name = "lblZoek";
			lblZoek.Text = "Zoeken:";
			txtZoek.Location = new Point(72, 8);
			txtZoek.Name = "txtZoek";
			txtZoek.Size = new Size(224, 20);
			txtZoek.TabIndex = 0;
			btnOk.Click += new EventHandler(btnOk_Click);
			this.ClientSize = new Size(304, 69);
			this.Controls.Add(lblZoek);
			this.Controls.Add(txtZoek);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchForm";
			this.Text = "Zoeken";
			this.ResumeLayout(true);
		}
	}
}
