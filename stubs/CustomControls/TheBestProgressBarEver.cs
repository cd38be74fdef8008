// Stand-in for the progress bar of the CustomControls library (CustomControls.TheBestProgressBarEver), which cannot be
// had here. It paints the part of the bar that Value has reached between Minimum and Maximum in BarColor, with the
// percentage in the middle when ShowPercentage is set and CenterText otherwise. Only the members the main form uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class TheBestProgressBarEver : Control
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private Color barColor = SystemColors.Highlight;
        private string centerText = "";
        private bool showPercentage;

        public TheBestProgressBarEver()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                Invalidate();
            }
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        public Color BarColor
        {
            set
            {
                barColor = value;
                Invalidate();
            }
        }

        public string CenterText
        {
            set
            {
                centerText = value;
                Invalidate();
            }
        }

        public bool ShowPercentage
        {
            set
            {
                showPercentage = value;
                Invalidate();
            }
        }

        // The bar is painted as one block; Step and Style are kept but change nothing.
        public int Step { get; set; }

        public ProgressBarStyle Style { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            double part = maximum > minimum ? Math.Max(0.0, Math.Min(1.0, (double)(value - minimum) / (maximum - minimum))) : 0.0;
            Rectangle bar = new Rectangle(0, 0, (int)((Width - 1) * part), Height - 1);
            e.Graphics.Clear(SystemColors.Control);
            using (SolidBrush brush = new SolidBrush(barColor))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            string text = showPercentage ? (int)(part * 100) + "%" : centerText;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
