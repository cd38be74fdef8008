/*
 * Hosts a WebView2 browser in a borderless window that draws its own header and handles moving,
 * resizing, collapsing and screen filling itself. The header picture boxes and the panel share one
 * set of mouse handlers. While no button is down, MouseMove checks whether the pointer lies in a
 * 4-pixel band along an edge and sets flags for that edge. MouseDown records the press point and,
 * on an edge, the form's bounds. Later MouseMove calls then resize or move the form from that
 * record until MouseUp clears every flag. The constructor builds the controls and starts web
 * setup, and LocatieShow navigates to an address the caller gives.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using locatie.Properties;

namespace edgelocatie
{
    public partial class weblocatie : Form
    {
        /// <summary>
        /// Holds the window height saved before collapsing, which is restored on expand or while
        /// the pointer hovers over the collapsed header.
        /// </summary>
        int FormWidth           = 0;
        /// <summary>
        /// False while the window is collapsed to the 23-pixel header strip.
        /// </summary>
        bool bExpanded          = true;
        /// <summary>
        /// True from MouseDown to MouseUp, and switches MouseMove from edge checking to moving or
        /// resizing.
        /// </summary>
        bool bMouseDrag         = false;
        /// <summary>
        /// Set when the pointer is in an edge band, so that MouseDown records FormSize and FormPos
        /// for a resize.
        /// </summary>
        bool bDragIt            = false;
        bool bBottomDrag        = false;
        bool bTopDrag           = false;
        /// <summary>
        /// bTopLeftDrag covers the whole left edge and bTopRightDrag the whole right edge; bTopDrag
        /// or bBottomDrag adds the vertical side, so a corner sets two flags.
        /// </summary>
        bool bTopLeftDrag       = false;
        bool bTopRightDrag      = false;
        /// <summary>
        /// Width in pixels of the band along each edge where a press starts a resize instead of a
        /// move.
        /// </summary>
        int  ResizeWidth        = 4;
        Size FormSize; 
        Point FormPos;                
        /// <summary>
        /// Stores e.Location, which is in the coordinates of the control that raised MouseDown and
        /// not in screen coordinates.
        /// </summary>
        Point MouseScreenMoveStart;
        /// <summary>
        /// Bounds saved before a double-click fills the screen, in the order Top, Left, Height,
        /// Width, the same order as desktopArea.
        /// </summary>
        int[] originalSize = new int[4];

        /// <summary>
        /// Address last passed to LocatieShow; it stays empty until the first successful call.
        /// </summary>
        public string sLastLocatie = "";
        public weblocatie()
        {
            InitializeComponent();
            // Starts the async web setup without waiting for it, so the constructor returns before
            // the browser core is ready.
            InitializeWeb();
        }
        
        private void weblocatie_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDrag = true;
            MouseScreenMoveStart = e.Location;
            // The bounds are recorded only for edge presses; a plain move uses just the press
            // point.
            if (bDragIt) {
                FormSize = Size;
                FormPos  = Location;
            }
        }
        
        private void pbHeader_MouseHover(object sender, EventArgs e)
        {
            if (!bExpanded) {
                // Shows the full saved height while the pointer rests on a header control;
                // MouseLeave shrinks the window back.
                Height = FormWidth;
            }
        }
        private void pbHeader_MouseLeave(object sender, EventArgs e)
        {
            if (!bExpanded) {
                Height = 23;
            }
        }

        private void pbHeader_DoubleClick(object sender, EventArgs e)
        {
            int[] desktopArea=new int[4] { 0,0,0,0 };
            for (int i=0;i< Screen.AllScreens.Length;i++)
            {
                Screen s = Screen.AllScreens[i];
                // Takes the screen in AllScreens that holds the largest part of the window (or
                // the nearest one).
                if (s.Equals(Screen.FromControl(this)))
                {
                    // Bounds include the taskbar area, so the filled window covers the whole
                    // screen.
                    desktopArea = new int[4] { s.Bounds.Top, s.Bounds.Left, s.Bounds.Height, s.Bounds.Width };
                }
            }
                
            // The window counts as filled only when all four values match exactly; after any move
            // or resize, the next double-click fills again and overwrites the saved bounds.
            if (
                this.Top==desktopArea[0] && 
                this.Left==desktopArea[1] && 
                this.Height==desktopArea[2] && 
                this.Width==desktopArea[3])
            {
                // If the window matched the screen before any fill, originalSize still holds
                // zeros, and this asks for position 0,0 and zero size.
                this.Top = originalSize[0];
                this.Left = originalSize[1];
                this.Height = originalSize[2];
                this.Width = originalSize[3];
                return;
            }
            
            originalSize[0]=this.Top;
            originalSize[1]=this.Left;
            originalSize[2]=this.Height;
            originalSize[3]=this.Width;

            this.Top = desktopArea[0];
            this.Left = desktopArea[1];
            this.Height = desktopArea[2];
            this.Width = desktopArea[3];
        }

        private void weblocatie_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears every flag so that the next MouseMove checks the edges afresh.
            bMouseDrag = false;
            bDragIt = false;
            bTopDrag = false;
            bBottomDrag = false;
            bTopLeftDrag = false;
            bTopRightDrag = false;
        }
        private void weblocatie_MouseMove(object sender, MouseEventArgs e)
        {

            if(!bMouseDrag)
            {
                // e is relative to the sender but is compared against the form's size; for an
                // 800-wide form, X 0–4 falls in the left band and 796–800 in the right band.
                if (e.X <= ResizeWidth)
                {
                    bDragIt = true;
                    bBottomDrag  = false ;
                    bTopDrag  = false ;
                    // Set anywhere on the left edge; the Y test below decides whether bTopDrag or
                    // bBottomDrag is added.
                    bTopLeftDrag = true ;
                    bTopRightDrag  = false ;
                    if (e.Y <= ResizeWidth)
                    {
                        this.Cursor = Cursors.SizeNWSE;
                        bTopDrag = true;
                    }
                    else if (e.Y >= this.Height - ResizeWidth)
                    {
                        this.Cursor = Cursors.SizeNESW;
                        bBottomDrag = true;
                    }
                    else
                    {

                        this.Cursor = Cursors.SizeWE;
                    }
                }
                else if (e.X >= this.Width - ResizeWidth)
                {
                    bDragIt = true;
                    bBottomDrag = false;
                    bTopDrag = false;
                    bTopLeftDrag = false;
                    bTopRightDrag = true;
                    if (e.Y <= ResizeWidth)
                    {
                        this.Cursor = Cursors.SizeNESW;
                        bTopDrag = true;
                    }
                    else if (e.Y >= this.Height - ResizeWidth)
                    {
                        this.Cursor = Cursors.SizeNWSE;
                        bBottomDrag = true;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                }
                else 
                {
                    if (e.Y <= ResizeWidth)
                    {
                        bDragIt = true;
                        bTopDrag = true;
                        bTopLeftDrag = false;
                        bTopRightDrag = false;
                        this.Cursor = Cursors.SizeNS;
                    }
                    else if (e.Y >= this.Height - ResizeWidth) {
                        bDragIt = true;
                        bBottomDrag = true;
                        bTopLeftDrag = false;
                        bTopRightDrag = false;
                        this.Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        // Away from every band: clears the flags, so a press here starts a move.
                        bDragIt = false;
                        Cursor = Cursors.Default;
                        bBottomDrag = false;
                        bTopDrag = false;
                        bTopLeftDrag = false;
                        bTopRightDrag = false;
                    }
                }
            }
            else
            {
                if (bTopLeftDrag)
                {
                    if (bTopDrag)
                    {
                        Point pos = this.PointToScreen(e.Location);
                        // Left and top both move, so the bottom-right corner stays fixed at
                        // FormPos plus FormSize.
                        Width = FormPos.X + FormSize.Width - pos.X + MouseScreenMoveStart.X;
                        Height = FormPos.Y + FormSize.Height - pos.Y + MouseScreenMoveStart.Y;
                        this.Location = new Point(FormPos.X + FormSize.Width - Width, FormPos.Y + FormSize.Height - Height);
                    }
                    else if (bBottomDrag)
                    {
                        Point pos = this.PointToScreen(e.Location);
                        // Example: form at X 100, width 800, pressed at X 2, pointer now at screen
                        // X 50; then Width = 100+800−50+2 = 852 and Left = 900−852 = 48, so the
                        // right edge stays at 900.
                        Width = FormPos.X + FormSize.Width - pos.X + MouseScreenMoveStart.X;
                        Height = pos.Y - FormPos.Y + FormSize.Height - MouseScreenMoveStart.Y;
                        this.Location = new Point(FormPos.X + FormSize.Width - Width, FormPos.Y);
                    }
                    else
                    {
                        Point pos = this.PointToScreen(e.Location);
                        Width = FormPos.X + FormSize.Width - pos.X + MouseScreenMoveStart.X;
                        this.Location = new Point(FormPos.X + FormSize.Width - Width, FormPos.Y);
                    }
                }
                else if (bTopRightDrag)
                {
                    if (bTopDrag)
                    {
                        Point pos = this.PointToScreen(e.Location);
                        // On the right edge, Left stays at FormPos.X and the width changes by how
                        // far the pointer has moved past its press point.
                        Width = pos.X - FormPos.X + FormSize.Width - MouseScreenMoveStart.X;
                        Height = FormPos.Y + FormSize.Height - pos.Y + MouseScreenMoveStart.Y;
                        this.Location = new Point(FormPos.X, FormPos.Y + FormSize.Height - Height);
                    }
                    else if (bBottomDrag)
                    {
                        Point pos = this.PointToScreen(e.Location);
                        Width = pos.X - FormPos.X + FormSize.Width - MouseScreenMoveStart.X;
                        // Location is left unchanged, so the top-left corner stays put while the
                        // window grows toward the pointer.
                        Height = pos.Y - FormPos.Y + FormSize.Height - MouseScreenMoveStart.Y;
                    }
                    else
                    {
                        Point pos = this.PointToScreen(e.Location);
                        Width = pos.X - FormPos.X + FormSize.Width - MouseScreenMoveStart.X;
                    }
                }
                else if (bTopDrag)
                {
                    Point pos = this.PointToScreen(e.Location);
                    Height = FormPos.Y + FormSize.Height - pos.Y + MouseScreenMoveStart.Y;
                    // The top edge follows the pointer and the bottom stays at FormPos.Y +
                    // FormSize.Height.
                    this.Location = new Point(FormPos.X, FormPos.Y + FormSize.Height - Height);
                }
                else if (bBottomDrag)
                {
                    Point pos = this.PointToScreen(e.Location);
                    Height = pos.Y - FormPos.Y + FormSize.Height - MouseScreenMoveStart.Y;
                }
                else
                {
                    Point pos = PointToScreen(e.Location);
                    // Subtracting the press point keeps the grabbed spot under the pointer.
                    Location = new Point(pos.X - MouseScreenMoveStart.X, pos.Y - MouseScreenMoveStart.Y);
                }
            }
        }

        async void InitializeWeb()
        {
            // Browser profile data goes to a fixed subfolder of the user's temp directory, and
            // every instance uses that same folder.
            CoreWebView2Environment webView2Environment = await CoreWebView2Environment.CreateAsync(userDataFolder: Path.Combine(Path.GetTempPath(), "v80"));
            await webView2.EnsureCoreWebView2Async(webView2Environment);

        }

        public void LocatieShow(string sLocatie)
        {
            // new Uri throws on null or a relative address; in that case sLastLocatie keeps its
            // previous value.
            webView2.Source= new Uri(sLocatie);
            sLastLocatie = sLocatie;
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            if (bExpanded)
            { 
                // Saves the current height, then shrinks the window to 23 pixels, which leaves
                // only the header above the web view, since the web view starts at Y 23.
                FormWidth = this.Height;
                this.Height = 23;
                this.bExpanded = false;
                // The hidden pbUp and pbDown only hold the icons that are swapped onto this
                // button.
                btnExpand.Image = pbUp.Image;
            }
            else
            {
                this.Height = FormWidth;
                this.bExpanded = true;
                btnExpand.Image = pbDown.Image;
            }
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBoxKeepOnTop_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBoxKeepOnTop.Checked)
            {
                // TopMost simply mirrors the check box.
                TopMost = true;
            }
            else
            {
                TopMost = false;
            }
        }

        private void sizeableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two menu items act as a pair, with exactly one checked after either click.
            toolStripMenuItem2.Checked = false;
            toolStripMenuItem1.Checked = true;
            // Sizeable hands resizing to the system border; Fixed goes back to the borderless
            // style that relies on the custom edge handling.
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;

        }

        private void fixedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripMenuItem2.Checked = true;
            toolStripMenuItem1.Checked = false;
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}
