/*
 * Shows a client's settings. Form_Load shows sKlant, binds dvT200 to a read-only grid, fills the
 * combo with each row's standaard_veld_nr and shows sReturnDefault. FormClosing copies the trimmed
 * combo text and the three check boxes into the public fields, so the caller gets them however the
 * window closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Shows the client's standard fields and lets the user choose the default defect (one of
	/// their standaard_veld_nr values) and the three switches. The choices are handed back
	/// however the window is closed.
	/// </summary>
	public class instellingen : Form
	{
		public DataView dvT200;
		public string sKlant = "";
		public string sReturnDefault = "";
		public bool bNormatiefEnabled = true;
		public bool bNormatief;
		public bool bQuest;
		public bool bStdRegels;
		private IContainer components;
		private Label lblKlant;
		private DataGridView grid;
		private Label lblDefault;
		private ComboBox cboDefault;
		private CheckBox chkNormatief;
		private CheckBox chkQuest;
		private CheckBox chkStdRegels;
		private Button okButton;

		public instellingen()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblKlant.Text = sKlant;
			grid.DataSource = dvT200;
			// dvT200 must be set before Load. Repeated values are added as often as they occur.
			foreach (DataRowView row in dvT200)
			{
				cboDefault.Items.Add(row["standaard_veld_nr"].ToString());
			}
			// The combo is an editable drop-down, so this shows sReturnDefault even when it is not
			// in the list, and typed values are kept.
			cboDefault.Text = sReturnDefault;
			// Only the Normatief switch can be disabled; its checked state is still read on close.
			chkNormatief.Enabled = bNormatiefEnabled;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Trimmed, so " 12 " comes back as "12".
			sReturnDefault = cboDefault.Text.Trim();
			bNormatief = chkNormatief.Checked;
			bQuest = chkQuest.Checked;
			bStdRegels = chkStdRegels.Checked;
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
			this.lblKlant = new Label();
			this.grid = new DataGridView();
			this.lblDefault = new Label();
			this.cboDefault = new ComboBox();
			this.chkNormatief = new CheckBox();
			this.chkQuest = new CheckBox();
			this.chkStdRegels = new CheckBox();
			this.okButton = new Button();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.lblKlant.Location = new Point(12, 9);
			this.lblKlant.Size = new Size(460, 13);
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.grid.Location = new Point(12, 28);
			this.grid.ReadOnly = true;
			this.grid.Size = new Size(460, 200);
			this.grid.TabStop = false;
			this.lblDefault.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblDefault.Location = new Point(12, 241);
			this.lblDefault.Size = new Size(110, 13);
			this.lblDefault.Text = "Standaard gebrek";
			this.cboDefault.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.cboDefault.DropDownStyle = ComboBoxStyle.DropDown;
			this.cboDefault.Location = new Point(128, 238);
			this.cboDefault.Size = new Size(100, 21);
			this.cboDefault.TabIndex = 0;
			this.chkNormatief.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.chkNormatief.Location = new Point(12, 266);
			this.chkNormatief.Size = new Size(200, 17);
			this.chkNormatief.TabIndex = 1;
			this.chkNormatief.Text = "Normatief";
			this.chkQuest.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.chkQuest.Location = new Point(12, 289);
			this.chkQuest.Size = new Size(200, 17);
			this.chkQuest.TabIndex = 2;
			this.chkQuest.Text = "Vragen";
			this.chkStdRegels.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.chkStdRegels.Location = new Point(12, 312);
			this.chkStdRegels.Size = new Size(200, 17);
			this.chkStdRegels.TabIndex = 3;
			this.chkStdRegels.Text = "Standaard regels";
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.Location = new Point(397, 308);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 343);
			this.Controls.Add(this.lblKlant);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.cboDefault);
			this.Controls.Add(this.chkNormatief);
			this.Controls.Add(this.chkQuest);
			this.Controls.Add(this.chkStdRegels);
			this.Controls.Add(this.okButton);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Instellingen";
			this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
