using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Floating window with the texts of the focused object: _ChangeObject shows the first table
	/// of the DataSet, or nothing for null.
	/// </summary>
	public class teksten : Form
	{
		private IContainer components;
		private DataGridView dgvTeksten;

		public teksten()
		{
			InitializeComponent();
		}

		public void _ChangeObject(DataSet ds)
		{
			if (ds == null)
			{
				dgvTeksten.DataSource = null;
				return;
			}
			// a copy, because the callers dispose their DataSet afterwards
			dgvTeksten.DataSource = ds.Tables[0].Copy();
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
			dgvTeksten = new DataGridView();
			((ISupportInitialize)dgvTeksten).BeginInit();
			SuspendLayout();
			dgvTeksten.AllowUserToAddRows = false;
			dgvTeksten.AllowUserToDeleteRows = false;
			dgvTeksten.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dgvTeksten.Dock = DockStyle.Fill;
			dgvTeksten.ReadOnly = true;
			dgvTeksten.RowHeadersVisible = false;
			ClientSize = new Size(400, 200);
			Controls.Add(dgvTeksten);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			TopMost = true;
			Text = "teksten";
			((ISupportInitialize)dgvTeksten).EndInit();
			ResumeLayout(false);
		}
	}
}
