// Stand-in for Syncfusion's split container (Syncfusion.Windows.Forms.Tools.SplitContainerAdv with its panels and the
// gradient brush of Syncfusion.Drawing), which cannot be had here. Panel1 fills the left part up to SplitterDistance,
// Panel2 the rest after the splitter bar, which the user can drag; a panel's BackgroundColor paints its gradient.
// The visual style and theme are kept but change nothing. Only the members ConditionControl and te_wiisen use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        BackwardDiagonal
    }

    public class BrushInfo
    {
        public BrushInfo(GradientStyle style, Color foreColor, Color backColor)
        {
            ForeColor = foreColor;
            BackColor = backColor;
        }

        internal Color ForeColor { get; private set; }

        internal Color BackColor { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class Enums
    {
        public enum Style
        {
            Office2016Colorful
        }
    }

    public class SplitterPanelAdv : Panel
    {
        private Syncfusion.Drawing.BrushInfo backgroundColor;

        public Syncfusion.Drawing.BrushInfo BackgroundColor
        {
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (backgroundColor == null || ClientSize.Width == 0 || ClientSize.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, backgroundColor.ForeColor, backgroundColor.BackColor, LinearGradientMode.BackwardDiagonal))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }

    public class SplitContainerAdv : Control, ISupportInitialize
    {
        private const int SplitterWidth = 4;
        private readonly SplitterPanelAdv panel1 = new SplitterPanelAdv();
        private readonly SplitterPanelAdv panel2 = new SplitterPanelAdv();
        private int splitterDistance = 50;
        private bool dragging;

        public SplitContainerAdv()
        {
            Controls.Add(panel1);
            Controls.Add(panel2);
            PlacePanels();
        }

        public SplitterPanelAdv Panel1
        {
            get { return panel1; }
        }

        public SplitterPanelAdv Panel2
        {
            get { return panel2; }
        }

        public int SplitterDistance
        {
            set
            {
                splitterDistance = value;
                PlacePanels();
            }
        }

        public int BeforeTouchSize { get; set; }

        public Color HotExpandLine { get; set; }

        public Enums.Style Style { get; set; }

        public string ThemeName { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The panels are placed at once, also while layout is suspended, so that controls anchored in them are measured
        // against their real size.
        protected override void OnSizeChanged(EventArgs e)
        {
            PlacePanels();
            base.OnSizeChanged(e);
        }

        private void PlacePanels()
        {
            int left = Math.Max(0, Math.Min(splitterDistance, Width - SplitterWidth));
            panel1.SetBounds(0, 0, left, Height);
            panel2.SetBounds(left + SplitterWidth, 0, Width - left - SplitterWidth, Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragging = e.Button == MouseButtons.Left;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Cursor = Cursors.VSplit;
            if (dragging)
            {
                SplitterDistance = e.X;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }
    }
}
