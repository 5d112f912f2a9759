using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Edits the accounting state of time entries in the TimeEntryAccountingControl it hosts. The
    /// structure item the dialog is opened for narrows the employees and projects: an employee,
    /// department or branch, and a project or customer; an empty item means all of them. The
    /// filter above the grid picks the period, accounting and edit states and billability.
    /// </summary>
    public partial class FormTimeEntriesEditAccounting : BaseDialog
    {
        private readonly PrimeStructureDescription structureItem;
        private AccountingSettingsData accountingSettings;

        public FormTimeEntriesEditAccounting(PrimeStructureDescription structureItem)
        {
            InitializeComponent();
            this.structureItem = structureItem ?? new PrimeStructureDescription();
            AskForSaveOnClose = true;
            accountingControl.DialogAccountingEditStatus = (int)Project.DialogAccountingEditStatus.AccountingEditor;
            accountingControl.DataChanged += (sender, e) => UpdateDialogButtons();

            // The period starts with the current month; every state but "Erledigt" is ticked.
            dateTimePickerFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dateTimePickerTo.Value = DateTime.Today;
            foreach (var state in PrimeEnums.IntValues[StaticTypes.AccountingState])
                checkedListBoxStates.Items.Add(new KeyValuePair<int, string>(state.Key, state.Value), state.Key != (int)AccountingState.Done);
            foreach (var state in PrimeEnums.IntValues[StaticTypes.AccountingEditState])
                checkedListBoxEditStates.Items.Add(new KeyValuePair<int, string>(state.Key, state.Value), true);
            checkedListBoxStates.DisplayMember = checkedListBoxEditStates.DisplayMember = "Value";
            buttonLoad.Click += (sender, e) => LoadEntries();
        }

        protected override bool HasChanges
        {
            get { return accountingControl.HasChanges; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                accountingSettings = WebServiceCache.PrimeSettingsService.GetAccountingSettings();
                base.OnBackgroundWorkerDoWork(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                accountingControl.Init(accountingSettings);
                LoadEntries();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        /// <summary>
        /// Unsaved changes are asked about before the grid is reloaded with the filter.
        /// </summary>
        private void LoadEntries()
        {
            if (HasChanges && MessageBox.Show(this, "Die Änderungen gehen beim Neuladen verloren. Möchten Sie fortfahren?", "Neu laden", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            Cursor = Cursors.WaitCursor;
            accountingControl.LoadData(dateTimePickerFrom.Value.Date, dateTimePickerTo.Value.Date, EmployeeIds(structureItem).ToArray(), ProjectIds(structureItem).ToArray(),
                CheckedKeys(checkedListBoxStates), CheckedKeys(checkedListBoxEditStates), checkBoxBillableYes.Checked, checkBoxBillableNo.Checked);
            Cursor = Cursors.Default;
            UpdateDialogButtons();
        }

        private static int[] CheckedKeys(CheckedListBox list)
        {
            return list.CheckedItems.Cast<KeyValuePair<int, string>>().Select(item => item.Key).ToArray();
        }

        /// <summary>
        /// The employee of the item, or the employees of its department or branch, or all.
        /// </summary>
        public static List<int> EmployeeIds(PrimeStructureDescription item)
        {
            if (item.EmployeeId > 0)
                return new List<int> { item.EmployeeId };
            IEnumerable<EmployeeData> employees = CacheManager.Instance.EmployeeCache.GetAll();
            if (item.DepartmentId > 0)
                employees = employees.Where(e => e.DepartmentId == item.DepartmentId);
            else if (item.BranchId > 0)
            {
                var departments = new HashSet<int>(CacheManager.Instance.DepartmentCache.GetAll().Where(d => d.FilialeId == item.BranchId).Select(d => d.Id));
                employees = employees.Where(e => departments.Contains(e.DepartmentId));
            }
            return employees.Select(e => e.Id).ToList();
        }

        /// <summary>
        /// The project of the item, or the projects of its customer, or all.
        /// </summary>
        public static List<int> ProjectIds(PrimeStructureDescription item)
        {
            if (item.ProjectId > 0)
                return new List<int> { item.ProjectId };
            IEnumerable<ProjectData> projects = CacheManager.Instance.ProjectCache.GetAll();
            if (item.CustomerId > 0)
                projects = projects.Where(p => p.CustomerId == item.CustomerId);
            return projects.Select(p => p.Id).ToList();
        }

        protected override bool OnSave()
        {
            try
            {
                if (accountingControl.HasChanges)
                    accountingControl.SaveChanges();
                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }
    }
}
