/*
 * Shows a picture from a file, zoomed, inside a window framed by a panel and a strip of title
 * images. The form, the panel and the four title images send their mouse events to the same three
 * handlers, which share the press flag, the edge flags and the captured start size, position and
 * offset. An unpressed move decides whether a later press resizes or moves. The press captures the
 * start state, each pressed move applies it, and the release resets it. Clicking, hovering and
 * leaving the title images fold and unfold the window around heightSaved, and closing disposes the
 * form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace objecten
{
    /// <summary>
    /// Borderless, topmost picture window that does its own dragging, edge resizing and folding to
    /// a title strip.
    /// </summary>
    public class Floater : Form
    {
        /// <summary>
        /// Path of the picture to show; set it before the form loads for Floater_Load to pick it
        /// up.
        /// </summary>
        public string sPicture = "";
        #region variables
        /// <summary>
        /// True from a MouseDown to the next MouseUp on any wired control; MouseMove resizes or
        /// moves only while it is set.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Written only by unpressed MouseMove calls and cleared by MouseUp, so the zone under the
        /// pointer before the press decides the whole drag.
        /// </summary>
        private bool bResizeW;
        /// <summary>
        /// If bResizeN and bResizeS are both set, every resize branch tests bResizeN first, so the
        /// top edge wins.
        /// </summary>
        private bool bResizeN;
        private bool bResizeS;
        /// <summary>
        /// At most one of bResizeNW and bResizeNE is set; both false with bResizeW set means a pure
        /// top or bottom drag.
        /// </summary>
        private bool bResizeNW;
        private bool bResizeNE;
        /// <summary>
        /// Captured only when a press starts a resize, so a plain move leaves the values from the
        /// last resize in place.
        /// </summary>
        private Size mouseStartSize;
        private Point mouseStartPos;
        /// <summary>
        /// Press point in the raising control's coordinates. Every formula offsets by it, so an
        /// edge follows the pointer instead of jumping by the depth at which it was grabbed.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// Pixels from an edge within which a press starts a resize rather than a move.
        /// </summary>
        private int resizeBorder = 4;
        /// <summary>
        /// Height to restore after unfolding; only meaningful while bMinimized is true.
        /// </summary>
        private int heightSaved = 0;
        private bool bMinimized = false;
        #endregion

        #region constructor
        public Floater()
        {
            InitializeComponent();
        }
        #endregion
        #region events

        private void Floater_Load(object sender, EventArgs e)
        {
            // An empty path shows no picture; a file that cannot be opened or decoded is ignored
            // silently.
            if (sPicture != "")
            {
                try
                {
                    // The decoded image is copied into a new Bitmap so the picture box no longer
                    // depends on the stream, which is closed right after.
                    FileStream fstream = new FileStream(sPicture, FileMode.Open, FileAccess.Read);
                    using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(fstream))
                    {
                        this.PicBox.Image = new System.Drawing.Bitmap(loaded);
                    }
                    fstream.Close();
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Swaps the shown picture at run time, after load, and keeps sPicture in step with the
        /// last name passed in.
        /// </summary>
        public void _ChangePicture(string sBestand)
        {

            // Null clears the picture; so does a file whose last three characters do not match the
            // accepted extension.
            if (sBestand == null)
            {
                PicBox.Image = null;
                return;
            }
            // Lower-casing makes the extension check case-insensitive. A name shorter than three
            // characters makes Substring throw here, outside the try.
            string ext = sBestand.Substring(sBestand.Length - 3).ToLower();
            if (ext != StringTable.cau(48960))
            {
                PicBox.Image = null;
                return;
            }
            // Unlike the two early returns, a load that throws leaves the previous picture on
            // screen.
            try
            {
                FileStream fstream = new FileStream(sBestand, FileMode.Open, FileAccess.Read);

                using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(fstream))
                {
                    this.PicBox.Image = new System.Drawing.Bitmap(loaded);
                }

                fstream.Close();
            }
            catch
            {
            }

            // Recorded even when loading failed, so sPicture can name a file that is not shown.
            sPicture = sBestand;

        }
        private void Floater_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any reference kept after closing now points to a disposed form, which cannot be
            // shown again.
            this.Dispose();
        }

        private void pClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by the form, the panel and the title images, so e.Location is relative to
        /// whichever of them raised the event.
        /// </summary>
        private void Floater_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            //set a value to mouseOffset
            mouseOffset = e.Location;
            // Start size and position are captured only when the pointer was last seen over an
            // edge zone.
            if (bResizeW)
            {
                mouseStartSize = this.Size;
                mouseStartPos = this.Location;
            }
        }

        private void Floater_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flags makes the next unpressed move hit-test the edges again.
            mouseDown = false;
            //no resize
            bResizeW = false;
            bResizeN = false;
            bResizeS = false;
            bResizeNW = false;
            bResizeNE = false;
        }



        /// <summary>
        /// While pressed, resizes or moves; otherwise hit-tests the edges and sets the cursor and
        /// flags. bResizeW is set for every edge zone and selects resizing over moving; bResizeNW
        /// and bResizeNE pick the left or right edge, bResizeN and bResizeS the top or bottom.
        /// </summary>
        private void Floater_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                if (bResizeW)
                {
                    // Converted to screen coordinates because mouseStartPos is a screen Location
                    // and the form itself moves during left or top drags. The form's PointToScreen
                    // is applied to a point from the raising control, but while press and moves
                    // come from the same control the mouseOffset term cancels that control's
                    // position.
                    System.Drawing.Point mousepoint = PointToScreen(e.Location);
                    if (bResizeNW)
                    {
                        if (bResizeN)
                        {
                            // Left-edge drags keep the right edge fixed: start X 100, width 300,
                            // offset 2, mouse at 82 gives width 320 and X 80.
                            Width = mouseStartPos.X + mouseStartSize.Width - mousepoint.X + mouseOffset.X;
                            // The top edge mirrors the left-edge formula on Y: start Y 50, height
                            // 200, offset 3, mouse at 40 gives height 213 and Y 37.
                            Height = mouseStartPos.Y + mouseStartSize.Height - mousepoint.Y + mouseOffset.Y;
                            // Location is computed from Width as read back, which MinimumSize may
                            // have clamped, so the fixed edge does not shift.
                            Location = new Point(mouseStartPos.X + mouseStartSize.Width - Width,
                                mouseStartPos.Y + mouseStartSize.Height - Height);
                        }
                        else if (bResizeS)
                        {

                            Width = mouseStartPos.X + mouseStartSize.Width - mousepoint.X + mouseOffset.X;
                            // The bottom edge grows with the pointer: start Y 50, height 200,
                            // pressed at offset 198 (screen 248), mouse at 260 gives height 212.
                            Height = mousepoint.Y - mouseStartPos.Y + mouseStartSize.Height - mouseOffset.Y;
                            // Only X moves; the top stays at its start Y.
                            Location = new Point(mouseStartPos.X + mouseStartSize.Width - Width, mouseStartPos.Y);

                        }
                        else
                        {

                            // Pure left edge: Height is left alone.
                            Width = mouseStartPos.X + mouseStartSize.Width - mousepoint.X + mouseOffset.X;
                            Location = new Point(mouseStartPos.X + mouseStartSize.Width - Width, mouseStartPos.Y);

                        }
                    }
                    else if (bResizeNE)
                    {

                        if (bResizeN)
                        {
                            // The right edge follows the pointer from its press point: start X
                            // 100, width 300, pressed at offset 298 (screen 398), mouse at 410
                            // gives width 312.
                            Width = mousepoint.X - mouseStartPos.X + mouseStartSize.Width - mouseOffset.X;
                            Height = mouseStartPos.Y + mouseStartSize.Height - mousepoint.Y + mouseOffset.Y;
                            // The left side stays at its start X; only the top moves.
                            Location = new Point(mouseStartPos.X, mouseStartPos.Y + mouseStartSize.Height - Height);

                        }
                        else if (bResizeS)
                        {
                            // Neither the left nor the top edge moves, so Location is not touched.
                            Width = mousepoint.X - mouseStartPos.X + mouseStartSize.Width - mouseOffset.X;
                            Height = mousepoint.Y - mouseStartPos.Y + mouseStartSize.Height - mouseOffset.Y;

                        }
                        else
                        {
                            Width = mousepoint.X - mouseStartPos.X + mouseStartSize.Width - mouseOffset.X;

                        }

                    }
                    else
                    {
                        // Top or bottom only: Width and X are never changed here.
                        if (bResizeN)
                        {
                            Height = mouseStartPos.Y + mouseStartSize.Height - mousepoint.Y + mouseOffset.Y;
                            Location = new Point(mouseStartPos.X, mouseStartPos.Y + mouseStartSize.Height - Height);
                        }
                        else if (bResizeS)
                        {
                            Height = mousepoint.Y - mouseStartPos.Y + mouseStartSize.Height - mouseOffset.Y;
                        }
                    }
                }
                else
                {
                    System.Drawing.Point pm = PointToScreen(e.Location);
                    // Subtracting the press offset keeps the grabbed point under the cursor.
                    Location = new Point(pm.X - mouseOffset.X, pm.Y - mouseOffset.Y);
                }


            }
            else if (e.X <= resizeBorder)
            {
                // Every flag is reset before the corner test, so nothing from an earlier zone
                // lingers. With resizeBorder 4 and Height 286, e.Y 0 to 4 counts as top and 282
                // and up as bottom.
                bResizeW = true;
                bResizeN = false;
                bResizeS = false;
                bResizeNW = true;
                bResizeNE = false;
                if (e.Y <= resizeBorder)
                {
                    Cursor = Cursors.SizeNWSE;
                    bResizeN = true;
                }
                else if (e.Y >= Height - resizeBorder)
                {
                    Cursor = Cursors.SizeNESW;
                    bResizeS = true;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                }
            }
            else if (e.X >= Width - resizeBorder)
            {
                // The right zone uses the same pattern, with bResizeNE selecting the right-edge
                // formulas.
                bResizeW = true;
                bResizeN = false;
                bResizeS = false;
                bResizeNW = false;
                bResizeNE = true;
                if (e.Y <= resizeBorder)
                {
                    Cursor = Cursors.SizeNESW;
                    bResizeN = true;
                }
                else if (e.Y >= Height - resizeBorder)
                {
                    Cursor = Cursors.SizeNWSE;
                    bResizeS = true;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                }
            }
            else if (e.Y <= resizeBorder)
            {
                // bResizeS is not cleared here; if it is still set, bResizeN is tested first in
                // every branch.
                bResizeW = true;
                bResizeN = true;
                bResizeNW = false;
                bResizeNE = false;
                Cursor = Cursors.SizeNS;
            }
            else if (e.Y >= Height - resizeBorder)
            {
                bResizeW = true;
                bResizeS = true;
                bResizeNW = false;
                bResizeNE = false;
                Cursor = Cursors.SizeNS;
            }
            else
            {
                // Clearing bResizeW makes the next press move the window instead of resizing it.
                Cursor = Cursors.Default;
                bResizeW = false;
                bResizeN = false;
                bResizeS = false;
                bResizeNW = false;
                bResizeNE = false;
            }
        
        }

        /// <summary>
        /// Wired to closeImage; it closes the window and does not fold it.
        /// </summary>
        private void minimizeLabel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// heightSaved is written only when folding, so unfolding always returns to the height at
        /// the last fold.
        /// </summary>
        private void miniImage_Click(object sender, EventArgs e)
        {
            if (bMinimized)
            {
                //maximize
                Height = heightSaved;
                // Minimize and MiniUp are hidden and only hold the two button icons.
                miniImage.Image = Minimize.Image;

                bMinimized = false;
            }
            else
            {
                //minimize
                heightSaved = Height;
                // Folded height of 23 equals the MinimumSize height and leaves only the title
                // strip.
                Height = 23;
                // The two hidden picture boxes act as the icon store: MiniUp's icon marks the
                // folded state, and Minimize's icon is restored on unfold.
                miniImage.Image = MiniUp.Image;
                bMinimized = true;

            }
        }

        /// <summary>
        /// While folded, hovering a title control unfolds the window temporarily; MouseLeave folds
        /// it again.
        /// </summary>
        private void miniImage_MouseHover(object sender, EventArgs e)
        {
            // maximize on hover
            if (bMinimized)
            {
                // Reads heightSaved but never writes it, so hovering cannot change the height that
                // unfolding restores.
                Height = heightSaved;
            }
        }

        private void miniImage_MouseLeave(object sender, EventArgs e)
        {
            // minize on leave
            if (bMinimized)
            {
                // Must equal the fold height in miniImage_Click, or leaving a title image would
                // fold the window to a different size.
                Height = 23;
            }
        }
        #endregion

        #region designer
        /// <summary>
        /// Never assigned in InitializeComponent, so the check in Dispose is false and only
        /// base.Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox PicBox;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.PictureBox Minimize;
        private System.Windows.Forms.PictureBox miniImage;
        private System.Windows.Forms.PictureBox MiniUp;
        private System.Windows.Forms.PictureBox closeImage;
        private System.Windows.Forms.PictureBox titleImage;
        private System.Windows.Forms.PictureBox logoImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mouse handlers are attached to the form, the panel and the four title images but not to
        /// PicBox, so a press on the picture neither moves nor resizes the window. MinimumSize 200
        /// by 23 bounds every resize and equals the folded height.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.closeImage = new System.Windows.Forms.PictureBox();
            this.Minimize = new System.Windows.Forms.PictureBox();
            this.miniImage = new System.Windows.Forms.PictureBox();
            this.MiniUp = new System.Windows.Forms.PictureBox();
            this.logoImage = new System.Windows.Forms.PictureBox();
            this.PicBox = new System.Windows.Forms.PictureBox();
            this.titleImage = new System.Windows.Forms.PictureBox();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleImage)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.closeImage);
            this.mainPanel.Controls.Add(this.Minimize);
            this.mainPanel.Controls.Add(this.miniImage);
            this.mainPanel.Controls.Add(this.MiniUp);
            this.mainPanel.Controls.Add(this.logoImage);
            this.mainPanel.Controls.Add(this.PicBox);
            this.mainPanel.Controls.Add(this.titleImage);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = StringTable.cau(7752);
            this.mainPanel.Size = new System.Drawing.Size(314, 281);
            this.mainPanel.TabIndex = 4;
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.mainPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            // 
            // closeImage
            // 
            this.closeImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeImage.Image = global::conditie.Properties.Resources.ResourceImage03;
            this.closeImage.Location = new System.Drawing.Point(292, 0);
            this.closeImage.Name = StringTable.cau(48972);
            this.closeImage.Size = new System.Drawing.Size(21, 20);
            this.closeImage.TabIndex = 12;
            this.closeImage.TabStop = false;
            this.closeImage.MouseLeave += new System.EventHandler(this.miniImage_MouseLeave);
            this.closeImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.closeImage.Click += new System.EventHandler(this.minimizeLabel_Click);
            this.closeImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.closeImage.MouseHover += new System.EventHandler(this.miniImage_MouseHover);
            this.closeImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            // 
            // Minimize
            // 
            this.Minimize.Image = global::conditie.Properties.Resources.ResourceImage32;
            this.Minimize.Location = new System.Drawing.Point(49, 41);
            this.Minimize.Name = StringTable.cau(49010);
            this.Minimize.Size = new System.Drawing.Size(21, 20);
            this.Minimize.TabIndex = 14;
            this.Minimize.TabStop = false;
            this.Minimize.Visible = false;
            // 
            // miniImage
            // 
            this.miniImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.miniImage.Image = global::conditie.Properties.Resources.ResourceImage32;
            this.miniImage.Location = new System.Drawing.Point(272, 0);
            this.miniImage.Name = StringTable.cau(49019);
            this.miniImage.Size = new System.Drawing.Size(21, 20);
            this.miniImage.TabIndex = 13;
            this.miniImage.TabStop = false;
            this.miniImage.MouseLeave += new System.EventHandler(this.miniImage_MouseLeave);
            this.miniImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.miniImage.Click += new System.EventHandler(this.miniImage_Click);
            this.miniImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.miniImage.MouseHover += new System.EventHandler(this.miniImage_MouseHover);
            this.miniImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            // 
            // MiniUp
            // 
            this.MiniUp.Image = global::conditie.Properties.Resources.ResourceImage33;
            this.MiniUp.Location = new System.Drawing.Point(117, 41);
            this.MiniUp.Name = StringTable.cau(49007);
            this.MiniUp.Size = new System.Drawing.Size(21, 20);
            this.MiniUp.TabIndex = 15;
            this.MiniUp.TabStop = false;
            this.MiniUp.Visible = false;
            // 
            // logoImage
            // 
            this.logoImage.Image = global::conditie.Properties.Resources.ResourceImage06;
            this.logoImage.Location = new System.Drawing.Point(0, 0);
            this.logoImage.Name = StringTable.cau(48917);
            this.logoImage.Size = new System.Drawing.Size(75, 20);
            this.logoImage.TabIndex = 10;
            this.logoImage.TabStop = false;
            this.logoImage.MouseLeave += new System.EventHandler(this.miniImage_MouseLeave);
            this.logoImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.logoImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.logoImage.MouseHover += new System.EventHandler(this.miniImage_MouseHover);
            this.logoImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            // 
            // PicBox
            // 
            this.PicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBox.Location = new System.Drawing.Point(2, 25);
            this.PicBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.PicBox.Name = StringTable.cau(48348);
            this.PicBox.Size = new System.Drawing.Size(303, 248);
            this.PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicBox.TabIndex = 3;
            this.PicBox.TabStop = false;
            // 
            // titleImage
            // 
            this.titleImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.titleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titleImage.Image = global::conditie.Properties.Resources.ResourceImage08;
            this.titleImage.Location = new System.Drawing.Point(64, 0);
            this.titleImage.Name = StringTable.cau(48923);
            this.titleImage.Size = new System.Drawing.Size(222, 20);
            this.titleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.titleImage.TabIndex = 11;
            this.titleImage.TabStop = false;
            this.titleImage.MouseLeave += new System.EventHandler(this.miniImage_MouseLeave);
            this.titleImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.titleImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.titleImage.MouseHover += new System.EventHandler(this.miniImage_MouseHover);
            this.titleImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            // 
            // Floater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(316, 286);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(200, 23);
            this.Name = StringTable.cau(48911);
            this.ShowInTaskbar = false;
            this.Text = StringTable.cau(48951);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Floater_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseUp);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Floater_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Floater_MouseMove);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miniImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
