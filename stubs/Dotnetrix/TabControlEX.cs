// Stand-in for the Dotnetrix tab control (Dotnetrix.Controls.TabControlEX / TabPageEX), which cannot be had here. It is a
// plain TabControl that raises SelectedIndexChanging, naming the tab about to be shown, before the selection changes.
// Without visual styles it paints the tabs itself: TabColor, the selected tab in SelectedTabColor and
// SelectedTabFontStyle, the caption in the page's ForeColor (grey when the page is disabled).
// Only the members the main form uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public delegate void TabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);

    public class TabPageChangeEventArgs : EventArgs
    {
        public TabPageChangeEventArgs(TabPage nextTab)
        {
            NextTab = nextTab;
        }

        public TabPage NextTab { get; private set; }
    }

    public class TabPageEX : TabPage
    {
    }

    public class TabControlEX : TabControl
    {
        private Color tabColor = SystemColors.Control;
        private Color selectedTabColor = SystemColors.Window;
        private FontStyle selectedTabFontStyle = FontStyle.Regular;

        public event TabPageChangeEventHandler SelectedIndexChanging;

        public Color TabColor
        {
            set
            {
                tabColor = value;
                Invalidate();
            }
        }

        public Color SelectedTabColor
        {
            set
            {
                selectedTabColor = value;
                Invalidate();
            }
        }

        public FontStyle SelectedTabFontStyle
        {
            set
            {
                selectedTabFontStyle = value;
                Invalidate();
            }
        }

        public bool UseVisualStyles
        {
            set { DrawMode = value ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (SelectedIndexChanging != null)
            {
                SelectedIndexChanging(this, new TabPageChangeEventArgs(e.TabPage));
            }
            base.OnSelecting(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage page = TabPages[e.Index];
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush brush = new SolidBrush(selected ? selectedTabColor : tabColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            using (Font font = new Font(Font, selected ? selectedTabFontStyle : Font.Style))
            {
                TextRenderer.DrawText(e.Graphics, page.Text, font, e.Bounds, page.Enabled ? page.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            base.OnDrawItem(e);
        }
    }
}
