/*
 * Lets the user edit the first table of dsReeks in a grid, with no rows added or removed. The
 * caller sets dsReeks before showing the form and reads bSave after it closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Edits the rows of the first table of dsReeks (the sequence numbers) in a grid. bSave is
	/// set when OK is pressed; the edits stay in dsReeks.
	/// </summary>
	public class volgnummers : Form
	{
		public bool bSave;
		public DataSet dsReeks;
		private IContainer components;
		private DataGridView dgvReeks;
		private Button btnOk;
		private Button btnCancel;

		public volgnummers()
		{
			InitializeComponent();
		}

		private void volgnummers_Load(object sender, EventArgs e)
		{
			dgvReeks.DataSource = dsReeks.Tables[0];
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Both calls push a cell still being edited into the table, so OK keeps the last value
			// typed.
			dgvReeks.EndEdit();
			BindingContext[dsReeks.Tables[0]].EndCurrentEdit();
			bSave = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Edits already committed to the table stay in place; only bSave tells the caller not
			// to keep them.
			bSave = false;
			Close();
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
			dgvReeks = new DataGridView();
			btnOk = new Button();
			btnCancel = new Button();
			((ISupportInitialize)dgvReeks).BeginInit();
			SuspendLayout();
			dgvReeks.AllowUserToAddRows = false;
			dgvReeks.AllowUserToDeleteRows = false;
			dgvReeks.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			dgvReeks.Location = new Point(12, 12);
			dgvReeks.Size = new Size(560, 300);
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.Location = new Point(416, 322);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.Location = new Point(497, 322);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			CancelButton = btnCancel;
			ClientSize = new Size(584, 357);
			Controls.Add(dgvReeks);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			StartPosition = FormStartPosition.CenterParent;
			Text = "volgnummers";
			Load += new EventHandler(volgnummers_Load);
			((ISupportInitialize)dgvReeks).EndInit();
			ResumeLayout(false);
		}
	}
}
