using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace printmenu
{
	/// <summary>
	/// Lets the user choose which items of the menu ctmObject are shown. On OK it writes CM.xml,
	/// which the caller reads back right away (conditie.31.cs ApplyMenuVisibility): one row per
	/// item (position = item name, zichtbaar = "J" or "N"), items one level below the menu's own
	/// entries in cm_hoofdscherm, the level below that in cm_hoofdscherm_kolom1 and the next in
	/// cm_hoofdscherm_kolom1_item15. The menu's own entries are not read there, so they only
	/// group the others.
	/// </summary>
	public class cm_rptmenu : Form
	{
		public ContextMenuStrip ctmObject;
		public int iFrom = 0;
		private IContainer components;
		private TreeView tvwMenu;
		private Button btnOk;
		private Button btnCancel;

		public cm_rptmenu()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			if (ctmObject == null)
			{
				return;
			}
			foreach (ToolStripItem item in ctmObject.Items)
			{
				tvwMenu.Nodes.Add(NewNode(item));
			}
			tvwMenu.ExpandAll();
		}

		private TreeNode NewNode(ToolStripItem item)
		{
			TreeNode node = new TreeNode(item.Text != "" ? item.Text : item.Name);
			node.Tag = item;
			node.Checked = item.Available;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null)
			{
				foreach (ToolStripItem subItem in menuItem.DropDownItems)
				{
					node.Nodes.Add(NewNode(subItem));
				}
			}
			return node;
		}

		private void tvwMenu_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node.Level == 0)
			{
				e.Cancel = true;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			DataSet dataSet = new DataSet("cm");
			string[] tables = new string[] { "cm_hoofdscherm", "cm_hoofdscherm_kolom1", "cm_hoofdscherm_kolom1_item15" };
			foreach (string table in tables)
			{
				dataSet.Tables.Add(table);
				dataSet.Tables[table].Columns.Add("position");
				dataSet.Tables[table].Columns.Add("zichtbaar");
			}
			foreach (TreeNode node in tvwMenu.Nodes)
			{
				AddRows(dataSet, tables, node.Nodes);
			}
			// The same path as the caller reads; the schema keeps a table that has no rows.
			dataSet.WriteXml(Path.GetDirectoryName(Application.ExecutablePath) + "CM.xml", XmlWriteMode.WriteSchema);
			dataSet.Dispose();
		}

		private void AddRows(DataSet dataSet, string[] tables, TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				string name = ((ToolStripItem)node.Tag).Name;
				if (name != "" && node.Level <= tables.Length)
				{
					dataSet.Tables[tables[node.Level - 1]].Rows.Add(new object[] { name, node.Checked ? "J" : "N" });
				}
				AddRows(dataSet, tables, node.Nodes);
			}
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
			tvwMenu = new TreeView();
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			tvwMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tvwMenu.CheckBoxes = true;
			tvwMenu.Location = new Point(8, 8);
			tvwMenu.Name = "tvwMenu";
			tvwMenu.Size = new Size(304, 320);
			tvwMenu.TabIndex = 0;
			tvwMenu.BeforeCheck += new TreeViewCancelEventHandler(tvwMenu_BeforeCheck);
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(156, 336);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(237, 336);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(320, 367);
			this.Controls.Add(tvwMenu);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "cm_rptmenu";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Menu";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
		}
	}
}
