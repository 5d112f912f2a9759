/*
 * A user control that shows values of type T as a single-column checkbox list backed by an
 * UltraListView. Each value is wrapped in a ListItem, stored as the list item's Value under a
 * string key. The ListItem keeps a back link to its list item, so its Checked property reads and
 * writes the checkbox. Check changes in the list view are forwarded as ItemCheckStateChanged with
 * the matching ListItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace Prime.Client.Controls.ListBox
{
    public class CheckListBoxBase<T> : UserControl
    {
        private IContainer components;
        private UltraListView listView;

        public event Action<object, ListItem> ItemCheckStateChanged;

        public CheckListBoxBase()
        {
            InitializeComponent();

            listView.ItemCheckStateChanged += OnListView_ItemCheckStateChanged;
        }

        public ListItem this[int index] => listView.Items[index].Value as ListItem;

        public ListItem this[string key] => listView.Items[key].Value as ListItem;

        /// <summary>
        /// Looks up by value.ToString(), so it finds only items added without an explicit key, or
        /// with a key equal to that string.
        /// </summary>
        public ListItem this[T value] => listView.Items[value.ToString()].Value as ListItem;

        public void AddItem(T item)
        {
            var listItem = new ListItem(item.ToString(), item);

            AddItem(listItem);
        }

        public void AddItem(T item, string text)
        {
            var listItem = new ListItem(item.ToString(), item, text);

            AddItem(listItem);
        }

        public void AddItem(string key, T item)
        {
            var listItem = new ListItem(key, item);

            AddItem(listItem);
        }

        public void AddItem(string key, T item, string text)
        {
            var listItem = new ListItem(key, item, text);

            AddItem(listItem);
        }

        /// <summary>
        /// Returns the ListItem of every item the list view reports as checked.
        /// </summary>
        public List<ListItem> GetCheckedItems()
        {
            var ret = new List<ListItem>(listView.CheckedItems.Count);

            foreach (var item in listView.CheckedItems)
                ret.Add(item.Value as ListItem);

            return ret;
        }

        /// <summary>
        /// The back link is set only after adding, so a ListItem that was never added has no list
        /// item and its Checked property cannot be used.
        /// </summary>
        private void AddItem(ListItem item)
        {
            var listViewItem = listView.Items.Add(item.Key, item);

            item.ListViewItem = listViewItem;
        }

        private void OnListView_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // The item is found again by the changed item's key, which is the ListItem's Key given
            // when it was added.
            var item = this[e.Item.Key];

            ItemCheckStateChanged?.Invoke(this, item);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listView = new UltraListView();
            ((ISupportInitialize)listView).BeginInit();
            SuspendLayout();

            listView.Dock = DockStyle.Fill;
            listView.ItemSettings.AllowEdit = DefaultableBoolean.False;
            listView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
            listView.Location = new System.Drawing.Point(0, 0);
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(150, 150);
            listView.TabIndex = 0;
            listView.View = UltraListViewStyle.List;
            listView.ViewSettingsDetails.AllowColumnSorting = false;
            listView.ViewSettingsDetails.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            listView.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            listView.ViewSettingsDetails.ColumnHeaderStyle = HeaderStyle.WindowsVista;
            listView.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            listView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            listView.ViewSettingsList.MultiColumn = false;

            Controls.Add(listView);
            Name = "CheckListBoxBase";
            ((ISupportInitialize)listView).EndInit();
            ResumeLayout(false);
        }

        public class ListItem
        {
            public ListItem(string key)
            {
                Key = key;
            }

            public ListItem(string key, T value) : this(key)
            {
                Value = value;
            }

            public ListItem(string key, T value, string text) : this(key, value)
            {
                Text = text;
            }

            public bool Checked
            {
                // Indeterminate counts as checked; setting maps only to Checked or Unchecked.
                get => ListViewItem.CheckState != CheckState.Unchecked;
                set => ListViewItem.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }

            public string Key { get; private set; }

            public string Text { get; set; }

            public T Value { get; set; }

            public override string ToString()
            {
                // Returns Text, which is null for items added without a text.
                return Text;
            }

            internal UltraListViewItem ListViewItem { get; set; }
        }
    }
}
