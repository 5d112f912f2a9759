// Stand-in for the Infragistics WPF data presenter (Infragistics.Windows.DataPresenter: XamDataGrid, XamDataPresenter, records, cells, events), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Infragistics.Controls.DataSource;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter.Events
{
    /// <summary>Arguments a handler can cancel; Handled stops the handlers after it.</summary>
    public abstract class CancelableRoutedEventArgs : RoutedEventArgs
    {
        public bool Cancel { get; set; }
    }

    public class CellChangedEventArgs : RoutedEventArgs
    {
        public CellChangedEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; private set; }
    }

    public class EditModeStartingEventArgs : CancelableRoutedEventArgs
    {
        public EditModeStartingEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; private set; }
    }

    /// <summary>Raised before a cell leaves edit mode; Editor holds the edited value, AcceptChanges says whether it is written to the cell.</summary>
    public class EditModeEndingEventArgs : CancelableRoutedEventArgs
    {
        public EditModeEndingEventArgs(Cell cell, ValueEditor editor, bool acceptChanges)
        {
            Cell = cell;
            Editor = editor;
            AcceptChanges = acceptChanges;
        }

        public Cell Cell { get; private set; }
        public ValueEditor Editor { get; private set; }
        public bool AcceptChanges { get; set; }
    }

    public class InitializeRecordEventArgs : RoutedEventArgs
    {
        public InitializeRecordEventArgs(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    public class RecordCollapsingEventArgs : CancelableRoutedEventArgs
    {
        public RecordCollapsingEventArgs(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    public class RecordCollapsedEventArgs : RoutedEventArgs
    {
        public RecordCollapsedEventArgs(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    public class RecordExpandedEventArgs : RoutedEventArgs
    {
        public RecordExpandedEventArgs(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    /// <summary>Raised before selected records are deleted; DisplayPromptMessage asks the user to confirm first.</summary>
    public class RecordsDeletingEventArgs : CancelableRoutedEventArgs
    {
        public RecordsDeletingEventArgs(DataRecordList records)
        {
            Records = records;
            DisplayPromptMessage = true;
        }

        public DataRecordList Records { get; private set; }
        public bool DisplayPromptMessage { get; set; }
    }

    public class SortedEventArgs : RoutedEventArgs
    {
        public SortedEventArgs(FieldLayout fieldLayout) { FieldLayout = fieldLayout; }
        public FieldLayout FieldLayout { get; private set; }
    }
}

namespace Infragistics.Windows.DataPresenter
{
    public static class DataPresenterCommands
    {
        public static readonly RoutedCommand DeleteSelectedDataRecords = new RoutedCommand("DeleteSelectedDataRecords", typeof(DataPresenterCommands));
    }

    /// <summary>
    /// Shows the items of DataSource as records whose cells are the fields of the default layout.
    /// Records follow the layout's sort order; filters mark records as filtered out.
    /// </summary>
    public abstract class DataPresenterBase : Control
    {
        public static readonly DependencyProperty DataSourceProperty = Dp.Register<DataPresenterBase>("DataSource", typeof(IEnumerable), null, OnDataSourceChanged);

        private readonly FieldLayoutCollection fieldLayouts;
        private readonly List<Record> records = new List<Record>();
        private readonly RecordCollection recordCollection;
        private FieldLayout defaultFieldLayout;
        private FieldSettings fieldSettings = new FieldSettings();
        private FieldLayoutSettings fieldLayoutSettings = new FieldLayoutSettings();
        private DataRecord addRecord;

        static DataPresenterBase()
        {
            CommandManager.RegisterClassCommandBinding(typeof(DataPresenterBase), new CommandBinding(DataPresenterCommands.DeleteSelectedDataRecords,
                (s, e) => ((DataPresenterBase)s).DeleteSelectedDataRecords(), (s, e) => e.CanExecute = ((DataPresenterBase)s).SelectedDataRecords.Any()));
        }

        protected DataPresenterBase()
        {
            fieldLayouts = new FieldLayoutCollection(this);
            recordCollection = new RecordCollection(records, this);
        }

        public IEnumerable DataSource { get { return (IEnumerable)GetValue(DataSourceProperty); } set { SetValue(DataSourceProperty, value); } }
        public FieldLayoutCollection FieldLayouts { get { return fieldLayouts; } }
        public FieldSettings FieldSettings { get { return fieldSettings; } set { fieldSettings = value ?? new FieldSettings(); } }
        public FieldLayoutSettings FieldLayoutSettings { get { return fieldLayoutSettings; } set { fieldLayoutSettings = value ?? new FieldLayoutSettings(); } }
        public RecordCollection Records { get { return recordCollection; } }

        public FieldLayout DefaultFieldLayout
        {
            get { return defaultFieldLayout ?? fieldLayouts.FirstOrDefault(); }
            set
            {
                if (value != null && !fieldLayouts.Contains(value)) fieldLayouts.Add(value);
                defaultFieldLayout = value;
                RefreshRecords();
            }
        }

        /// <summary>
        /// Setting this only stores the record and raises nothing, unlike Infragistics, which
        /// raises RecordActivating, where a handler can refuse the change, and then
        /// RecordActivated. ActiveCell below likewise stores the cell and its record without any
        /// activation events.
        /// </summary>
        public Record ActiveRecord { get; set; }

        private Cell activeCell;

        /// <summary>The cell with the focus; setting it activates its record.</summary>
        public Cell ActiveCell
        {
            get { return activeCell; }
            set { activeCell = value; if (value != null) ActiveRecord = value.Record; }
        }

        private readonly DataPresenterScrollInfo scrollInfo = new DataPresenterScrollInfo();

        /// <summary>The scroll offsets of the records area.</summary>
        public DataPresenterScrollInfo ScrollInfo { get { return scrollInfo; } }

        /// <summary>
        /// These are plain CLR events that only this presenter's subscribers receive, unlike
        /// Infragistics, which declares them as routed events that bubble up the element tree, so a
        /// handler attached through AddHandler on an ancestor element never runs here.
        /// </summary>
        public event EventHandler<InitializeRecordEventArgs> InitializeRecord;
        public event EventHandler<CellChangedEventArgs> CellChanged;
        public event EventHandler<EditModeStartingEventArgs> EditModeStarting;
        public event EventHandler<EditModeEndingEventArgs> EditModeEnding;
        public event EventHandler<RecordsDeletingEventArgs> RecordsDeleting;
        public event EventHandler<RecordCollapsingEventArgs> RecordCollapsing;
        public event EventHandler<RecordCollapsedEventArgs> RecordCollapsed;
        public event EventHandler<RecordExpandedEventArgs> RecordExpanded;
        public event EventHandler<SortedEventArgs> Sorted;

        internal void OnInitializeRecord(InitializeRecordEventArgs e) { Raise(InitializeRecord, e); }
        internal void OnCellChanged(CellChangedEventArgs e) { Raise(CellChanged, e); }
        internal void OnEditModeStarting(EditModeStartingEventArgs e) { Raise(EditModeStarting, e); }
        internal void OnEditModeEnding(EditModeEndingEventArgs e) { Raise(EditModeEnding, e); }
        internal void OnRecordCollapsing(RecordCollapsingEventArgs e) { Raise(RecordCollapsing, e); }
        internal void OnRecordCollapsed(RecordCollapsedEventArgs e) { Raise(RecordCollapsed, e); }
        internal void OnRecordExpanded(RecordExpandedEventArgs e) { Raise(RecordExpanded, e); }

        /// <summary>Calls the handlers in turn until one marks the arguments handled.</summary>
        private void Raise<T>(EventHandler<T> handler, T e) where T : RoutedEventArgs
        {
            if (handler == null) return;
            foreach (EventHandler<T> h in handler.GetInvocationList())
            {
                h(this, e);
                if (e.Handled) break;
            }
        }

        /// <summary>Runs a DataPresenterCommands command on this presenter; false when it cannot run now.</summary>
        public bool ExecuteCommand(RoutedCommand command)
        {
            if (!command.CanExecute(null, this)) return false;
            command.Execute(null, this);
            return true;
        }

        /// <summary>True when the cell belongs to a record of this presenter (there is no viewport to scroll here).</summary>
        public bool BringCellIntoView(Cell cell)
        {
            return cell != null && cell.Record.DataPresenter == this;
        }

        /// <summary>True when the record belongs to this presenter (there is no viewport to scroll here).</summary>
        public bool BringRecordIntoView(Record record)
        {
            return record != null && record.DataPresenter == this;
        }

        /// <summary>The selected records, in the order shown.</summary>
        public SelectedItemHolder SelectedItems
        {
            // Builds a new snapshot on every read and exposes only Records, unlike Infragistics,
            // whose SelectedItemHolder also has Cells and Fields collections for selected cells
            // and fields.
            get { return new SelectedItemHolder(new SelectedRecordCollection(records.Where(r => r.IsSelected).ToList())); }
        }

        /// <summary>The records of the data source in their sort order and the add record.</summary>
        public RecordManager RecordManager { get { return new RecordManager(this, records); } }

        public void ClearCustomizations(CustomizationType customizations)
        {
            foreach (var layout in fieldLayouts)
            {
                if ((customizations & CustomizationType.GroupingAndSorting) != 0) layout.SortedFields.Clear();
                if ((customizations & CustomizationType.RecordFilters) != 0) layout.RecordFilters.Clear();
            }
        }

        private IEnumerable<DataRecord> SelectedDataRecords
        {
            get { return records.OfType<DataRecord>().Where(r => r.IsSelected && !r.IsAddRecord); }
        }

        private void DeleteSelectedDataRecords()
        {
            var selected = SelectedDataRecords.ToList();
            if (selected.Count == 0) return;
            var args = new RecordsDeletingEventArgs(new DataRecordList(selected));
            Raise(RecordsDeleting, args);
            if (args.Cancel) return;
            if (args.DisplayPromptMessage && MessageBox.Show(string.Format("Delete {0} record(s)?", selected.Count), "Delete", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
            var view = DataSource as ICollectionView;
            var list = (view != null ? view.SourceCollection : DataSource) as IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize) throw new InvalidOperationException("The data source does not allow removing items.");
            foreach (var record in selected) list.Remove(record.DataItem);
            if (!(list is INotifyCollectionChanged)) RefreshRecords();
        }

        /// <summary>Adds a new item to the data source with the values entered in the add record.</summary>
        internal void CommitAddRecord(IDictionary<Field, object> values)
        {
            var view = DataSource as ICollectionView;
            var list = (view != null ? view.SourceCollection : DataSource) as IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize) throw new InvalidOperationException("The data source does not allow adding items.");
            var bindingList = list as IBindingList;
            object item;
            if (bindingList != null && bindingList.AllowNew) item = bindingList.AddNew();
            else
            {
                var itemType = list.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
                list.Add(item = Activator.CreateInstance(itemType ?? typeof(object)));
            }
            foreach (var pair in values)
            {
                var property = TypeDescriptor.GetProperties(item)[pair.Key.Name];
                if (property != null && !property.IsReadOnly) property.SetValue(item, pair.Value);
            }
            var editable = item as IEditableObject;
            if (editable != null) editable.EndEdit();
            if (!(list is INotifyCollectionChanged)) RefreshRecords();
        }

        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var presenter = (DataPresenterBase)d;
            var oldSource = e.OldValue as INotifyCollectionChanged;
            if (oldSource != null) oldSource.CollectionChanged -= presenter.OnSourceCollectionChanged;
            var newSource = e.NewValue as INotifyCollectionChanged;
            if (newSource != null) newSource.CollectionChanged += presenter.OnSourceCollectionChanged;
            presenter.RefreshRecords();
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { RefreshRecords(); }

        internal void OnLayoutChanged(FieldLayout layout, string property)
        {
            if (property != "SortedFields" || layout != DefaultFieldLayout) return;
            RefreshRecords();
            Raise(Sorted, new SortedEventArgs(layout));
        }

        /// <summary>Builds the records from the data source, keeping the records of items already shown, in the layout's sort order.</summary>
        internal void RefreshRecords()
        {
            var items = DataSource != null ? DataSource.Cast<object>().ToList() : new List<object>();
            var layout = DefaultFieldLayout;
            if (layout == null && items.Count > 0) fieldLayouts.Add(layout = new FieldLayout());
            if (layout != null && items.Count > 0 && layout.Fields.Count == 0 && (layout.Settings.AutoGenerateFields ?? fieldLayoutSettings.AutoGenerateFields ?? true))
                layout.GenerateFields(items[0]);

            var existing = records.OfType<DataRecord>().Where(r => r.DataItem != null).GroupBy(r => r.DataItem).ToDictionary(g => g.Key, g => g.First());
            var created = new List<DataRecord>();
            var result = items.Select(item =>
            {
                DataRecord record;
                if (!existing.TryGetValue(item, out record)) created.Add(record = new DataRecord(this, item));
                return record;
            }).ToList();

            if (layout != null && layout.SortedFields.Count > 0)
            {
                var comparer = Comparer<object>.Create(FilterValues.Compare);
                IOrderedEnumerable<DataRecord> ordered = null;
                foreach (var sort in layout.SortedFields)
                {
                    var name = sort.FieldName;
                    Func<DataRecord, object> key = r => layout.Fields.Contains(name) ? r.Cells[name].Value : null;
                    var descending = sort.Direction == ListSortDirection.Descending;
                    ordered = ordered == null
                        ? (descending ? result.OrderByDescending(key, comparer) : result.OrderBy(key, comparer))
                        : (descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
                }
                result = ordered.ToList();
            }

            records.Clear();
            records.AddRange(result);
            var allowAddNew = layout != null && (layout.Settings.AllowAddNew ?? fieldLayoutSettings.AllowAddNew ?? false);
            if (!allowAddNew) addRecord = null;
            else
            {
                if (addRecord == null) addRecord = new DataRecord(this, null) { IsAddRecord = true };
                var onTop = (layout.Settings.AddNewRecordLocation ?? fieldLayoutSettings.AddNewRecordLocation) == AddNewRecordLocation.OnTopFixed;
                addRecord.FixedLocation = onTop ? FixedRecordLocation.FixedToTop : FixedRecordLocation.Scrollable;
                records.Insert(onTop ? 0 : records.Count, addRecord);
            }
            if (ActiveRecord != null && !records.Contains(ActiveRecord)) ActiveRecord = null;
            foreach (var record in created) OnInitializeRecord(new InitializeRecordEventArgs(record));
        }
    }

    public class XamDataGrid : DataPresenterBase { }

    public class XamDataPresenter : DataPresenterBase { }

    /// <summary>Horizontal and vertical scroll offsets of a presenter; an offset is never negative.</summary>
    public class DataPresenterScrollInfo
    {
        public double HorizontalOffset { get; private set; }
        public double VerticalOffset { get; private set; }
        public void SetHorizontalOffset(double offset) { HorizontalOffset = Math.Max(0, offset); }
        public void SetVerticalOffset(double offset) { VerticalOffset = Math.Max(0, offset); }
    }

    /// <summary>Lets the user choose which fields of a presenter are shown.</summary>
    public class FieldChooser : Control
    {
        public static readonly DependencyProperty DataPresenterProperty = Dp.Register<FieldChooser>("DataPresenter", typeof(DataPresenterBase));

        public DataPresenterBase DataPresenter { get { return (DataPresenterBase)GetValue(DataPresenterProperty); } set { SetValue(DataPresenterProperty, value); } }
    }

    public class RecordCollection : ReadOnlyCollection<Record>
    {
        private readonly DataPresenterBase presenter;

        internal RecordCollection(IList<Record> list, DataPresenterBase presenter) : base(list) { this.presenter = presenter; }

        /// <summary>Sorts the records again by the layout's sort order (after values changed).</summary>
        public void RefreshSort() { presenter.RefreshRecords(); }
    }

    public class SelectedRecordCollection : ReadOnlyCollection<Record>
    {
        public SelectedRecordCollection(IList<Record> list) : base(list) { }
    }

    public class SelectedItemHolder
    {
        internal SelectedItemHolder(SelectedRecordCollection records) { Records = records; }
        public SelectedRecordCollection Records { get; private set; }
    }

    /// <summary>Access to the data records: Sorted in view order; CommitAddRecord ends an entry in the add record.</summary>
    public class RecordManager
    {
        private readonly DataPresenterBase presenter;
        private readonly IList<Record> records;

        internal RecordManager(DataPresenterBase presenter, IList<Record> records)
        {
            this.presenter = presenter;
            this.records = records;
        }

        public IEnumerable<DataRecord> Sorted { get { return records.OfType<DataRecord>().Where(r => !r.IsAddRecord).ToList(); } }

        public DataRecord CurrentAddRecord { get { return records.OfType<DataRecord>().FirstOrDefault(r => r.IsAddRecord); } }

        /// <summary>Adds the values entered in the add record to the data source as a new item.</summary>
        public void CommitAddRecord()
        {
            var addRecord = CurrentAddRecord;
            if (addRecord != null) addRecord.Update();
        }
    }

    public class DataRecordList : ReadOnlyCollection<DataRecord>
    {
        public DataRecordList(IList<DataRecord> list) : base(list) { }
    }

    /// <summary>A row of a presenter.</summary>
    public abstract class Record
    {
        private bool isSelected, isExpanded;

        protected Record(DataPresenterBase dataPresenter) { DataPresenter = dataPresenter; }

        public DataPresenterBase DataPresenter { get; private set; }
        public Record ParentRecord { get; internal set; }
        public DataRecord ParentDataRecord { get { var p = ParentRecord; while (p != null && !(p is DataRecord)) p = p.ParentRecord; return (DataRecord)p; } }
        public FixedRecordLocation FixedLocation { get; set; }
        public bool IsFixed { get { return FixedLocation != FixedRecordLocation.Scrollable; } }

        public bool IsActive
        {
            get { return DataPresenter.ActiveRecord == this; }
            set { if (value) DataPresenter.ActiveRecord = this; else if (IsActive) DataPresenter.ActiveRecord = null; }
        }

        /// <summary>Selecting a record clears the others when the presenter selects single records.</summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value && (DataPresenter.FieldLayoutSettings.SelectionTypeRecord ?? SelectionType.Extended) == SelectionType.Single)
                    foreach (var other in DataPresenter.Records) if (other != this) other.isSelected = false;
                isSelected = value;
            }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value == isExpanded) return;
                if (!value)
                {
                    var collapsing = new RecordCollapsingEventArgs(this);
                    DataPresenter.OnRecordCollapsing(collapsing);
                    if (collapsing.Cancel) return;
                }
                isExpanded = value;
                if (value) DataPresenter.OnRecordExpanded(new RecordExpandedEventArgs(this));
                else DataPresenter.OnRecordCollapsed(new RecordCollapsedEventArgs(this));
            }
        }
    }

    /// <summary>
    /// The record of one data item; bound cells read and write the item's properties, unbound cells keep
    /// their own values. The add record has no item: Update adds one to the data source with its values.
    /// </summary>
    public class DataRecord : Record
    {
        private readonly Dictionary<Field, Cell> cells = new Dictionary<Field, Cell>();
        private readonly Dictionary<Field, object> unboundValues = new Dictionary<Field, object>();
        private readonly CellCollection cellCollection;

        internal DataRecord(DataPresenterBase dataPresenter, object dataItem) : base(dataPresenter)
        {
            DataItem = dataItem;
            cellCollection = new CellCollection(this);
        }

        public object DataItem { get; private set; }
        public CellCollection Cells { get { return cellCollection; } }
        /// <summary>True for the empty record where a new item is entered (shown when the layout allows adding).</summary>
        public bool IsAddRecord { get; internal set; }
        internal FieldLayout FieldLayout { get { return DataPresenter.DefaultFieldLayout; } }

        /// <summary>True when a filter of the layout rejects one of the record's cell values.</summary>
        public bool? IsFilteredOut
        {
            get
            {
                var layout = FieldLayout;
                return layout != null && layout.RecordFilters.Any(f => f.Field != null && !f.IsMatch(GetCell(f.Field).Value));
            }
        }

        /// <summary>Ends a cell edit still open and commits the item when it supports editing transactions.</summary>
        public void Update()
        {
            foreach (var cell in cells.Values.Where(c => c.IsInEditMode).ToList()) cell.EndEditMode();
            if (IsAddRecord)
            {
                if (unboundValues.Count == 0) return;
                var values = new Dictionary<Field, object>(unboundValues);
                unboundValues.Clear();
                DataPresenter.CommitAddRecord(values);
                return;
            }
            var editable = DataItem as IEditableObject;
            if (editable != null) editable.EndEdit();
        }

        internal Cell GetCell(Field field)
        {
            Cell cell;
            if (!cells.TryGetValue(field, out cell)) cells.Add(field, cell = new Cell(this, field));
            return cell;
        }

        private PropertyDescriptor Property(Field field)
        {
            return DataItem == null || field.Name == null ? null : TypeDescriptor.GetProperties(DataItem)[field.Name];
        }

        /// <summary>An element whose Tag is bound with the field's AlternateBinding against the data item.</summary>
        private FrameworkElement AlternateBindingTarget(Field field)
        {
            var target = new FrameworkElement { DataContext = DataItem };
            BindingOperations.SetBinding(target, FrameworkElement.TagProperty, field.AlternateBinding);
            return target;
        }

        internal object GetValue(Field field)
        {
            if (field.AlternateBinding != null) return AlternateBindingTarget(field).Tag;
            var property = Property(field);
            if (property != null) return property.GetValue(DataItem);
            object value;
            return unboundValues.TryGetValue(field, out value) ? value : null;
        }

        internal void SetValue(Field field, object value)
        {
            if (field.AlternateBinding != null)
            {
                var binding = field.AlternateBinding as Binding;
                if (binding == null || (binding.Mode != BindingMode.TwoWay && binding.Mode != BindingMode.OneWayToSource))
                    throw new InvalidOperationException("The field " + field.Name + " is bound one way.");
                var target = AlternateBindingTarget(field);
                target.Tag = value;
                BindingOperations.GetBindingExpression(target, FrameworkElement.TagProperty).UpdateSource();
                return;
            }
            var property = Property(field);
            if (property == null) unboundValues[field] = value;
            else if (property.IsReadOnly) throw new InvalidOperationException("The field " + field.Name + " is read-only.");
            else property.SetValue(DataItem, value);
        }
    }

    public class CellCollection : IEnumerable<Cell>
    {
        private readonly DataRecord record;

        internal CellCollection(DataRecord record) { this.record = record; }

        public Cell this[string fieldName] { get { return record.GetCell(record.FieldLayout.Fields[fieldName]); } }
        public Cell this[Field field] { get { return record.GetCell(field); } }
        public int Count { get { return record.FieldLayout != null ? record.FieldLayout.Fields.Count : 0; } }

        public IEnumerator<Cell> GetEnumerator()
        {
            var fields = record.FieldLayout != null ? record.FieldLayout.Fields.ToList() : new List<Field>();
            return fields.Select(record.GetCell).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The value of a field in a record. While it is edited the value lives in an editor until EndEditMode writes it.</summary>
    public class Cell
    {
        private ValueEditor editor;
        private CellValuePresenter presenter;

        internal Cell(DataRecord record, Field field)
        {
            Record = record;
            Field = field;
        }

        public DataRecord Record { get; private set; }
        public Field Field { get; private set; }
        public bool IsInEditMode { get { return editor != null; } }

        public object Value
        {
            get { return Record.GetValue(Field); }
            set
            {
                Record.SetValue(Field, value);
                if (presenter != null) presenter.Content = value;
            }
        }

        internal CellValuePresenter Presenter
        {
            get { return presenter ?? (presenter = new CellValuePresenter(this)); }
        }

        /// <summary>
        /// Puts the cell in edit mode with an editor of the type the field's editor style targets
        /// (a text editor otherwise); false when the field is not editable or a handler cancels.
        /// </summary>
        public bool StartEditMode()
        {
            if (editor != null) return true;
            if (!Field.ResolvedAllowEdit) return false;
            var starting = new EditModeStartingEventArgs(this);
            Record.DataPresenter.OnEditModeStarting(starting);
            if (starting.Cancel) return false;
            var style = Field.Settings.EditorStyle;
            // When the field's EditorStyle does not target a concrete ValueEditor, every data type
            // gets a XamTextEditor in this stub, unlike Infragistics, which picks the default
            // editor from the field's data type, for example a numeric editor for numbers.
            var type = style != null && typeof(ValueEditor).IsAssignableFrom(style.TargetType) && !style.TargetType.IsAbstract ? style.TargetType : typeof(XamTextEditor);
            editor = (ValueEditor)Activator.CreateInstance(type);
            if (style != null) editor.Style = style;
            editor.Value = Value;
            editor.ValueChanged += (s, e) => Record.DataPresenter.OnCellChanged(new CellChangedEventArgs(this));
            return true;
        }

        /// <summary>Leaves edit mode, writing the editor's value unless a handler cancels or refuses the change.</summary>
        public void EndEditMode()
        {
            if (editor == null) return;
            var ending = new EditModeEndingEventArgs(this, editor, true);
            Record.DataPresenter.OnEditModeEnding(ending);
            if (ending.Cancel) return;
            var value = editor.Value;
            editor = null;
            if (ending.AcceptChanges) Value = value;
        }
    }

    /// <summary>The element showing a cell's value; its brush and style properties are set through the field's CellValuePresenterStyle.</summary>
    public class CellValuePresenter : ContentControl
    {
        public static readonly DependencyProperty BackgroundActiveProperty = Dp.Register<CellValuePresenter>("BackgroundActive", typeof(Brush));
        public static readonly DependencyProperty BackgroundHoverProperty = Dp.Register<CellValuePresenter>("BackgroundHover", typeof(Brush));
        public static readonly DependencyProperty BackgroundSelectedProperty = Dp.Register<CellValuePresenter>("BackgroundSelected", typeof(Brush));
        public static readonly DependencyProperty BorderActiveBrushProperty = Dp.Register<CellValuePresenter>("BorderActiveBrush", typeof(Brush));
        public static readonly DependencyProperty BorderFieldSelectedBrushProperty = Dp.Register<CellValuePresenter>("BorderFieldSelectedBrush", typeof(Brush));
        public static readonly DependencyProperty BorderHoverBrushProperty = Dp.Register<CellValuePresenter>("BorderHoverBrush", typeof(Brush));
        public static readonly DependencyProperty BorderPrimaryBrushProperty = Dp.Register<CellValuePresenter>("BorderPrimaryBrush", typeof(Brush));
        public static readonly DependencyProperty BorderSelectedBrushProperty = Dp.Register<CellValuePresenter>("BorderSelectedBrush", typeof(Brush));
        public static readonly DependencyProperty ForegroundStyleProperty = Dp.Register<CellValuePresenter>("ForegroundStyle", typeof(Style));
        public static readonly DependencyProperty ForegroundActiveStyleProperty = Dp.Register<CellValuePresenter>("ForegroundActiveStyle", typeof(Style));
        public static readonly DependencyProperty ForegroundFieldSelectedStyleProperty = Dp.Register<CellValuePresenter>("ForegroundFieldSelectedStyle", typeof(Style));
        public static readonly DependencyProperty ForegroundHoverStyleProperty = Dp.Register<CellValuePresenter>("ForegroundHoverStyle", typeof(Style));
        public static readonly DependencyProperty ForegroundPrimaryStyleProperty = Dp.Register<CellValuePresenter>("ForegroundPrimaryStyle", typeof(Style));
        public static readonly DependencyProperty ForegroundSelectedStyleProperty = Dp.Register<CellValuePresenter>("ForegroundSelectedStyle", typeof(Style));
        public static readonly DependencyProperty IsMouseOverRecordProperty = Dp.Register<CellValuePresenter>("IsMouseOverRecord", typeof(bool), false);
        public static readonly DependencyProperty IsRecordSelectedProperty = Dp.Register<CellValuePresenter>("IsRecordSelected", typeof(bool), false);

        public CellValuePresenter() { }

        internal CellValuePresenter(Cell cell)
        {
            Cell = cell;
            DataContext = cell.Record;
            Content = cell.Value;
            if (cell.Field.Settings.CellValuePresenterStyle != null) Style = cell.Field.Settings.CellValuePresenterStyle;
            IsRecordSelected = cell.Record.IsSelected;
        }

        public Cell Cell { get; private set; }
        public Field Field { get { return Cell != null ? Cell.Field : null; } }
        public bool IsRecordSelected { get { return (bool)GetValue(IsRecordSelectedProperty); } set { SetValue(IsRecordSelectedProperty, value); } }

        /// <summary>The presenter of the cell, made on first request with the field's presenter style.</summary>
        public static CellValuePresenter FromCell(Cell cell)
        {
            // Always returns a presenter for a non-null cell, creating one on first request even
            // when nothing is on screen, unlike Infragistics, which returns null for a cell whose
            // element has not been generated because it is out of view.
            return cell != null ? cell.Presenter : null;
        }
    }

    /// <summary>The element holding a cell's label and value presenter.</summary>
    public class CellPresenter : ContentControl { }

    /// <summary>The area of a data record holding its cells; its brushes are set through the presenter's record cell area style.</summary>
    public class DataRecordCellArea : Control
    {
        public static readonly DependencyProperty BackgroundActiveProperty = Dp.Register<DataRecordCellArea>("BackgroundActive", typeof(Brush));
        public static readonly DependencyProperty BackgroundHoverProperty = Dp.Register<DataRecordCellArea>("BackgroundHover", typeof(Brush));
        public static readonly DependencyProperty BackgroundSelectedProperty = Dp.Register<DataRecordCellArea>("BackgroundSelected", typeof(Brush));
        public static readonly DependencyProperty BorderActiveBrushProperty = Dp.Register<DataRecordCellArea>("BorderActiveBrush", typeof(Brush));
        public static readonly DependencyProperty BorderHoverBrushProperty = Dp.Register<DataRecordCellArea>("BorderHoverBrush", typeof(Brush));
        public static readonly DependencyProperty BorderSelectedBrushProperty = Dp.Register<DataRecordCellArea>("BorderSelectedBrush", typeof(Brush));
        public static readonly DependencyProperty ForegroundHoverStyleProperty = Dp.Register<DataRecordCellArea>("ForegroundHoverStyle", typeof(Style));
    }
}
