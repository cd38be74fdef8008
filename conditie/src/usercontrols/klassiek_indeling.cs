/*
 * Shows one check box per row of dtBlv, checked where the row's Zichtbaar is "1". Every later
 * check change is reported at once through _SendInfo, with the row's Tag and either "1" or
 * "Verborgen". _Load must run after dtBlv is set. It rebuilds the list, so it can be called again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace conditie.usercontrols
{
	/// <summary>
	/// Column layout: one check box per column of dtBlv (Kolomnaam, Tag, Zichtbaar "1" or
	/// blanks). Each change is sent at once through _SendInfo as the column's tag and "1" or
	/// "Verborgen".
	/// </summary>
	public class klassiek_indeling : Form
	{
		public delegate void SendInfo(string sTag, string sZichtbaar);

		public DataTable dtBlv;
		private IContainer components;
		private CheckedListBox clbKolommen;
		private Button btnClose;

		public event SendInfo _SendInfo;

		public klassiek_indeling()
		{
			InitializeComponent();
		}

		public void _Load()
		{
			// The handler is detached while the list is filled, so adding items with their initial
			// checks sends nothing. Detaching first also stops a second _Load from attaching it
			// twice.
			clbKolommen.ItemCheck -= new ItemCheckEventHandler(clbKolommen_ItemCheck);
			clbKolommen.Items.Clear();
			foreach (DataRow dr in dtBlv.Rows)
			{
				clbKolommen.Items.Add(dr["Kolomnaam"].ToString(), dr["Zichtbaar"].ToString() == "1");
			}
			clbKolommen.ItemCheck += new ItemCheckEventHandler(clbKolommen_ItemCheck);
		}

		private void clbKolommen_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			string sZichtbaar = "Verborgen";
			if (e.NewValue == CheckState.Checked)
			{
				sZichtbaar = "1";
			}
			if (_SendInfo != null)
			{
				// e.Index matches the dtBlv row only because _Load adds the rows in table order.
				// ItemCheck fires before the box changes, so e.NewValue gives the new state.
				_SendInfo(dtBlv.Rows[e.Index]["Tag"].ToString(), sZichtbaar);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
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
			clbKolommen = new CheckedListBox();
			btnClose = new Button();
			SuspendLayout();
			clbKolommen.CheckOnClick = true;
			clbKolommen.Location = new Point(12, 12);
			clbKolommen.Size = new Size(240, 274);
			btnClose.Location = new Point(177, 296);
			btnClose.Size = new Size(75, 23);
			btnClose.Text = "Sluiten";
			btnClose.Click += new EventHandler(btnClose_Click);
			CancelButton = btnClose;
			ClientSize = new Size(264, 331);
			Controls.Add(clbKolommen);
			Controls.Add(btnClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "kolommen";
			ResumeLayout(false);
		}
	}
}
