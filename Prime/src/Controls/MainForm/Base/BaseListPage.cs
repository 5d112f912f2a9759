/*
 * Shows the children of a selected menu node as rows in an Infragistics-based grid, and reports
 * grid selection and activation back to the main window. UpdateData is the central path. It asks
 * subclass hooks for the parent's reference items and keeps only those NodeCanBeMyChild accepts.
 * It clones and converts them into binding items and pushes them into a DataSourceCache. It then
 * attaches the cache's bindable list to the grid and runs template, filter and post-update steps
 * through DispatchHelper on the grid dispatcher at SystemIdle priority. LoadedData remembers each
 * parent's previous keys for the next cache update. The isInUse flag, set by UpdateData and
 * cleared by Hide, gates selection forwarding to ItemHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using System.Collections.ObjectModel;
using System.Windows;
using Prime.Client.Controls.Grids;
using Prime.Client.Caching;
using Prime.Client.Tools;
using Prime.DataObjects;
using Prime.CacheInterfaces;
using Prime.Client.Controls.Menu;
using Prime;

namespace Prime.Client.Controls.MainForm.Base
{
    /// <summary>
    /// TReferenceData is what GetAll returns; each item is cloned and turned into a TBindingData
    /// for the grid, and TParentKey is the type that the parent's MyId is cast to.
    /// </summary>
    public abstract class BaseListPage<TBindingData, TReferenceData, TKey, TParentKey> : UserControl, IContentControl
        where TBindingData : class, IChangeable, IPrimeData, IEquatable<TBindingData>, IUpdatable<TBindingData>,
            Prime.Messaging.Binary.IBinarySerializable, new()
        where TReferenceData : class, IChangeable, IPrimeData, IEquatable<TReferenceData>, IUpdatable<TReferenceData>,
            Prime.Messaging.Binary.IBinarySerializable, ICloneable, new()
        where TKey : IEquatable<TKey>
    {
        public delegate void VoidDelegate();
        /// <summary>
        /// Raised by DataUpdated, which is attached to the grid's DataUpdated event only when the
        /// layout is initialized with allowEdit set.
        /// </summary>
        public event VoidDelegate DataUpdatedEvent;
        #region Protected Fields
        /// <summary>
        /// Used to store the data in memory
        /// </summary>
        protected Dictionary<string, Dictionary<string, TBindingData>> LoadedData { get; set; }

        /// <summary>
        /// Use this iff you are sure, that new list is not equal to the old one.
        /// </summary>
        private bool UpdateTemplate { get; set; }
        /// <summary>
        /// Use this, if the filter is allready set
        /// </summary>
        private bool PreventFilterUpdate { get; set; }

        /// <summary>
        /// Holds the binding items of the current parent; its bindable list is the grid's default
        /// data source.
        /// </summary>
        protected DataSourceCache<TBindingData> Cache { get; set; }

        /// <summary>
        /// Passed to IsVisible in NodeCanBeMyChild, so SetCurrentParent must set it before the
        /// children are filtered.
        /// </summary>
        protected bool CurrentParentIsActive { get; set; }

        /// <summary>
        /// Set by SetCurrentParent and returned by GetCurrentId as the value that FilterField is
        /// compared with.
        /// </summary>
        protected TParentKey CurrentParentId { get; set; }
        #endregion

        #region Public Fields
        /// <summary>
        /// Type of Items shown left above in the Tabs (patient, sample, Host...)
        /// </summary>
        public string DisplayType { get; set; }

        /// <summary>
        /// List of Filter to apply to this Page
        /// </summary>
        protected virtual List<string> FilterFields { get; set; }

        public bool HasChanges { get; set; }

        /// <summary>
        /// An empty string means no parent-id condition is added in RefreshCurrentFilter; overrides
        /// name the grid field that must equal GetCurrentId.
        /// </summary>
        protected virtual string FilterField
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// When not empty, names the field that RefreshCurrentFilter restricts to true unless the
        /// current filter id is in GetDeactivatedList.
        /// </summary>
        protected virtual string ActiveFilterField
        {
            get { return string.Empty; }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Set at the start of each UpdateData; DoubleClick reads its HasChildren to decide between
        /// navigating and editing.
        /// </summary>
        public MenuDependencyItem CurrentParent { get; set; }

        /// <summary>
        /// ProfileItem of the Seleted Item
        /// </summary>
        public MenuDependencyItem CurrentMenuItem { get; set; }
        #endregion

        /// <summary>
        /// Created in the constructor and used as this control's Content, so every data and layout
        /// step goes through it.
        /// </summary>
        protected GridControlBase MyGrid { get; set; }
        #region IContentControl Members

        public string Header { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Receives selection changes from ItemSelected as ("List", previous item, new item).
        /// </summary>
        public virtual ISelectedItemHandler ItemHandler { get; set; }
        #endregion

        protected BaseListPage()
        {
            Cache = new DataSourceCache<TBindingData>();
            // LoadedData maps a parent Key to a dictionary of that parent's binding items by their
            // Key.
            LoadedData = new Dictionary<string, Dictionary<string, TBindingData>>();

            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;

            MyGrid = new GridControlBase();
            Content = MyGrid;
            MyGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
            MyGrid.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            MyGrid.VerticalAlignment = VerticalAlignment.Stretch;
            MyGrid.VerticalContentAlignment = VerticalAlignment.Stretch;

            // The same App.LayoutLimited value both limits layout changes and prevents the grid
            // from loading templates.
            MyGrid.DoLimitLayoutChange = App.LayoutLimited;
            MyGrid.PreventTemplateLoad = App.LayoutLimited;

            Style = (Style)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetResource("FadeStyle");
            Tag = "Show";
            Tag = "";

            // Starting with true makes the first UpdateData apply the template even though
            // templateChanged is false while CurrentParent is still null.
            UpdateTemplate = true;
        }

        public void UpdateData(MenuDependencyItem item)
        {
            try
            {
                // Every BeginInit is matched by the EndInit in the finally block, even when
                // loading throws.
                MyGrid.BeginInit();
                // Computed before CurrentParent is overwritten, because it compares the new item's
                // DisplayType with the previous parent's; a first call or a null item gives false.
                var templateChanged = item != null && CurrentParent != null && (item.DisplayType != CurrentParent.DisplayType || DoUpdateTemplate(item));
                CurrentParent = item;
                SetCurrentParent(item);

                // IsUpdating stays true for the whole reload and is reset in finally.
                MyGrid.ColumnPicker.IsUpdating = true;
                DispatchHelper.Invoke(MyGrid.GridDispatcher, MyGrid.ClearSelection, System.Windows.Threading.DispatcherPriority.SystemIdle);

                if (item != null)
                {
                    // The subclass prepares its data for this key before GetAll reads it.
                    IntializeDataCache(item.Key);

                    var references = GetAll(item.Key);

                    var newList = new List<TBindingData>();
                    var newDictionay = new Dictionary<string, TBindingData>();
                    foreach (var reference in references)
                    {
                        if (!NodeCanBeMyChild(reference))
                            continue;
                        // A clone is converted, so the binding item is built from a copy and not
                        // from the object in the list GetAll returned; a null result from the
                        // conversion is skipped.
                        var entity = GetNewDataSourceEntitiyFromEntity((TReferenceData)((ICloneable)reference).Clone());
                        if (entity == null)
                            continue;
                        newList.Add(entity);
                        // Dictionary.Add throws on a duplicate Key; the outer catch then hands the
                        // exception to Globals.HandleException before Cache.Update and LoadedData
                        // run.
                        newDictionay.Add(entity.Key, entity);
                    }
                    // Passes the new items together with the keys loaded for this parent last
                    // time, or an empty list on the first load or after ClearLoad; for example, a
                    // previous load of A and B gives old keys [A, B].
                    Cache.Update(newList, LoadedData.ContainsKey(CurrentParent.Key) ? new List<string>(LoadedData[CurrentParent.Key].Keys) : new List<string>(), true);

                    // Remove does nothing for an absent key, so the following Add never meets a
                    // duplicate parent key.
                    LoadedData.Remove(CurrentParent.Key);
                    LoadedData.Add(CurrentParent.Key, newDictionay);

                    MyGrid.AttachDataSource(GetDataSource(), true);

                    // The template is applied only after the constructor or ReapplyTemplate set
                    // UpdateTemplate, or when the display type changed; the flag is cleared first
                    // so the next load skips it.
                    if (UpdateTemplate || templateChanged)
                    {
                        UpdateTemplate = false;
                        DispatchHelper.Invoke(MyGrid.GridDispatcher, BeforeApplyTemplate, System.Windows.Threading.DispatcherPriority.SystemIdle);
                        DispatchHelper.Invoke(MyGrid.GridDispatcher, MyGrid.ApplyCurrentTemplate, System.Windows.Threading.DispatcherPriority.SystemIdle);
                    }
                    // Filter refresh runs unless PreventFilterUpdate is set.
                    if (!PreventFilterUpdate)
                    {
                        PreventFilterUpdate = false;
                        DispatchHelper.Invoke(MyGrid.GridDispatcher, RefreshCurrentFilter, System.Windows.Threading.DispatcherPriority.SystemIdle);
                    }
                }

                // Runs even when item is null, so AfterUpdateData overrides must allow for an
                // empty page.
                DispatchHelper.Invoke(MyGrid.GridDispatcher, AfterUpdateData, System.Windows.Threading.DispatcherPriority.SystemIdle);

                // From here on, grid selection changes are forwarded to ItemHandler.
                isInUse = true;
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
            finally
            {
                MyGrid.ColumnPicker.IsUpdating = false;
                MyGrid.EndInit();
            }
        }

        protected virtual ObservableCollection<TBindingData> GetDataSource()
        {
            return Cache.GetBindableList();
        }

        /// <summary>
        /// The default conversion casts through object, which only succeeds when the reference
        /// object is also a TBindingData; other pairings must override this.
        /// </summary>
        protected virtual TBindingData GetNewDataSourceEntitiyFromEntity(TReferenceData data)
        {
            return (TBindingData)(object)data;
        }

        protected virtual void SetCurrentParent(MenuDependencyItem item)
        {
            if (item == null)
                return;
            // The cast through object unboxes, so MyId must hold exactly a TParentKey or an
            // InvalidCastException is thrown.
            CurrentParentId = (TParentKey)(object)item.ReferenceData.MyId;
            CurrentParentIsActive = item.ReferenceData.ItemActive;
        }

        /// <summary>
        /// Returning true forces the template to be applied again even when the display type is
        /// unchanged.
        /// </summary>
        protected virtual bool DoUpdateTemplate(MenuDependencyItem item)
        {
            return false;
        }

        protected virtual void BeforeApplyTemplate()
        {
        }

        protected virtual void AfterUpdateData()
        {
        }

        protected virtual void UpdateCurrentDataSource()
        {
        }

        /// <summary>
        /// Called by UpdateData with the parent Key just before GetAll.
        /// </summary>
        protected abstract void IntializeDataCache(string item);

        /// <summary>
        /// Returns the candidate children for the parent Key; UpdateData filters, clones and
        /// converts them.
        /// </summary>
        protected abstract List<TReferenceData> GetAll(string item);

        /// <summary>
        /// Uses the read-only layout; InitializeLayoutImplement(true) gives the editable one.
        /// </summary>
        public virtual void InitializeLayout()
        {
            InitializeLayoutImplement();
        }

        /// <summary>
        /// Grid setup and all event wiring run through DispatchHelper on the control's Dispatcher
        /// at SystemIdle priority; without this call no selection, double-click or return-key
        /// events reach the page.
        /// </summary>
        public virtual void InitializeLayoutImplement(bool allowEdit = false)
        {
            try
            {
                DispatchHelper.Invoke(Dispatcher, () =>
                {
                    MyGrid.ReRaiseSelectedChanged = true;
                    MyGrid.InitializeLayout();

                    // Makes grid filters apply again when records change or are added after the
                    // data source was attached.
                    MyGrid.grid.FieldLayoutSettings.ReevaluateFiltersOnDataChange = true;
                    MyGrid.grid.FieldLayoutSettings.ReevaluateFiltersOnRecordsAdded = true;

                    MyGrid.RegisterEvents(true);
                    MyGrid.ColumnPicker.CheckPriviledge += ColumnPickerCheckPriviledge;
                    MyGrid.ReturnPressed += new Action(DoubleClick);
                    MyGrid.DoubleClicked += new Action(DoubleClick);
                    MyGrid.SelectedItemChanged += new GridControlBase.GridItemSelectedDelegate(ItemSelected);

                    // A project structure change only marks the template for reapplication; the
                    // grid shows it on the next UpdateData.
                    MainSettings.UserInterfaceSettings.Instance.ProjectStructureChanged += ReapplyTemplate;
                    SetPrivileges();

                    ContextMenu = (ContextMenu)App.MyMainWindow.MenuManager.GetContextMenu("Main");
                    // Edit mode allows single selection, selects records on cell click, turns
                    // sorting off and raises DataUpdatedEvent after edits.
                    if (allowEdit)
                    {
                        MyGrid.DoLimitLayoutChange = true;
                        MyGrid.AllowEdit = true;
                        MyGrid.AllowSort = false;
                        MyGrid.SelectionTypeField = SelectionType.Single;
                        MyGrid.SelectionTypeCell = SelectionType.Single;
                        MyGrid.grid.FieldSettings.CellClickAction = CellClickAction.SelectRecord;
                        MyGrid.grid.FieldSettings.IsAutoEditModeEnabled = true;
                        MyGrid.ResizeAfterEdit = false;
                        MyGrid.DataUpdated += DataUpdated;
                    }
                }, System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
        }

        protected virtual void SetPrivileges()
        {
        }

        /// <summary>
        /// After this, the next UpdateData hands Cache.Update an empty list of old keys for every
        /// parent.
        /// </summary>
        public void ClearLoad()
        {
            Cache.Clear();
            LoadedData.Clear();
        }
        #region Private Event Methods
        /// <summary>
        /// Sets UpdateTemplate for the next UpdateData and reapplies privileges at once.
        /// </summary>
        private void ReapplyTemplate()
        {
            try
            {
                UpdateTemplate = true;
                SetPrivileges();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
        }

        protected virtual TParentKey GetCurrentId()
        {
            return CurrentParentId;
        }

        /// <summary>
        /// Defaults to the parent id; RefreshCurrentFilter checks this value against
        /// GetDeactivatedList.
        /// </summary>
        protected virtual TParentKey GetCurrentFilterId()
        {
            return GetCurrentId();
        }

        /// <summary>
        /// True between UpdateData and Hide; ItemSelected ignores selections while it is false.
        /// </summary>
        private bool isInUse;

        protected virtual List<TParentKey> GetDeactivatedList()
        {
            return new List<TParentKey>();
        }

        protected virtual List<string> AdditionalFiltersToClear
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// RefreshCurrentFilter reads this by position, one entry per FilterFields entry, so
        /// overriding FilterFields with entries needs a list at least that long here.
        /// </summary>
        protected virtual List<object> GetCurrentIds()
        {
            return new List<object>();
        }

        /// <summary>
        /// Clears leftover conditions, then adds positional conditions, the parent-id condition and
        /// the active-state condition, and finally refreshes sorting.
        /// </summary>
        private void RefreshCurrentFilter()
        {
            try
            {
                var id = GetCurrentId();
                var filterId = GetCurrentFilterId();
                if (AdditionalFiltersToClear.Count > 0)
                {
                    UpdateCurrentDataSource();
                    foreach (var filter in AdditionalFiltersToClear)
                    {
                        // Conditions are cleared only on fields other than FilterField and those
                        // in FilterFields, because those fields get their conditions re-added
                        // below.
                        if (MyGrid.HasConditions(filter) && FilterField != filter)
                        {
                            if (FilterFields == null || !FilterFields.Contains(filter)) //do only clear if are not reseted below (may destroy the filter)
                            {
                                MyGrid.ClearFilter(filter);
                            }
                        }
                    }
                }

                if (FilterFields != null && FilterFields.Count > 0)
                {
                    var ids = GetCurrentIds();
                    UpdateCurrentDataSource();
                    int i = 0;
                    foreach (var f in FilterFields)
                    {
                        // Fields and ids pair by index: with FilterFields [X, Y] and ids [1, 2], X
                        // must equal 1 and Y must equal 2.
                        var c = new ComparisonCondition(ComparisonOperator.Equals, ids[i]);
                        // The check avoids adding the same equality condition twice on repeated
                        // refreshes.
                        if (!MyGrid.ConditionExists(f, c))
                        {
                            MyGrid.AddCondition(f, c);
                        }
                        i++;
                    }
                }

                if (FilterField != string.Empty)
                {
                    UpdateCurrentDataSource();
                    var c = new ComparisonCondition(ComparisonOperator.Equals, id);
                    if (!MyGrid.ConditionExists(FilterField, c))
                    {
                        { MyGrid.AddCondition(FilterField, c); }
                    }
                }

                // When the filter id is not in the deactivated list, the ActiveFilterField equals
                // true condition is added if missing. When it is in the list, an existing
                // condition is cleared so inactive rows show. For example, filterId 5 with a
                // deactivated list of [5] clears the condition.
                if (GetDeactivatedList() != null && ActiveFilterField != string.Empty)
                {
                    bool needed = GetDeactivatedList().Contains(filterId);
                    var c = new ComparisonCondition(ComparisonOperator.Equals, true);
                    var exists = MyGrid.ConditionExists(ActiveFilterField, c);
                    if (!needed && !exists)
                    {
                        MyGrid.AddCondition(ActiveFilterField, c);
                    }
                    if (needed && exists)
                    {
                        MyGrid.ClearFilter(ActiveFilterField);
                    }
                }

                MyGrid.RefreshSort();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
        }

        /// <summary>
        /// Null items are rejected, and visibility depends on the user interface settings, the
        /// cache manager and whether the current parent is active.
        /// </summary>
        protected virtual bool NodeCanBeMyChild(TReferenceData data)
        {
            return data != null && data.IsVisible(MainSettings.UserInterfaceSettings.Instance, CacheManager.Instance, CurrentParentIsActive, false);
        }
        #endregion

        /// <summary>
        /// The argument is passed unchanged to MyGrid.IsActive.
        /// </summary>
        public void UpdateIsActive(bool deactivate)
        {
            MyGrid.IsActive = deactivate;
        }

        protected virtual bool ColumnPickerCheckPriviledge(string columnkey)
        {
            return false;
        }


        protected virtual void DataUpdated()
        {
            if (DataUpdatedEvent != null)
            {
                DataUpdatedEvent();
            }
        }

        /// <summary>
        /// If the parent has children, the selected row's node is focused in the main window.
        /// Otherwise the Edit menu command is raised, but only if a row is selected and Edit
        /// exists, is enabled and is visible.
        /// </summary>
        private void DoubleClick()
        {
            try
            {
                if (CurrentParent.HasChildren)
                {
                    App.MyMainWindow.FocusNode(CurrentMenuItem);
                }
                else
                {
                    if (CurrentMenuItem != null)
                    {
                        if (App.MyMainWindow.MenuManager.MenuItems.ContainsKey("Edit") && App.MyMainWindow.MenuManager.MenuItems["Edit"].Enabled && App.MyMainWindow.MenuManager.MenuItems["Edit"].Visible)
                        {
                            App.MyMainWindow.MenuManager.RaiseMenuClick(App.MyMainWindow.MenuManager.MenuItems["Edit"], App.MyMainWindow.MenuManager.MenuItems["Edit"].Visible);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }

        }

        /// <summary>
        /// Converts the new grid item to a menu item and reports the change to ItemHandler only
        /// while the page is in use; a null new item is ignored.
        /// </summary>
        private void ItemSelected(object oldItem, object newItem)
        {
            try
            {
                if (isInUse && ItemHandler != null && newItem != null)
                {
                    var wasSelected = CurrentMenuItem;
                    CurrentMenuItem = GetCurrenItem(newItem);
                    ItemHandler.ItemSelected("List", wasSelected, CurrentMenuItem);
                }
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
        }

        /// <summary>
        /// Wraps the row object, which must implement IPrimeData or the cast throws.
        /// </summary>
        protected virtual MenuDependencyItem GetCurrenItem(object item)
        {
            return new MenuDependencyItem((IPrimeData)item);
        }


        #region IContentControl Members

        /// <summary>
        /// Also stops selection forwarding until the next UpdateData.
        /// </summary>
        public void Hide()
        {
            MyGrid.IsActive = false;
            isInUse = false;
        }

        /// <summary>
        /// Returns true once the item found by Key is brought into view. If it is missing and
        /// showInactive is true, and the ShowInActive tooltip contains the text "inaktive", it
        /// refreshes filters and clicks that menu item with NoExecute set. It then reloads the
        /// current parent and retries once with showInactive false, so the recursion stops after
        /// one level.
        /// </summary>
        public bool FocusChild(object dt, bool showInactive)
        {
            try
            {
                var prime = dt as IPrimeData;
                if (prime != null)
                {
                    var childitem = GetFromCache(prime.Key);
                    if (childitem != null)
                    {
                        DispatchHelper.Invoke(MyGrid.GridDispatcher, () => MyGrid.GridBringDataItemIntoView(childitem, true), System.Windows.Threading.DispatcherPriority.SystemIdle);
                        return true;
                    }

                    if (showInactive)
                    {
                        if (App.MyMainWindow.MenuManager.MenuItems["ShowInActive"].ToolTip.ToLower().Contains("inaktive"))
                        {
                            DispatchHelper.Invoke(MyGrid.GridDispatcher, RefreshCurrentFilter, System.Windows.Threading.DispatcherPriority.SystemIdle);
                            App.MyMainWindow.NoExecute = true;
                            App.MyMainWindow.MenuManager.RaiseMenuClick(App.MyMainWindow.MenuManager.MenuItems["ShowInActive"], false);
                            App.MyMainWindow.NoExecute = false;
                            UpdateData(CurrentParent);
                            return FocusChild(dt, false);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
            return false;
        }

        /// <summary>
        /// Looks the item up by its Key in the cache filled by the last UpdateData.
        /// </summary>
        protected virtual TBindingData GetFromCache(string key)
        {
            return Cache.Get(key);
        }

        /// <summary>
        /// Focuses the control first, then the grid inside it.
        /// </summary>
        public void ReFocus()
        {
            try
            {
                Focus();
                MyGrid.FocusGrid();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
        }

        /// <summary>
        /// Reports whether the grid has an active record; an exception is handled and gives false.
        /// </summary>
        public bool EnsureItemselected()
        {
            try
            {
                return MyGrid.EnsureHasActive();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp);
            }
            return false;
        }
        #endregion
    }
}
