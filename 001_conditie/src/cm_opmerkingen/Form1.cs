using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cm_opmerkingen
{
	/// <summary>
	/// Collects the selected objects of a list for the PVE report; the form is never shown.
	/// </summary>
	public class Form1 : Form
	{
		public string sConnection = "";
		public string sKlant = "";
		public string[] sKolomOrder;
		private IContainer components;

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns one table with a row per selected item. sKolomOrder gives, per column index of
		/// the list, the name of the column it fills; a null entry leaves that list column out.
		/// </summary>
		public DataSet _LoadItems(OAKControls.OAKListView lvwObjecten)
		{
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add();
			for (int i = 0; i < sKolomOrder.Length; i++)
			{
				if (sKolomOrder[i] != null)
				{
					dt.Columns.Add(sKolomOrder[i]);
				}
			}
			foreach (ListViewItem item in lvwObjecten.SelectedItems)
			{
				DataRow row = dt.NewRow();
				for (int i = 0; i < sKolomOrder.Length; i++)
				{
					if (sKolomOrder[i] != null)
					{
						row[sKolomOrder[i]] = item.SubItems[i].Text.Trim();
					}
				}
				dt.Rows.Add(row);
			}
			return ds;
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
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 261);
			this.Name = "Form1";
			this.Text = "Form1";
		}
	}
}
