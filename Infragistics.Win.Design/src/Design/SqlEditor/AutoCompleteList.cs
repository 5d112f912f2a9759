/*
 * Provides auto-complete for an SQL editor: it shows a picture list of schema, table and column
 * entities at the caret, narrows it with a starts-with filter as characters are typed, and on
 * commit splices the chosen name into the editor text. The provider's DropDown records the editor
 * text and caret in a snapshot, then builds the list directly or through BeginInvoke on the
 * editor. Key handling moves through or commits the list, and a commit rebuilds the text from that
 * snapshot and raises CommitChanges. The value list, character buffer and snapshot are created
 * only when a list is dropped down, so the key handlers expect a drop-down to have happened first.
 */
#region Using directives



using Infragistics.Win;
using Infragistics.Olap.FlatData.Adapters;
using Infragistics.Designers.SqlEditor;



using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
#endregion // Using directives

namespace Infragistics.Win.Design.SqlEditor
{
    internal class AutoCompleteList : IValueListOwner, IAutoCompleteProvider, IDisposable
    {
        /// <summary>
        /// A backspace arrives through OnKeyPress as this character and removes the last buffered
        /// character instead of being added.
        /// </summary>
        private const char CHAR_BACKSPACE = '\b';

        #region Member Variables

        /// <summary>
        /// Created on the first DropDown and reused afterwards, with its items cleared at the start
        /// of each drop-down.
        /// </summary>
        private ValueList valueList;
        /// <summary>
        /// Enumerated again on every read of the provider's Tables and Columns properties, so they
        /// reflect the current contents.
        /// </summary>
        private IEnumerable<TableDescriptor> tables;
        /// <summary>
        /// Snapshot taken when a drop-down is requested; it is the base text for insertion and the
        /// caret limit for backspace.
        /// </summary>
        PreDropDownState initialState;
        /// <summary>
        /// Characters typed since the list opened, joined into the prefix used to filter the list.
        /// </summary>
        private List<char> charBuffer;
        /// <summary>
        /// Cache indexed by the numeric DBEntityType value, with three slots.
        /// </summary>
        private Image[] images;

        #endregion Member Variables

        #region Constructor

