// Stand-in for ComponentOwl.BetterListView (a list control library), which cannot be had here. It is built on a plain
// ListView in Details view that fills the control: it shows the columns, items and sub-items, keeps selection and focus,
// sorts on a click of a sortable column and raises SelectedItemsChanged / FocusedItemChanged when the user or the code
// (an item's Selected / Focused) changes them; clearing or removing items updates them without an event. Only the
// members the main form, ConditionControl, analyse and klassiek_wijzig use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ComponentOwl.BetterListView
{
    public delegate void BetterListViewSelectedItemsChangedEventHandler(object sender, BetterListViewSelectedItemsChangedEventArgs eventArgs);

    public delegate void BetterListViewFocusedItemChangedEventHandler(object sender, BetterListViewFocusedItemChangedEventArgs eventArgs);

    public class BetterListViewSelectedItemsChangedEventArgs : EventArgs
    {
    }

    public class BetterListViewFocusedItemChangedEventArgs : EventArgs
    {
    }

    public enum BetterListViewColumnReorderMode
    {
        Custom
    }

    public enum BetterListViewHideSelectionMode
    {
        KeepSelection,
        Disable
    }

    public enum BetterListViewSearchMode
    {
        Prefix
    }

    public class BetterListViewSearchSettings
    {
        /// <summary>
        /// The mode is not kept here, while the library's search settings keep the mode they are
        /// given.
        /// </summary>
        public BetterListViewSearchSettings(BetterListViewSearchMode mode)
        {
        }
    }

    public class BetterListView : Control, ISupportInitialize
    {
        internal readonly ListView List = new ListView();
        private readonly BetterListViewItemCollection items;
        private readonly BetterListViewColumnHeaderCollection columns;
        private readonly BetterListViewSelectedItemCollection selectedItems;
        private List<BetterListViewItem> lastSelected = new List<BetterListViewItem>();
        private BetterListViewItem focusedItem;
        private BetterListViewItem lastFocused;
        private bool changing;
        private bool syncPosted;
        private int sortColumn = -1;
        private bool sortDescending;

        public BetterListView()
        {
            items = new BetterListViewItemCollection(this);
            columns = new BetterListViewColumnHeaderCollection(this);
            selectedItems = new BetterListViewSelectedItemCollection(this);
            List.Dock = DockStyle.Fill;
            List.View = View.Details;
            List.FullRowSelect = true;
            List.SelectedIndexChanged += ListSelectionChanged;
            List.ColumnClick += ListColumnClick;
            List.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
            Controls.Add(List);
        }

        public event BetterListViewSelectedItemsChangedEventHandler SelectedItemsChanged;

        public event BetterListViewFocusedItemChangedEventHandler FocusedItemChanged;

        public BetterListViewItemCollection Items
        {
            get { return items; }
        }

        public BetterListViewColumnHeaderCollection Columns
        {
            get { return columns; }
        }

        public BetterListViewSelectedItemCollection SelectedItems
        {
            get { return selectedItems; }
        }

        public BetterListViewItem FocusedItem
        {
            get { return focusedItem != null && focusedItem.Item.ListView == List ? focusedItem : null; }
        }

        // Sorting on a column click compares the sub-item texts with this comparer; without one they compare as text.
        public BetterListViewNaturalItemComparer ItemComparer { get; set; }

        // Only one column sorts at a time here.
        public bool AllowMultiColumnSorting { get; set; }

        // The inner ListView already selects the item whose text starts with what the user types.
        public BetterListViewSearchSettings SearchSettings { get; set; }

        public BetterListViewColumnReorderMode ColumnReorderMode
        {
            set { List.AllowColumnReorder = value == BetterListViewColumnReorderMode.Custom; }
        }

        // Both modes keep the selection shown while the list has no focus.
        public BetterListViewHideSelectionMode HideSelectionMode
        {
            set { List.HideSelection = false; }
        }

        public void BeginUpdate()
        {
            List.BeginUpdate();
        }

        public void EndUpdate()
        {
            List.EndUpdate();
        }

        public IEnumerator<BetterListViewItem> GetEnumerator()
        {
            List<BetterListViewItem> all = new List<BetterListViewItem>();
            foreach (ListViewItem item in List.Items)
            {
                all.Add((BetterListViewItem)item.Tag);
            }
            return all.GetEnumerator();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal static BetterListView OwnerOf(ListViewItem item)
        {
            return item.ListView == null ? null : item.ListView.Parent as BetterListView;
        }

        // Runs a change of the inner list without reacting to its own events, then takes over the new selection and
        // focus; raiseEvents tells whether that is reported.
        internal void Change(Action action, bool raiseEvents)
        {
            changing = true;
            try
            {
                action();
            }
            finally
            {
                changing = false;
            }
            Sync(raiseEvents);
        }

        internal void SetFocused(BetterListViewItem item, bool focused)
        {
            if (focused)
            {
                focusedItem = item;
            }
            else if (focusedItem == item)
            {
                focusedItem = null;
            }
            Change(delegate { item.Item.Focused = focused; }, true);
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            List.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        private void ListSelectionChanged(object sender, EventArgs e)
        {
            if (changing)
            {
                return;
            }
            // One click can change the selection several times (off the old item, onto the new one): report it once.
            if (List.IsHandleCreated)
            {
                if (!syncPosted)
                {
                    syncPosted = true;
                    List.BeginInvoke((MethodInvoker)delegate
                    {
                        syncPosted = false;
                        if (List.FocusedItem != null)
                        {
                            focusedItem = (BetterListViewItem)List.FocusedItem.Tag;
                        }
                        Sync(true);
                    });
                }
            }
            else
            {
                Sync(true);
            }
        }

        private void Sync(bool raiseEvents)
        {
            List<BetterListViewItem> selected = selectedItems.ToList();
            bool selectionChanged = selected.Count != lastSelected.Count || !selected.TrueForAll(lastSelected.Contains);
            lastSelected = selected;
            BetterListViewItem focused = FocusedItem;
            bool focusChanged = focused != lastFocused;
            focusedItem = focused;
            lastFocused = focused;
            if (raiseEvents && selectionChanged && SelectedItemsChanged != null)
            {
                SelectedItemsChanged(this, new BetterListViewSelectedItemsChangedEventArgs());
            }
            if (raiseEvents && focusChanged && FocusedItemChanged != null)
            {
                FocusedItemChanged(this, new BetterListViewFocusedItemChangedEventArgs());
            }
        }

        private void ListColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (columns[e.Column].Style != BetterListViewColumnHeaderStyle.Sortable)
            {
                return;
            }
            sortDescending = e.Column == sortColumn && !sortDescending;
            sortColumn = e.Column;
            List.ListViewItemSorter = new ItemSorter(ItemComparer, e.Column, sortDescending);
            List.Sort();
            // Without a sorter the list keeps this order and adds new items where the code puts them.
            List.ListViewItemSorter = null;
        }

        private class ItemSorter : IComparer
        {
            private readonly BetterListViewNaturalItemComparer comparer;
            private readonly int column;
            private readonly bool descending;

            public ItemSorter(BetterListViewNaturalItemComparer comparer, int column, bool descending)
            {
                this.comparer = comparer;
                this.column = column;
                this.descending = descending;
            }

            public int Compare(object x, object y)
            {
                string a = TextOf((ListViewItem)x);
                string b = TextOf((ListViewItem)y);
                int result = comparer != null ? comparer.Compare(a, b) : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                return descending ? -result : result;
            }

            private string TextOf(ListViewItem item)
            {
                return column < item.SubItems.Count ? item.SubItems[column].Text : "";
            }
        }
    }

    // Compares texts so that runs of digits count as numbers: "item 9" comes before "item 10".
    public class BetterListViewNaturalItemComparer
    {
        internal int Compare(string a, string b)
        {
            int i = 0;
            int j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int startA = i;
                    int startB = j;
                    while (i < a.Length && char.IsDigit(a[i]))
                    {
                        i++;
                    }
                    while (j < b.Length && char.IsDigit(b[j]))
                    {
                        j++;
                    }
                    string numberA = a.Substring(startA, i - startA).TrimStart('0');
                    string numberB = b.Substring(startB, j - startB).TrimStart('0');
                    int result = numberA.Length != numberB.Length ? numberA.Length - numberB.Length : string.CompareOrdinal(numberA, numberB);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = string.Compare(a[i].ToString(), b[j].ToString(), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
                    if (result != 0)
                    {
                        return result;
                    }
                    i++;
                    j++;
                }
            }
            return (a.Length - i) - (b.Length - j);
        }
    }

    public class BetterListViewItemCollection
    {
        private readonly BetterListView owner;

        internal BetterListViewItemCollection(BetterListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.List.Items.Count; }
        }

        public BetterListViewItem this[int index]
        {
            get { return (BetterListViewItem)owner.List.Items[index].Tag; }
        }

        public BetterListViewItem Add(string text)
        {
            BetterListViewItem item = new BetterListViewItem(text);
            Add(item);
            return item;
        }

        public void Add(BetterListViewItem item)
        {
            owner.List.Items.Add(item.Item);
        }

        public void Insert(int index, BetterListViewItem item)
        {
            owner.List.Items.Insert(index, item.Item);
        }

        public void Clear()
        {
            owner.Change(delegate { owner.List.Items.Clear(); }, false);
        }
    }

    public class BetterListViewSelectedItemCollection
    {
        private readonly BetterListView owner;

        internal BetterListViewSelectedItemCollection(BetterListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.List.SelectedItems.Count; }
        }

        public BetterListViewItem this[int index]
        {
            get { return (BetterListViewItem)owner.List.SelectedItems[index].Tag; }
        }

        public void Clear()
        {
            owner.Change(delegate { owner.List.SelectedItems.Clear(); }, false);
        }

        // Enumerates a copy, so the items may be removed from the list meanwhile.
        public IEnumerator<BetterListViewItem> GetEnumerator()
        {
            return ToList().GetEnumerator();
        }

        internal List<BetterListViewItem> ToList()
        {
            List<BetterListViewItem> selected = new List<BetterListViewItem>();
            foreach (ListViewItem item in owner.List.SelectedItems)
            {
                selected.Add((BetterListViewItem)item.Tag);
            }
            return selected;
        }
    }
}
