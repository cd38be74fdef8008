/*
 * Dialog that lets the user edit a quality and a priority value: the caller fills the public
 * string fields, the Load handler copies them into the labels and text boxes, and OK writes the
 * trimmed box contents back into sKwalNu and sPrioNu before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Edits the current quality and priority of a PvE row. The defaults are shown beside them;
	/// bChanged is set when OK is pressed with a value other than the one handed in.
	/// </summary>
	public class PvEWijzig : Form
	{
		public bool bChanged;
		public DataSet PveData;
		public string sKwalDef = "";
		public string sKwalNu = "";
		public string sPrioDef = "";
		public string sPrioNu = "";
		public string sTitel1 = "";
		public string sTitel2 = "";
		public string sVanuit = "";
		private IContainer components;
		private Label lblTitel1;
		private Label lblTitel2;
		private Label lblKwal;
		private Label lblPrio;
		private Label lblKwalDef;
		private Label lblPrioDef;
		private TextBox txtKwal;
		private TextBox txtPrio;
		private Button btnOk;
		private Button btnCancel;

		public PvEWijzig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The controls are filled only here, so the caller must set the fields before the form is
		/// shown.
		/// </summary>
		private void PvEWijzig_Load(object sender, EventArgs e)
		{
			lblTitel1.Text = sTitel1;
			lblTitel2.Text = sTitel2;
			lblKwalDef.Text = "standaard " + sKwalDef;
			lblPrioDef.Text = "standaard " + sPrioDef;
			txtKwal.Text = sKwalNu;
			txtPrio.Text = sPrioNu;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The box text is trimmed before the exact, case-sensitive comparison, so a box
			// holding "3 " against an sKwalNu of "3" gives no change.
			bChanged = (txtKwal.Text.Trim() != sKwalNu || txtPrio.Text.Trim() != sPrioNu);
			sKwalNu = txtKwal.Text.Trim();
			sPrioNu = txtPrio.Text.Trim();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel leaves sKwalNu and sPrioNu as they were handed in.
			bChanged = false;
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

		/// <summary>
		/// AcceptButton and CancelButton make Enter and Esc run the OK and Cancel handlers.
		/// </summary>
		private void InitializeComponent()
		{
			lblTitel1 = new Label();
			lblTitel2 = new Label();
			lblKwal = new Label();
			lblPrio = new Label();
			lblKwalDef = new Label();
			lblPrioDef = new Label();
			txtKwal = new TextBox();
			txtPrio = new TextBox();
			btnOk = new Button();
			btnCancel = new Button();
			SuspendLayout();
			lblTitel1.Location = new Point(12, 12);
			lblTitel1.AutoSize = true;
			lblTitel2.Location = new Point(12, 32);
			lblTitel2.AutoSize = true;
			lblKwal.Location = new Point(12, 61);
			lblKwal.AutoSize = true;
			lblKwal.Text = "kwaliteit";
			txtKwal.Location = new Point(98, 58);
			txtKwal.Size = new Size(80, 20);
			lblKwalDef.Location = new Point(190, 61);
			lblKwalDef.AutoSize = true;
			lblPrio.Location = new Point(12, 87);
			lblPrio.AutoSize = true;
			lblPrio.Text = "prioriteit";
			txtPrio.Location = new Point(98, 84);
			txtPrio.Size = new Size(80, 20);
			lblPrioDef.Location = new Point(190, 87);
			lblPrioDef.AutoSize = true;
			btnOk.Location = new Point(156, 118);
			btnOk.Size = new Size(75, 23);
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Location = new Point(237, 118);
			btnCancel.Size = new Size(75, 23);
			btnCancel.Text = "Annuleren";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new Size(324, 153);
			Controls.Add(lblTitel1);
			Controls.Add(lblTitel2);
			Controls.Add(lblKwal);
			Controls.Add(txtKwal);
			Controls.Add(lblKwalDef);
			Controls.Add(lblPrio);
			Controls.Add(txtPrio);
			Controls.Add(lblPrioDef);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "PvE";
			Load += new EventHandler(PvEWijzig_Load);
			ResumeLayout(false);
		}
	}
}
