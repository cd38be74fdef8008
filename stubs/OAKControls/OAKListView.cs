// Stand-in for the OAKControls list view (OAKControls.OAKListView), which cannot be had here. It is a plain ListView that
// can also show an image in front of a sub-item's text. SendMessage stands in for the Win32 call the code makes with
// LVM_SETITEM (user32 does not exist under Mono): it finds the OAKListView by its handle and sets the text and/or the
// image (as the mask says) of the item's sub-item. Only the members the main form uses.
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OAKControls
{
    public class OAKListView : ListView
    {
        public const int LVM_SETITEM = 0x1006;
        private const uint LVIF_TEXT = 0x1;
        private const uint LVIF_IMAGE = 0x2;

        // The image index of each sub-item (after the first) that was given one.
        private readonly ConditionalWeakTable<ListViewItem.ListViewSubItem, object> subItemImages = new ConditionalWeakTable<ListViewItem.ListViewSubItem, object>();

        // The item to change: iItem and iSubItem say where, mask which of pszText and iImage to set.
        public struct LV_ITEM
        {
            public uint mask;
            public int iItem;
            public int iSubItem;
            public string pszText;
            public int iImage;
        }

        public static void SendMessage(IntPtr handle, int msg, int wParam, ref LV_ITEM item)
        {
            OAKListView list = Control.FromHandle(handle) as OAKListView;
            if (list == null || msg != LVM_SETITEM)
            {
                return;
            }
            ListViewItem listItem = list.Items[item.iItem];
            // The Win32 list has a cell under every column; a ListViewItem only has the sub-items added so far.
            while (listItem.SubItems.Count <= item.iSubItem)
            {
                listItem.SubItems.Add("");
            }
            ListViewItem.ListViewSubItem subItem = listItem.SubItems[item.iSubItem];
            if ((item.mask & LVIF_TEXT) != 0)
            {
                subItem.Text = item.pszText;
            }
            if ((item.mask & LVIF_IMAGE) != 0)
            {
                if (item.iSubItem == 0)
                {
                    listItem.ImageIndex = item.iImage;
                }
                else
                {
                    list.subItemImages.Remove(subItem);
                    list.subItemImages.Add(subItem, item.iImage);
                    list.OwnerDraw = true;
                    list.Invalidate();
                }
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // In Details view each sub-item is drawn by OnDrawSubItem.
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        // Draws the cell as the list would, with the image of the item (first column) or of the sub-item in front.
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            bool itemStyle = e.Item.UseItemStyleForSubItems;
            bool selected = e.Item.Selected && (FullRowSelect || e.ColumnIndex == 0);
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : itemStyle ? e.Item.BackColor : e.SubItem.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            Rectangle textBounds = e.Bounds;
            object subItemImage;
            int image = e.ColumnIndex == 0 ? e.Item.ImageIndex : subItemImages.TryGetValue(e.SubItem, out subItemImage) ? (int)subItemImage : -1;
            if (SmallImageList != null && (e.ColumnIndex == 0 || image >= 0))
            {
                Size size = SmallImageList.ImageSize;
                if (image >= 0 && image < SmallImageList.Images.Count)
                {
                    e.Graphics.DrawImage(SmallImageList.Images[image], e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2, size.Width, size.Height);
                }
                textBounds = new Rectangle(e.Bounds.Left + size.Width + 4, e.Bounds.Top, Math.Max(0, e.Bounds.Width - size.Width - 4), e.Bounds.Height);
            }
            TextFormatFlags align = e.Header.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : e.Header.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, itemStyle ? e.Item.Font : e.SubItem.Font, textBounds,
                selected ? SystemColors.HighlightText : itemStyle ? e.Item.ForeColor : e.SubItem.ForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            base.OnDrawSubItem(e);
        }
    }
}
