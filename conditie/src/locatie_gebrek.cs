/*
 * Keeps a top-most tool window with a read-only grid. The caller can leave it open and call
 * _ChangeObject each time to rebind the grid to another data set's first table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Floating window that lists the locations of the focused defect. _ChangeObject shows the
	/// first table of the data set handed in; null clears the list.
	/// </summary>
	public class locatie_gebrek : Form
	{
		private IContainer components;
		private DataGridView grid;

		public locatie_gebrek()
		{
			InitializeComponent();
		}

		public void _ChangeObject(DataSet dsLocaties)
		{
			// Null empties the grid. A data set without tables throws at Tables[0].
			if (dsLocaties == null)
			{
				grid.DataSource = null;
				return;
			}
			grid.DataSource = dsLocaties.Tables[0];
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
			this.grid = new DataGridView();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.Dock = DockStyle.Fill;
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(360, 160);
			this.Controls.Add(this.grid);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Locaties";
			this.TopMost = true;
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
