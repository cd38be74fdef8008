/*
 * Lets the user edit the layout table of dsOpmaak in a grid without touching the caller's data
 * until OK. Form_Load binds the grid to a copy, so dsOpmaak must be set before the form loads. OK
 * finishes pending edits, puts the copy into dsOpmaak and sets bSave. Cancel, and Escape through
 * CancelButton, only clear bSave and leave dsOpmaak as it was.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Edits the column layout table of the layout data set in a grid. The edits are made on a
	/// copy; OK hands the copy back in dsOpmaak and sets bSave.
	/// </summary>
	public class FormattingForm : Form
	{
		public DataSet dsOpmaak;
		public string sVrij = "";
		public bool bSave;
		private DataSet layoutCopy;
		private DataTable layoutTable;
		private IContainer components;
		private Label lblVrij;
		private DataGridView grid;
		private Button okButton;
		private Button cancelButton;

		public FormattingForm()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblVrij.Text = sVrij;
			layoutCopy = dsOpmaak.Copy();
			// The table is looked up by a string-table name, and Tables returns null when no table
			// has that name.
			layoutTable = layoutCopy.Tables[StringTable.cau(16313)];
			grid.DataSource = layoutTable;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			grid.EndEdit();
			// The row being edited is committed too; a layout without the table shows no grid.
			if (layoutTable != null)
			{
				this.BindingContext[layoutTable].EndCurrentEdit();
			}
			dsOpmaak = layoutCopy;
			bSave = true;
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			bSave = false;
			this.Close();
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
			this.lblVrij = new Label();
			this.grid = new DataGridView();
			this.okButton = new Button();
			this.cancelButton = new Button();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.lblVrij.Location = new Point(12, 9);
			this.lblVrij.Size = new Size(460, 13);
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.grid.Location = new Point(12, 28);
			this.grid.Size = new Size(460, 290);
			this.grid.TabIndex = 0;
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.Location = new Point(316, 326);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.Location = new Point(397, 326);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 361);
			this.Controls.Add(this.lblVrij);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Opmaak";
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
