namespace edgelocatie
{
    partial class weblocatie
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(weblocatie));
            this.webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.btnExpand = new System.Windows.Forms.PictureBox();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.pbHeaderLeft = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.pbOnTop = new System.Windows.Forms.PictureBox();
            this.checkBoxKeepOnTop = new System.Windows.Forms.CheckBox();
            this.contextMenuHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.webView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeaderLeft)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnTop)).BeginInit();
            this.contextMenuHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // webView2
            // 
            this.webView2.AllowExternalDrop = true;
            this.webView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webView2.CreationProperties = null;
            this.webView2.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView2.Location = new System.Drawing.Point(10, 23);
            this.webView2.Name = "webView2";
            this.webView2.Size = new System.Drawing.Size(790, 538);
            this.webView2.TabIndex = 0;
            this.webView2.ZoomFactor = 1D;
            // 
            // pbDown
            // 
            this.pbDown.Image = ((System.Drawing.Image)(resources.GetObject("pbDown.Image")));
            this.pbDown.Location = new System.Drawing.Point(79, 212);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(21, 20);
            this.pbDown.TabIndex = 22;
            this.pbDown.TabStop = false;
            this.pbDown.Visible = false;
            // 
            // pbUp
            // 
            this.pbUp.Image = ((System.Drawing.Image)(resources.GetObject("pbUp.Image")));
            this.pbUp.Location = new System.Drawing.Point(106, 212);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(21, 20);
            this.pbUp.TabIndex = 23;
            this.pbUp.TabStop = false;
            this.pbUp.Visible = false;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Image = ((System.Drawing.Image)(resources.GetObject("pbClose.Image")));
            this.pbClose.Location = new System.Drawing.Point(790, -1);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(21, 20);
            this.pbClose.TabIndex = 21;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.pbClose.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.pbClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.pbClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // btnExpand
            // 
            this.btnExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpand.Image = ((System.Drawing.Image)(resources.GetObject("btnExpand.Image")));
            this.btnExpand.Location = new System.Drawing.Point(771, -1);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(21, 20);
            this.btnExpand.TabIndex = 20;
            this.btnExpand.TabStop = false;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            this.btnExpand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.btnExpand.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.btnExpand.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.btnExpand.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.btnExpand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // pbHeader
            // 
            this.pbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbHeader.ContextMenuStrip = this.contextMenuHeader;
            this.pbHeader.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader.Image")));
            this.pbHeader.Location = new System.Drawing.Point(36, -1);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(763, 20);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHeader.TabIndex = 18;
            this.pbHeader.TabStop = false;
            this.pbHeader.DoubleClick += new System.EventHandler(this.pbHeader_DoubleClick);
            this.pbHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.pbHeader.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.pbHeader.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.pbHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.pbHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // pbHeaderLeft
            // 
            this.pbHeaderLeft.Image = ((System.Drawing.Image)(resources.GetObject("pbHeaderLeft.Image")));
            this.pbHeaderLeft.Location = new System.Drawing.Point(-2, -1);
            this.pbHeaderLeft.Name = "pbHeaderLeft";
            this.pbHeaderLeft.Size = new System.Drawing.Size(42, 20);
            this.pbHeaderLeft.TabIndex = 17;
            this.pbHeaderLeft.TabStop = false;
            this.pbHeaderLeft.DoubleClick += new System.EventHandler(this.pbHeader_DoubleClick);
            this.pbHeaderLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.pbHeaderLeft.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.pbHeaderLeft.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.pbHeaderLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.pbHeaderLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.pbOnTop);
            this.panelMain.Controls.Add(this.checkBoxKeepOnTop);
            this.panelMain.Controls.Add(this.pbUp);
            this.panelMain.Controls.Add(this.pbHeaderLeft);
            this.panelMain.Controls.Add(this.pbClose);
            this.panelMain.Controls.Add(this.btnExpand);
            this.panelMain.Controls.Add(this.pbDown);
            this.panelMain.Controls.Add(this.webView2);
            this.panelMain.Controls.Add(this.pbHeader);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(812, 574);
            this.panelMain.TabIndex = 24;
            this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.panelMain.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.panelMain.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.panelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.panelMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // pbOnTop
            // 
            this.pbOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOnTop.Image = ((System.Drawing.Image)(resources.GetObject("pbOnTop.Image")));
            this.pbOnTop.Location = new System.Drawing.Point(704, -1);
            this.pbOnTop.Name = "pbOnTop";
            this.pbOnTop.Size = new System.Drawing.Size(41, 20);
            this.pbOnTop.TabIndex = 24;
            this.pbOnTop.TabStop = false;
            this.pbOnTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseDown);
            this.pbOnTop.MouseLeave += new System.EventHandler(this.pbHeader_MouseLeave);
            this.pbOnTop.MouseHover += new System.EventHandler(this.pbHeader_MouseHover);
            this.pbOnTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseMove);
            this.pbOnTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.weblocatie_MouseUp);
            // 
            // checkBoxKeepOnTop
            // 
            this.checkBoxKeepOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxKeepOnTop.AutoSize = true;
            this.checkBoxKeepOnTop.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxKeepOnTop.Location = new System.Drawing.Point(746, 3);
            this.checkBoxKeepOnTop.Name = "checkBoxKeepOnTop";
            this.checkBoxKeepOnTop.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeepOnTop.TabIndex = 25;
            this.checkBoxKeepOnTop.UseVisualStyleBackColor = false;
            this.checkBoxKeepOnTop.CheckedChanged += new System.EventHandler(this.checkBoxKeepOnTop_CheckedChanged_1);
            // 
            // contextMenuHeader
            // 
            this.contextMenuHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem1});
            this.contextMenuHeader.Name = "contextMenuHeader";
            this.contextMenuHeader.Size = new System.Drawing.Size(162, 48);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "Fixed";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.fixedToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Sizeable";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.sizeableToolStripMenuItem_Click);
            // 
            // weblocatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(812, 574);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "weblocatie";
            this.Text = "weblocatie";
            ((System.ComponentModel.ISupportInitialize)(this.webView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeaderLeft)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnTop)).EndInit();
            this.contextMenuHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
        private System.Windows.Forms.PictureBox pbHeaderLeft;
        private System.Windows.Forms.PictureBox pbHeader;
        private System.Windows.Forms.PictureBox btnExpand;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbDown;
        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.CheckBox checkBoxKeepOnTop;
        private System.Windows.Forms.PictureBox pbOnTop;
        private System.Windows.Forms.ContextMenuStrip contextMenuHeader;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