        public AutoCompleteList(SqlEditor editor, IEnumerable<TableDescriptor> tables)
        {
            this.Editor = editor;
            this.tables = tables;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Raised after a chosen name has been written into the editor.
        /// </summary>
        internal event EventHandler CommitChanges;

        #endregion  Events

        #region Properties

        private SqlEditor Editor { get; set; }

        #endregion Properties

        #region Public Methods

        [Browsable(false)]
        public Image GetImage(DBEntityType entity)
        {
            if (images == null)
                images = new Image[3];

            int index = (int)entity;
            // Holds the lowercased enum name, despite the variable's name.
            string upperAssemblyName = entity.ToString().ToLower();
            if (images[index] == null)
            {
                string cmdKey = string.Format("Infragistics.Win.Design.SQLEditor.Images.{0}.png", upperAssemblyName);
                using (var s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(cmdKey))
                using (var tmp = Image.FromStream(s))
                {
                    // The image is copied into a new Bitmap so the stream and the temporary image
                    // can be disposed while the cached copy stays usable.
                    images[index] = new Bitmap(tmp);
                }
            }

            return images[index];
        }

        #endregion Public Methods

        #region Private Methods

        delegate void DropDownDelegate(IList<DBEntity> list);

        /// <summary>
        /// Returns false and changes no state when the list is null or empty; otherwise refills the
        /// list and resets the typed-character buffer before showing it.
        /// </summary>
        public bool DropDown(Point screenLocation, IList<DBEntity> list)
        {
            if (list == null || list.Count == 0)
                return false;

            if (this.valueList == null)
            {
                this.valueList = new ValueList();
                this.valueList.DropDownListAlignment = DropDownListAlignment.Left;
                this.valueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
                this.valueList.DropDownListWidth = -1;
            }
            else
                this.valueList.ValueListItems.Clear();

            // Populate the valueList
            var schemaImage = GetImage(DBEntityType.Schema);
            var tableImage = GetImage(DBEntityType.Table);
            var colImage = GetImage(DBEntityType.Column);
            foreach (var item in list)
            {
                var vli = this.valueList.ValueListItems.Add(item, item.Name);
                vli.Appearance.ImageHAlign = HAlign.Left;
                vli.Appearance.ImageVAlign = VAlign.Middle;
                // Schema and Table get their own images; every other entity type gets the column
                // image.
                vli.Appearance.Image = item.EntityType == DBEntityType.Schema ? schemaImage : item.EntityType == DBEntityType.Table ? tableImage : colImage;
            }

            // clear the character buffer
            if (this.charBuffer == null)
                this.charBuffer = new List<char>();
            else
                this.charBuffer.Clear();

            // Drop down the list
            IFilterableValueList filterableValueList = this.valueList as IFilterableValueList;

            // Clears any filter left from the previous session so every new item is visible.
            filterableValueList.RemoveFilter();

            ((IValueList)filterableValueList).Activate(this);
            // The list is anchored at the caret's screen point using a 100 by 20 rectangle.
            Rectangle r = new Rectangle(screenLocation, new Size(100, 20));
            // With nothing preselected, a commit falls back to the first filtered item.
            this.valueList.SelectedIndex = -1;
            bool retVal = ((IValueList)filterableValueList).DropDown(r, 0, "One");
            return retVal;
        }


        /// <summary>
        /// Target of the marshalled call from the provider's DropDown; the result of showing the
        /// list is not used.
        /// </summary>
        private void ShowDropDownList(IList<DBEntity> list)
        {
            if (list == null || list.Count == 0)
                return;

            this.DropDown(this.Editor.CaretLocation, list);
        }

        /// <summary>
        /// Rebuilds the editor text from the snapshot, not from the current text, so characters
        /// typed while filtering are replaced by the full name. Example: snapshot "SELECT " with
        /// caret 7, user types "Cu" and picks "Customers", so the text becomes "SELECT Customers"
        /// and the caret moves to 16.
        /// </summary>
        private void OnAutoCompleteListCloseUp(string selectedValue)
        {
            IFilterableValueList filLst = this.valueList as IFilterableValueList;
            filLst.RemoveFilter();
            // An empty selection leaves the text unchanged and raises no event.
            if (string.IsNullOrEmpty(selectedValue))
                return;

            string initialText = this.initialState.Text;
            int initialCaretPosition = this.initialState.CaretPos;
            StringBuilder sb = new StringBuilder();
            sb.Append(initialText.Substring(0, initialCaretPosition));
            sb.Append(selectedValue);
            sb.Append(initialText.Substring(initialCaretPosition));
            this.Editor.Text = sb.ToString();
            this.Editor.EditInfo.SelectionStart = initialCaretPosition + selectedValue.Length;

            if (this.CommitChanges != null)
                this.CommitChanges(this, EventArgs.Empty);
        }

        /// <summary>
        /// Immutable pair of editor text and caret position captured before the list opens.
        /// </summary>
        private class PreDropDownState
        {
            internal PreDropDownState(string text, int caretPos)
            {
                this.Text = text;
                this.CaretPos = caretPos;
            }
            public int CaretPos { get; private set; }
            public string Text { get; private set; }
        }

        #endregion Private Methods

        #region IValueListOwner Members

        /// <summary>
        /// The editor is the control that hosts the list.
        /// </summary>
        Control IValueListOwner.Control
        {
            get { return this.Editor; }
        }

        EmbeddableElementDisplayStyle IValueListOwner.DisplayStyle
        {
            get { return EmbeddableElementDisplayStyle.Office2013; }
        }

        Control IValueListOwner.EditControl
        {
            get { return null; }
        }

        ImageList IValueListOwner.ImageList
        {
            get { return null; }
        }

        bool IValueListOwner.IsDropDownList
        {
            get { return false; }
        }

        /// <summary>
        /// Close-up, focus and selection notifications are ignored; insertion happens only in
        /// OnSelectionChangeCommitted.
        /// </summary>
        void IValueListOwner.OnCloseUp()
        {
        }

        void IValueListOwner.OnListGotFocus()
        {
        }

        void IValueListOwner.OnSelectedItemChanged()
        {
        }

        void IValueListOwner.OnSelectionChangeCommitted()
        {
            var itemFilter = valueList.DropDown?.FilteredItems;
            // When a filter has matches and nothing is selected, the first match wins. Example:
            // typing "Cu" leaves Customers and Currency, so Customers is inserted; otherwise the
            // selected item is used.
            ValueListItem valueListItem = (itemFilter != null && itemFilter.Count > 0 && valueList.SelectedIndex < 0) ? itemFilter[0] : (valueList.SelectedItem as ValueListItem);
            // Items whose data value is not a DBEntity, or no item at all, commit nothing.
            DBEntity de = valueListItem?.DataValue as DBEntity;
            if (de != null)
                OnAutoCompleteListCloseUp(de.Name);
        }

        void IValueListOwner.ResolveValueListAppearance(ref AppearanceData appearance, AppearancePropFlags flags)
        {
            // List items are always drawn black on white.
            appearance.BackColor = Color.White;
            appearance.ForeColor = Color.Black;
            flags &= ~AppearancePropFlags.BackColor;
            flags &= ~AppearancePropFlags.BackColor2;
        }

        Infragistics.Win.UltraWinScrollBar.ScrollBarLook IValueListOwner.ScrollBarLook
        {
            get { return null; }
        }

        Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle IValueListOwner.ScrollBarViewStyle
        {
            get { return UltraWinScrollBar.ScrollBarViewStyle.Default; }
        }

        Size IValueListOwner.SizeOfImages
        {
            // Matches the 16 by 16 size expected for the embedded entity images.
            get { return new Size(16, 16); }
        }

        IUltraControl IValueListOwner.UltraControl
        {
            get { return null; }
        }

        ValueListsCollection IValueListOwner.ValueLists
        {
            get { return null; }
        }

        #endregion

        #region IAutoCompleteProvider

        bool IAutoCompleteProvider.InvokeRequired
        { get { return this.Editor.InvokeRequired; } }

        /// <summary>
        /// A new list is built on each read, with the table's schema as the second DBEntity
        /// argument.
        /// </summary>
        IList<DBEntity> IAutoCompleteProvider.Tables
        {
            get
            {
                var l = new List<DBEntity>();
                foreach (TableDescriptor t in tables)
                    l.Add(new DBEntity(t.Name, t.Schema, DBEntityType.Table));
                return l;
            }
        }

        /// <summary>
        /// Flattens every column of every table, passing the owning table's name as the second
        /// DBEntity argument.
        /// </summary>
        IList<DBEntity> IAutoCompleteProvider.Columns
        {
            get
            {
                var l = new List<DBEntity>();
                foreach (TableDescriptor t in this.tables)
                    foreach (ColumnDescriptor col in t.Columns)
                        l.Add(new DBEntity(col.Name, col.Table.Name, DBEntityType.Column));
                return l;
            }
        }

        /// <summary>
        /// The snapshot is stored before showing the list so it is already set when a marshalled
        /// call runs. This method returns true even when the list turns out to be empty.
        /// </summary>
        bool IAutoCompleteProvider.DropDown(IList<DBEntity> list, bool invokeRequired, string editorText, int editorCaretPosition)
        {
            initialState = new PreDropDownState(editorText, editorCaretPosition);

            if (invokeRequired)
            {
                DropDownDelegate del = new DropDownDelegate(this.ShowDropDownList);
                // BeginInvoke is asynchronous, so this method returns before the list appears.
                this.Editor.BeginInvoke(del, new object[] { list });
            }
            else
                this.ShowDropDownList(list);
            return true;
        }

        /// <summary>
        /// False until a list has been created.
        /// </summary>
        bool IAutoCompleteProvider.IsDroppedDown
        {
            get
            {
                IValueList vl = this.valueList;
                return vl != null && vl.IsDroppedDown;
            }
        }


        /// <summary>
        /// Returns true when the key is consumed by the list, false when the editor should still
        /// handle it. Keys not listed return false.
        /// </summary>
        bool IAutoCompleteProvider.OnKeyDown(int keyCode, int modifiers)
        {
            IValueList vl = this.valueList;
            var valueListOwner = this as IValueListOwner;
            var acp = this as IAutoCompleteProvider;
            Keys key = (Keys)keyCode;
            bool toReturn = false;
            switch (key)
            {
                case Keys.Escape:
                case Keys.Delete:
                    vl.CloseUp();
                    // Escape is consumed; Delete closes the list but still reaches the editor.
                    toReturn = key == Keys.Escape;
                    break;
                case Keys.Back:
                    int selectionStart = this.Editor.EditInfo.SelectionStart;
                    // Backspace is never consumed, and it closes the list only when the caret sits
                    // before the snapshot position.
                    if (selectionStart < this.initialState.CaretPos) // If backspace moves the caret before the starting point, we close the drop down
                        vl.CloseUp();
                    break;
                case Keys.Tab:
                    // Tab, Return, semicolon and period all commit the current item, close the
                    // list and are consumed.
                    valueListOwner.OnSelectionChangeCommitted();
                    vl.CloseUp();
                    toReturn = true;
                    break;
                case Keys.Return:
                case Keys.OemSemicolon: // We treat these (;.) just like enter/tab/return keys for selecting
                case Keys.OemPeriod: // the current item in the valueList
                    {
                        valueListOwner.OnSelectionChangeCommitted();
                        vl.CloseUp();
                        toReturn = true;
                    }
                    break;
                case Keys.Up:
                    // With nothing selected, the first item is selected before stepping, so the
                    // first Down moves from item 0.
                    if (vl.SelectedItemIndex < 0)
                        vl.SelectedItemIndex = 0;
                    vl.MoveNextItemPreviousItem(true);
                    toReturn = true;
                    break;
                case Keys.Down:
                    if (vl.SelectedItemIndex < 0)
                        vl.SelectedItemIndex = 0;
                    vl.MoveNextItemPreviousItem(false);
                    toReturn = true;
                    break;
                case Keys.Prior:
                    vl.ScrollPageUpPageDown(true);
                    toReturn = true;
                    break;
                case Keys.Next:
                    vl.ScrollPageUpPageDown(false);
                    toReturn = true;
                    break;
                case Keys.Home:
                    // Home passes false and End passes true to the same first-or-last move.
                    vl.MoveFirstItemLastItem(false);
                    toReturn = true;
                    break;
                case Keys.End:
                    vl.MoveFirstItemLastItem(true);
                    toReturn = true;
                    break;
            }
            return toReturn;
        }

        /// <summary>
        /// Keeps the buffer in step with typing and refilters. Example: "ab" then backspace filters
        /// on "a"; another backspace empties the buffer and closes the list. A backspace on an
        /// empty buffer also closes it.
        /// </summary>
        void IAutoCompleteProvider.OnKeyPress(char character)
        {
            IFilterableValueList filLst = this.valueList;

            if (character == CHAR_BACKSPACE)
            {
                if (this.charBuffer.Count > 0)
                    this.charBuffer.RemoveAt(this.charBuffer.Count - 1);
            }
            else
                this.charBuffer.Add(character);

            if (this.charBuffer.Count == 0)
            {
                ((IValueList)filLst).CloseUp();
                return;
            }

            string strEditorText = new string(this.charBuffer.ToArray());

            int filterResult = filLst.ApplyFilter(strEditorText, AutoSuggestFilterMode.StartsWith);
            // The filter returns the number of matches, and zero matches closes the list.
            if (filterResult == 0)
                ((IValueList)filLst).CloseUp();
        }

        event EventHandler IAutoCompleteProvider.CommitChanges
        {
            add { this.CommitChanges += value; }
            remove { this.CommitChanges -= value; }
        }
        #endregion // IAutoCompleteProvider

        /// <summary>
        /// The explicit interface method forwards to the public Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #region IDispose
        /// <summary>
        /// Disposes each cached image and clears its slot, so a later GetImage reloads it instead
        /// of returning a disposed bitmap.
        /// </summary>
        public void Dispose()
        {
            if (images != null)
            {
                for (int i = 0; i < images.Length; i++)
                {
                    Image img = images[i];
                    if (img != null)
                    {
                        images[i].Dispose();
                        images[i] = null;
                    }
                }
            }
        }

        #endregion IDispose
    }
}
