/*
 * Defines a window containing a PropertyGridEx and a Syncfusion SplitContainerAdv, each added
 * straight to the form. InitializeComponent sets their sizes and positions, with their text taken
 * from StringTable.cau.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace conditie
{
	public class te_wiisen : Form
	{
		private IContainer components;

		private PropertyGridEx.PropertyGridEx propertyGrid;

		private SplitContainerAdv splitContainer;

		public te_wiisen()
		{
			InitializeComponent();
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
			propertyGrid = new PropertyGridEx.PropertyGridEx();
			splitContainer = new SplitContainerAdv();
			((ISupportInitialize)this.splitContainer).BeginInit();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			this.propertyGrid.DocCommentDescription.AutoEllipsis = true;
			this.propertyGrid.DocCommentDescription.Cursor = Cursors.Default;
			propertyGrid.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
			propertyGrid.DocCommentDescription.Name = "";
			this.propertyGrid.DocCommentDescription.Size = new System.Drawing.Size(124, 37);
			this.propertyGrid.DocCommentDescription.TabIndex = 1;
			this.propertyGrid.DocCommentImage = null;
			this.propertyGrid.DocCommentTitle.Cursor = Cursors.Default;
			this.propertyGrid.DocCommentTitle.Font = new System.Drawing.Font(StringTable.cau(8106), 8.25f, FontStyle.Bold);
			this.propertyGrid.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
			this.propertyGrid.DocCommentTitle.Name = "";
			this.propertyGrid.DocCommentTitle.Size = new System.Drawing.Size(124, 15);
			this.propertyGrid.DocCommentTitle.TabIndex = 0;
			this.propertyGrid.DocCommentTitle.UseMnemonic = false;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = StringTable.cau(50639);
			this.propertyGrid.Size = new System.Drawing.Size(130, 130);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.ToolStrip.AccessibleName = StringTable.cau(50687);
			this.propertyGrid.ToolStrip.AccessibleRole = AccessibleRole.ToolBar;
			this.propertyGrid.ToolStrip.AllowMerge = false;
			this.propertyGrid.ToolStrip.AutoSize = false;
			this.propertyGrid.ToolStrip.CanOverflow = false;
			this.propertyGrid.ToolStrip.Dock = DockStyle.None;
			this.propertyGrid.ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.propertyGrid.ToolStrip.Location = new System.Drawing.Point(0, 1);
			this.propertyGrid.ToolStrip.Name = "";
			this.propertyGrid.ToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
			this.propertyGrid.ToolStrip.Size = new System.Drawing.Size(130, 25);
			this.propertyGrid.ToolStrip.TabIndex = 1;
			this.propertyGrid.ToolStrip.TabStop = true;
			this.propertyGrid.ToolStrip.Text = StringTable.cau(50663);
			this.splitContainer.BeforeTouchSize = 7;
			splitContainer.Location = new System.Drawing.Point(8, 8);
			this.splitContainer.Name = StringTable.cau(50579);
			this.splitContainer.Size = new System.Drawing.Size(150, 100);
			this.splitContainer.SplitterDistance = 118;
			this.splitContainer.TabIndex = 1;
			this.splitContainer.Text = StringTable.cau(50579);
			this.splitContainer.ThemeName = StringTable.cau(50574);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.propertyGrid);
			this.Name = StringTable.cau(50571);
			this.Text = StringTable.cau(50571);
			((ISupportInitialize)this.splitContainer).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
