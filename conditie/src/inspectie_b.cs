/*
 * Shows measurement rows in an editable grid. The grid is bound either to a copy of dtMeetkaart
 * or, when that is null, directly to the MjpMeetkaart table of dsMeetkaart. OK commits any cell
 * still being edited, hands the copy back through dtMeetkaart and sets DialogAccepted. Every
 * close, whichever way it happens, writes the window position and size into iPos.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Edits the measurement rows in a grid: dtMeetkaart when it is handed in (on a copy, handed
	/// back by OK), otherwise the MjpMeetkaart table of dsMeetkaart in place. OK sets
	/// DialogAccepted. iPos keeps x, y, width and height; a non-zero width restores them.
	/// </summary>
	public class inspectie_b : Form
	{
		public DataTable dtMeetkaart;
		public DataSet dsMeetkaart;
		public string sFromChange = "";
		public bool bFromChange;
		public string sKlant = "";
		public string sConnection = "";
		public string sObject = "";
		public string sSubObject = "";
		public string sMeeting = "";
		public string sVrijObject = "";
		public string sRuimte = "";
		public string sSendCode = "";
		/// <summary>
		/// Holds x, y, width and height, read in Form_Load and written in Form_FormClosing; a
		/// caller that passes the same array to the next instance gets the window back where it
		/// was.
		/// </summary>
		public int[] iPos = new int[4];
		private bool bAccepted;
		private DataTable meetkaartTable;
		private IContainer components;
		private Label lblInfo;
		private DataGridView grid;
		private Button okButton;
		private Button cancelButton;

		public bool DialogAccepted
		{
			get
			{
				return bAccepted;
			}
		}

		public inspectie_b()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// A width of 0 keeps the centred start, e.g. {100, 50, 700, 500} opens at (100, 50)
			// sized 700 by 500.
			if (iPos[2] != 0)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(iPos[0], iPos[1]);
				this.Width = iPos[2];
				this.Height = iPos[3];
			}
			lblInfo.Text = sKlant + "  " + sObject + "  " + sSubObject + "  " + sRuimte + "  " + sMeeting + "  " + sVrijObject;
			if (dtMeetkaart != null)
			{
				// Working on a copy keeps dtMeetkaart unchanged until OK, so Annuleren drops the
				// edits.
				meetkaartTable = dtMeetkaart.Copy();
			}
			else
			{
				// There is no copy here, so grid edits land in the data set's table at once and
				// remain after Annuleren. A null dsMeetkaart throws here.
				meetkaartTable = dsMeetkaart.Tables["MjpMeetkaart"];
			}
			grid.DataSource = meetkaartTable;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Both calls push a value still being typed into the DataTable before it is handed
			// back.
			grid.EndEdit();
			this.BindingContext[meetkaartTable].EndCurrentEdit();
			if (dtMeetkaart != null)
			{
				// This swaps the reference to the edited copy, so the caller must read dtMeetkaart
				// back from the form.
				dtMeetkaart = meetkaartTable;
			}
			bAccepted = true;
			this.Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			bAccepted = false;
			this.Close();
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			iPos[0] = this.Location.X;
			iPos[1] = this.Location.Y;
			iPos[2] = this.Width;
			iPos[3] = this.Height;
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
			this.lblInfo = new Label();
			this.grid = new DataGridView();
			this.okButton = new Button();
			this.cancelButton = new Button();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.lblInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblInfo.Location = new Point(12, 9);
			this.lblInfo.Size = new Size(660, 13);
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.grid.Location = new Point(12, 28);
			this.grid.Size = new Size(660, 390);
			this.grid.TabIndex = 0;
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.Location = new Point(516, 426);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.Location = new Point(597, 426);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Annuleren";
			this.cancelButton.Click += new EventHandler(CancelButton_Click);
			this.CancelButton = this.cancelButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(684, 461);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Meetkaart";
			this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
			this.Load += new EventHandler(Form_Load);
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
