/*
 * Shows change sets in a four-column list (date, project, status, user) and lets the user export a
 * change set's log. SetProjectMappings should be called before SetChangeSetList or
 * UpdateChangeSet, because project names are resolved from those mappings only when a row is
 * created. The first SetChangeSetList call replaces the designer's columns. Every row keeps its
 * PrimaveraChangeSetData in Tag, and the selection properties, lookup, sorting and double-click
 * export all read it from there. Double-clicking fetches the first selected change set's log from
 * the sync web service, saves it to a chosen file and opens it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common.PrimaVera;
using Prime.DataObjects;

namespace Prime.Client.Controls
{
    public partial class ChangeSetListControl : UserControl
    {
        /// <summary>
        /// Set once Init has replaced the designer columns, so SetChangeSetList rebuilds them only
        /// on its first call.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Keyed by each mapping's PrimaveraId; stays null until SetProjectMappings runs, and then
        /// every project cell is left empty.
        /// </summary>
        private SortedList<int, PrimaveraProjectMappingData> ProjectMappings { get; set; }

        /// <summary>
        /// Returns the Guid of each selected row's change set, in selection order; empty when
        /// nothing is selected.
        /// </summary>
        public List<Guid> SelectedItems
        {
            get
            {
                List<Guid> list = new List<Guid>();
                int index = 0;
                foreach (object o in listView.SelectedItems)
                {
                    // The counter walks SelectedItems in step with the loop, so entry n of the
                    // result comes from selected row n.
                    PrimaveraChangeSetData changeSet = (PrimaveraChangeSetData)listView.SelectedItems[index].Tag;
                    list.Add(changeSet.Guid);
                    index++;
                }
                return list;
            }
        }

        /// <summary>
        /// Same walk as SelectedItems, but returns the change set objects themselves.
        /// </summary>
        public List<PrimaveraChangeSetData> SelectedDataItems
        {
            get
            {
                List<PrimaveraChangeSetData> list = new List<PrimaveraChangeSetData>();
                int index = 0;
                foreach (object o in listView.SelectedItems)
                {
                    PrimaveraChangeSetData changeSet = (PrimaveraChangeSetData)listView.SelectedItems[index].Tag;
                    list.Add(changeSet);
                    index++;
                }
                return list;
            }
        }

        public ChangeSetListControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replaces the designer's two columns with four keyed ones; UpdateChangeSet finds the
        /// status column by its "_state" key.
        /// </summary>
        private void Init()
        {
            listView.BeginUpdate();
            try
            {
                listView.Columns.Clear();
                listView.View = View.Details;
                ColumnHeader c = listView.Columns.Add("Date", "Datum");
                c.Width = 120;
                c = listView.Columns.Add("Project", "Projekt");
                c.Width = 160;
                c = listView.Columns.Add("_state", "Status");
                c.Width = 120;
                c = listView.Columns.Add("User", "Benutzer");
                c.Width = 160;
                listView.ShowGroups = false;
                // Sort calls made by this control order rows with this comparer, so the newest
                // change set comes first.
                listView.ListViewItemSorter = new ItemComparer();
                listView.Sorting = SortOrder.None;
                listView.MultiSelect = true;
                // Subscribed here rather than in the constructor, so it is attached at most once,
                // on the first list load.
                listView.DoubleClick += OnListViewDoubleClick;
            }
            finally
            {
                listView.EndUpdate();
                initialized = true;
            }
        }
        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click with no selected row does nothing.
                if (listView.SelectedItems.Count < 1)
                {
                    return;
                }
                PrimaveraChangeSetData changeSet = (PrimaveraChangeSetData)listView.SelectedItems[0].Tag;
                SaveFileDialog dialogSave = new SaveFileDialog
                {
                    Filter = "html files (*.htm)|*.htm|All files (*.*)|*.*",
                    OverwritePrompt = true,
                    FileName = @"Log.htm"
                };
                // A cancelled dialog returns before any file is created or any service call is
                // made.
                DialogResult result = dialogSave.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }
                FileStream fileStream = new FileStream(dialogSave.FileName, FileMode.Create, FileAccess.Write);
                // The log text comes from the web service for the change set's Guid and is written
                // as UTF-8 bytes.
                string reportText = WebServiceCache.SyncSyncService.GenerateLogFile(changeSet.Guid);
                byte[] bytes = new UTF8Encoding(true).GetBytes(reportText);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
                // Opened on a thread-pool thread, so the UI thread does not wait while the
                // associated program starts.
                ThreadPool.QueueUserWorkItem(OpenLog, dialogSave.FileName);
            }
            catch (Exception exc)
            {
                // Any failure in the export is passed to the shared handler instead of leaving the
                // event.
                Globals.HandleException(exc, "", false);
            }
        }
        private static void OpenLog(object state)
        {
            try
            {
                // Opens the file with the program the shell associates with it; any failure is
                // ignored.
                Process.Start((string)state);
            }
            catch (Exception)
            {
            }
        }
        public void SetProjectMappings(IList<PrimaveraProjectMappingData> projectMappingList)
        {
            // Replaces any earlier mappings. Two mappings with the same PrimaveraId make Add
            // throw.
            ProjectMappings = new SortedList<int, PrimaveraProjectMappingData>(projectMappingList.Count);
            foreach (PrimaveraProjectMappingData projectMapping in projectMappingList)
            {
                ProjectMappings.Add(projectMapping.PrimaveraId, projectMapping);
            }
        }
        /// <summary>
        /// Clears the list, adds one row per change set and sorts them; an empty list leaves the
        /// view empty.
        /// </summary>
        public void SetChangeSetList(IList<PrimaveraChangeSetData> changeSetList)
        {
            if (!initialized)
            {
                Init();
            }
            listView.BeginUpdate();
            try
            {
                listView.Items.Clear();
                foreach (PrimaveraChangeSetData changeSet in changeSetList)
                {
                    ListViewItem item = CreateChangeSetItem(changeSet);
                    listView.Items.Add(item);
                }
                listView.Sort();
            }
            finally
            {
                listView.EndUpdate();
            }
        }
        /// <summary>
        /// Adds a row for an unknown change set and re-sorts; for a known one, only the status cell
        /// is refreshed.
        /// </summary>
        public void UpdateChangeSet(PrimaveraChangeSetData changeSet)
        {
            ListViewItem item = FindListItemByChangeSet(changeSet);
            if (item == null)
            {
                item = CreateChangeSetItem(changeSet);
                listView.BeginUpdate();
                try
                {
                    listView.Items.Add(item);
                    listView.Sort();
                }
                finally
                {
                    listView.EndUpdate();
                }
            }
            else
            {
                int index = listView.Columns.IndexOfKey("_state");
                // IndexOfKey returns -1 when no column has the "_state" key, and the update is
                // skipped. After Init the key is at index 2.
                if (index > 0)
                {
                    item.SubItems[index].Text = TextHelper.GetSyncronizationStatusText(changeSet.Status);
                }
            }
        }
        /// <summary>
        /// Linear search by Guid; returns null when no row matches.
        /// </summary>
        private ListViewItem FindListItemByChangeSet(PrimaveraChangeSetData changeSet)
        {
            for (int index = 0; index < listView.Items.Count; index++)
            {
                PrimaveraChangeSetData com = (PrimaveraChangeSetData)listView.Items[index].Tag;
                if (com.Guid == changeSet.Guid)
                {
                    return listView.Items[index];
                }
            }
            return null;
        }
        private ListViewItem CreateChangeSetItem(PrimaveraChangeSetData changeSet)
        {
            // The date cell uses the default ToString of Created. Tag carries the change set for
            // every other member.
            ListViewItem item = new ListViewItem(changeSet.Created.ToString()) {Tag = changeSet };
            // The project cell is added empty first, so the status and user cells keep their
            // positions when no name is found.
            var subItem = item.SubItems.Add(String.Empty);
            if (changeSet.PrimeProjectId != null && this.ProjectMappings != null)
            {
                PrimaveraProjectMappingData primaveraProjectMapping;
                // The change set's PrimeProjectId is the lookup key, and the mapping's PrimeId
                // then selects the project in the cache.
                if (this.ProjectMappings.TryGetValue(changeSet.PrimeProjectId.Value, out primaveraProjectMapping))
                {
                    var primeProject = ((ICacheBase<int, ProjectData>)CacheManager.Instance.ProjectCache).Get(primaveraProjectMapping.PrimeId);
                    if (primeProject != null)
                    {
                        subItem.Text = primeProject.Name;
                    }
                }
            }
            item.SubItems.Add(TextHelper.GetSyncronizationStatusText(changeSet.Status));
            // UserId 0 is shown as "System"; an id missing from the employee cache is shown as
            // "n/a".
            if (changeSet.UserId == 0)
            {
                item.SubItems.Add("System");
            }
            else
            {
                EmployeeData employeeData = ((ICacheBase<int, EmployeeData>)CacheManager.Instance.EmployeeCache).Get(changeSet.UserId);
                item.SubItems.Add(employeeData != null ? employeeData.ToString() : "n/a");
            }
            return item;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Compares y with x, which reverses the order: an item created at 10:00 sorts before one
        /// created at 09:00.
        /// </summary>
        private class ItemComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                ListViewItem itemX = (ListViewItem)x;
                ListViewItem itemY = (ListViewItem)y;
                PrimaveraChangeSetData changeSetX = (PrimaveraChangeSetData)itemX.Tag;
                PrimaveraChangeSetData changeSetY = (PrimaveraChangeSetData)itemY.Tag;
                return changeSetY.Created.CompareTo(changeSetX.Created);
            }
        }
    }
}
