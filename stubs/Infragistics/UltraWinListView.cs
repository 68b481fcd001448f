// Stand-in for Infragistics.Win.UltraWinListView: a Windows Forms ListView that shows its items
// as tiles with image and text and raises ItemDoubleClick with the item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType { None, Single, Extended }
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }

    public class UltraListViewItem
    {
        /// <summary>
        /// subItemValues is ignored and Key is left null, so an item shows only its text and image,
        /// unlike Infragistics, where the sub-item values fill the item's columns.
        /// </summary>
        public UltraListViewItem(object value, object[] subItemValues, object tag)
        {
            Text = value == null ? string.Empty : value.ToString();
            Tag = tag;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; }
    }

    public class UltraListViewItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public Appearance Appearance { get; set; }
        public bool HideSelection { get; set; }
        public bool HotTracking { get; set; }
        public Appearance HotTrackingAppearance { get; set; }
        public Appearance SelectedAppearance { get; set; }
        public SelectionType SelectionType { get; set; }
    }

    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; private set; }
    }

    public class ItemActivatedEventArgs : EventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; private set; }
    }

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
    public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);

    /// <summary>
    /// The items as the owner sees them; every change is shown at once in the list view.
    /// </summary>
    public class UltraListViewItemsCollection
    {
        private readonly UltraListView owner;

        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }

        public void Add(UltraListViewItem item)
        {
            owner.Show(item);
        }

        public void AddRange(UltraListViewItem[] range)
        {
            foreach (UltraListViewItem item in range) Add(item);
        }

        public void Clear()
        {
            owner.ClearShown();
        }
    }

    public class UltraListView : ListView, ISupportInitialize
    {
        private readonly ImageList images = new ImageList() { ImageSize = new Size(48, 48), ColorDepth = ColorDepth.Depth32Bit };

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            ItemSettings = new UltraListViewItemSettings();
            LargeImageList = images;
            base.View = System.Windows.Forms.View.LargeIcon;
            // MultiSelect is always false here, and ItemSettings.SelectionType is never applied,
            // as it would be in Infragistics.
            MultiSelect = false;
            base.DoubleClick += (s, e) => raiseItemEvent(true);
            base.ItemActivate += (s, e) => raiseItemEvent(false);
        }

        public new UltraListViewItemsCollection Items { get; private set; }
        public UltraListViewItemSettings ItemSettings { get; private set; }
        public Appearance Appearance { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>
        /// The value is only stored: the list always shows large icons, whatever style is set,
        /// while Infragistics changes its layout to match.
        /// </summary>
        public new UltraListViewStyle View { get; set; }

        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public event ItemActivatedEventHandler ItemActivated;

        internal void Show(UltraListViewItem item)
        {
            int imageIndex = -1;
            if (item.Appearance != null && item.Appearance.Image != null)
            {
                images.Images.Add(item.Appearance.Image);
                imageIndex = images.Images.Count - 1;
            }
            base.Items.Add(new ListViewItem(item.Text, imageIndex) { Tag = item });
        }

        internal void ClearShown()
        {
            base.Items.Clear();
            images.Images.Clear();
        }

        private void raiseItemEvent(bool doubleClick)
        {
            if (SelectedItems.Count == 0) return;
            UltraListViewItem item = (UltraListViewItem)SelectedItems[0].Tag;
            if (doubleClick && ItemDoubleClick != null)
                ItemDoubleClick(this, new ItemDoubleClickEventArgs(item));
            else if (!doubleClick && ItemActivated != null)
                ItemActivated(this, new ItemActivatedEventArgs(item));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
