// Stand-in for the items, sub-items and column headers of ComponentOwl.BetterListView (see BetterListView.cs). Each one
// wraps the plain ListView part that shows it. As in a ListView, sub-item 0 is the item's own text and each column
// shows the sub-item of the same index.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentOwl.BetterListView
{
    public enum TextAlignmentHorizontal
    {
        Center,
        Right
    }

    public enum BetterListViewCheckBoxAppearance
    {
        Hide
    }

    public enum BetterListViewColumnHeaderStyle
    {
        Sortable,
        Unsortable,
        Hidden
    }

    public class BetterListViewItem
    {
        internal readonly ListViewItem Item;
        private readonly BetterListViewSubItemCollection subItems;

        public BetterListViewItem()
            : this("")
        {
        }

        public BetterListViewItem(string text)
        {
            Item = new ListViewItem(text);
            Item.Tag = this;
            subItems = new BetterListViewSubItemCollection(this);
        }

        public BetterListViewSubItemCollection SubItems
        {
            get { return subItems; }
        }

        public object Tag { get; set; }

        public int Index
        {
            get { return Item.Index; }
        }

        public string Text
        {
            set { Item.Text = value; }
        }

        public string Name
        {
            set { Item.Name = value; }
        }

        public Color ForeColor
        {
            set { Item.ForeColor = value; }
        }

        public Font Font
        {
            set { Item.Font = value; }
        }

        public bool UseItemStyleForSubItems
        {
            set { Item.UseItemStyleForSubItems = value; }
        }

        public bool Selected
        {
            set
            {
                BetterListView owner = BetterListView.OwnerOf(Item);
                if (owner == null)
                {
                    Item.Selected = value;
                    return;
                }
                owner.Change(delegate { Item.Selected = value; }, true);
            }
        }

        public bool Focused
        {
            set
            {
                BetterListView owner = BetterListView.OwnerOf(Item);
                if (owner == null)
                {
                    Item.Focused = value;
                    return;
                }
                owner.SetFocused(this, value);
            }
        }

        public void EnsureVisible()
        {
            Item.EnsureVisible();
        }

        public void Remove()
        {
            BetterListView owner = BetterListView.OwnerOf(Item);
            if (owner == null)
            {
                return;
            }
            owner.Change(delegate { Item.Remove(); }, false);
        }
    }

    public class BetterListViewSubItem
    {
        internal readonly ListViewItem.ListViewSubItem SubItem;

        public BetterListViewSubItem()
            : this(new ListViewItem.ListViewSubItem())
        {
        }

        internal BetterListViewSubItem(ListViewItem.ListViewSubItem subItem)
        {
            SubItem = subItem;
        }

        public string Text
        {
            get { return SubItem.Text; }
            set { SubItem.Text = value; }
        }

        public string DisplayText
        {
            get { return SubItem.Text; }
        }

        public string Name
        {
            set { SubItem.Name = value; }
        }

        public object Tag
        {
            set { SubItem.Tag = value; }
        }

        // Shown while the item's UseItemStyleForSubItems is false.
        public Color BackColor
        {
            set { SubItem.BackColor = value; }
        }

        // The inner ListView aligns a whole column (see BetterListViewColumnHeader.AlignHorizontal), not one cell.
        public TextAlignmentHorizontal AlignHorizontal { get; set; }

        // The list shows no check boxes.
        public BetterListViewCheckBoxAppearance CheckBoxAppearance { get; set; }

        public CheckState CheckState { get; set; }
    }

    public class BetterListViewSubItemCollection
    {
        private readonly BetterListViewItem owner;
        private readonly List<BetterListViewSubItem> subItems = new List<BetterListViewSubItem>();

        internal BetterListViewSubItemCollection(BetterListViewItem owner)
        {
            this.owner = owner;
            subItems.Add(new BetterListViewSubItem(owner.Item.SubItems[0]));
        }

        public BetterListViewSubItem this[int index]
        {
            get { return subItems[index]; }
        }

        public void Add(string text)
        {
            Add(new BetterListViewSubItem());
            subItems[subItems.Count - 1].Text = text;
        }

        public void Add(BetterListViewSubItem subItem)
        {
            owner.Item.SubItems.Add(subItem.SubItem);
            subItems.Add(subItem);
        }
    }

    public class BetterListViewColumnHeader
    {
        internal readonly ColumnHeader Header = new ColumnHeader();
        private int width;
        private bool visible = true;
        private BetterListViewColumnHeaderStyle style;

        public BetterListViewColumnHeader()
        {
            Header.Tag = this;
            width = Header.Width;
        }

        public object Tag { get; set; }

        public string Name
        {
            get { return Header.Name; }
            set { Header.Name = value; }
        }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        // The position in the list's Columns, which is also the index of the sub-item the column shows.
        public int Index
        {
            get { return Header.Index; }
        }

        // The place where the column is shown, after the user dragged it.
        public int DisplayIndex
        {
            get { return Header.DisplayIndex; }
        }

        // A hidden column keeps its width for when it is shown again.
        public int Width
        {
            get { return Shown ? Header.Width : width; }
            set
            {
                width = value;
                Header.Width = Shown ? width : 0;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                width = Width;
                visible = value;
                Header.Width = Shown ? width : 0;
            }
        }

        // Unsortable: a click on the header does not sort; Hidden: the column is not shown.
        public BetterListViewColumnHeaderStyle Style
        {
            get { return style; }
            set
            {
                width = Width;
                style = value;
                Header.Width = Shown ? width : 0;
            }
        }

        public TextAlignmentHorizontal AlignHorizontal
        {
            set { Header.TextAlign = value == TextAlignmentHorizontal.Right ? HorizontalAlignment.Right : HorizontalAlignment.Center; }
        }

        private bool Shown
        {
            get { return visible && style != BetterListViewColumnHeaderStyle.Hidden; }
        }
    }

    public class BetterListViewColumnHeaderCollection
    {
        private readonly BetterListView owner;

        internal BetterListViewColumnHeaderCollection(BetterListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.List.Columns.Count; }
        }

        public BetterListViewColumnHeader this[int index]
        {
            get { return (BetterListViewColumnHeader)owner.List.Columns[index].Tag; }
        }

        public void Add(BetterListViewColumnHeader header)
        {
            owner.List.Columns.Add(header.Header);
        }

        public void Insert(int index, BetterListViewColumnHeader header)
        {
            owner.List.Columns.Insert(index, header.Header);
        }

        public void Remove(BetterListViewColumnHeader header)
        {
            owner.List.Columns.Remove(header.Header);
        }

        public IEnumerator<BetterListViewColumnHeader> GetEnumerator()
        {
            List<BetterListViewColumnHeader> all = new List<BetterListViewColumnHeader>();
            foreach (ColumnHeader header in owner.List.Columns)
            {
                all.Add((BetterListViewColumnHeader)header.Tag);
            }
            return all.GetEnumerator();
        }
    }
}
