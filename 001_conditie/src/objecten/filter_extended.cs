using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace objecten
{
	/// <summary>
	/// Edits the extended filter. The caller adds sCommand to its query as the loc_code of
	/// cm_loc_m_foto (conditie.4.cs ApplySearch), so sCommand is the value entered. bSave is true
	/// only when the dialog ends with OK.
	/// </summary>
	public class filter_extended : Form
	{
		public DataSet dsBronbestand;
		public IbvUsr.cFilterNaam cFilters;
		public string sExtendedFilter = "";
		public string sCommand = "";
		public bool bSave = false;
		private IContainer components;
		private Label lblFilter;
		private TextBox txtFilter;
		private Button btnOk;
		private Button btnCancel;

		public filter_extended()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			txtFilter.Text = sExtendedFilter;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			sExtendedFilter = txtFilter.Text;
			sCommand = txtFilter.Text.Trim();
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
			lblFilter = new Label();
			txtFilter = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lblFilter.Location = new Point(8, 11);
			lblFilter.Name = "lblFilter";
			lblFilter.Size = new Size(60, 13);
			lblFilter.Text = "Filter:";
			txtFilter.Location = new Point(72, 8);
			txtFilter.Name = "txtFilter";
			txtFilter.Size = new Size(224, 20);
			txtFilter.TabIndex = 0;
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
			this.Controls.Add(lblFilter);
			this.Controls.Add(txtFilter);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "filter_extended";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Uitgebreid filter";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
