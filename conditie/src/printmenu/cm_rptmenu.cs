using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace printmenu
{
	/// <summary>
	/// Lets the user choose which items of the menu ctmObject are shown. On OK it writes CM.xml,
	/// which the caller reads back right away (conditie.Charts.cs ApplyMenuVisibility): one row per
	/// item (position = item name, zichtbaar = "J" or "N"), items one level below the menu's own
	/// entries in cm_hoofdscherm, the level below that in cm_hoofdscherm_kolom1 and the next in
	/// cm_hoofdscherm_kolom1_item15. The menu's own entries are not read there, so they only
	/// group the others.
	/// </summary>
	public class cm_rptmenu : conditie.OkCancelForm
	{
		public ContextMenuStrip ctmObject;
		public int iFrom = 0;
		private TreeView tvwMenu;

		public cm_rptmenu()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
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

		private void InitializeComponent()
		{
			tvwMenu = new TreeView();
			this.SuspendLayout();
			tvwMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tvwMenu.CheckBoxes = true;
			tvwMenu.Location = new Point(8, 8);
			tvwMenu.Name = "tvwMenu";
			tvwMenu.Size = new Size(304, 320);
			tvwMenu.TabIndex = 0;
			tvwMenu.BeforeCheck += new TreeViewCancelEventHandler(tvwMenu_BeforeCheck);
			btnOk.Click += new EventHandler(btnOk_Click);
			this.ClientSize = new Size(320, 367);
			this.Controls.Add(tvwMenu);
			this.Name = "cm_rptmenu";
			this.Text = "Menu";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(true);
		}
	}
}
