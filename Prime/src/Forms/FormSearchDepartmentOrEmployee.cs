/*
 * Implements a search dialog that looks up employees or departments by name fields and an active
 * filter, then hands the chosen ids back to the caller. Each change to a radio button or text box
 * goes through UpdateSearchDetails, which copies the inputs into the EmployeeSearchController,
 * clears any stale results and updates the layout and button states. PerformSearch runs the
 * controller's search and rebuilds the list view from its employee results, looking up departments
 * and branches in CacheManager. OK, Enter in the list and a double click all go through
 * OnButtonOkClicked, which reads the selected row's Tag through UpdateSelection. The search type,
 * the active filter and the column widths are kept in FormLayout.Default and restored in OnLoad
 * and PerformSearch, and the dontRaiseChangeEvent flag keeps column changes made by code from
 * being saved as the user's widths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Prime.Common;

using Prime.Client.Caching;
using Prime.Client.HelperClasses;
using Prime.Client.Controller;
using Prime.Client.Settings;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
    /// <summary>
    /// A search dialog for employees or departments. The caller reads the Selected… properties
    /// after OK; they are -1 when nothing was chosen.
    /// </summary>
    public class FormSearchDepartmentOrEmployee : BaseDialog
    {
        /// <summary>
        /// Holds the search criteria and the results. UpdateSearchDetails writes the criteria, and
        /// PerformSearch and UpdateSelection read SearchType and EmployeeResults back.
        /// </summary>
        private readonly EmployeeSearchController controller;
        /// <summary>
        /// Installed as the list view's ListViewItemSorter in the constructor. Column clicks change
        /// SortColumn and Order, and every new search resets both.
        /// </summary>
        private readonly ListViewColumnSorter listViewcolumnSorter;
        private System.ComponentModel.IContainer components;
        public ImageList ImageList1;
        public GroupBox GroupBoxSearchDetails;
        private Panel panelEmployeeDetails;
        public Label labelUserName;
        public Label LabelShortCode;
        private Panel panel1;
        private RadioButton RadioButtonDepartment;
        public Label LabelLastName;
        public Label LabelFirstName;
        private Panel PanelSearchOptions;
        public Button ButtonSearch;
        public Label LabelDepartment;
        private ListView ListViewSearchResults;
        private TextBox TextBoxUserName;
        private TextBox TextBoxShortCode;
        private RadioButton RadioButtonEmployee;
        private TextBox TextBoxLastName;
        private TextBox TextBoxFirstName;
        private RadioButton RadioButtonAll;
        private RadioButton RadioButtonInactive;
        private RadioButton RadioButtonActive;

        /// <summary>
        /// Starts false, so widths the user sets by dragging are saved. PerformSearch sets it to
        /// true only around its own column changes.
        /// </summary>
        bool dontRaiseChangeEvent = false;
        /// <summary>
        /// InitializeComponent must run first, because every line after it uses controls it
        /// creates. ClearSelection reads ListViewSearchResults and buttonOK, so it comes last.
        /// </summary>
        public FormSearchDepartmentOrEmployee()
        {
            InitializeComponent();

            controller = new EmployeeSearchController();

            // This runs after InitializeComponent, so it overrides the designer's ShowButtonApply
            // = true.
            ShowButtonApply = false;
            // KeyPreview makes OnKeyDown see Escape and Enter before the focused control handles
            // them.
            KeyPreview = true;
            // UpdateSelection reads only SelectedItems[0], so at most one row may be selected.
            ListViewSearchResults.MultiSelect = false;
            ListViewSearchResults.View = View.Details;

            listViewcolumnSorter = new ListViewColumnSorter();
            ListViewSearchResults.ListViewItemSorter = listViewcolumnSorter;
            // Both ids start at -1 and OK starts disabled until a row is selected.
            ClearSelection();
        }


        #region Properties

        /// <summary>
        /// These are auto-properties, so SelectedBranchId and SelectedEmployeeDepartmentId start at
        /// 0, not -1, because ClearSelection never sets them. SelectedBranchId is set in both
        /// modes. SelectedEmployeeDepartmentId and SelectedEmployeeId are set only in employee
        /// mode, and SelectedDepartmentId only in department mode.
        /// </summary>
        public int SelectedBranchId { get; set; }
        public int SelectedDepartmentId { get; set; }
        public int SelectedEmployeeDepartmentId { get; set; }
        public int SelectedEmployeeId { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// UpdateSelection runs before the base handler, so the ids are already set when the base
        /// class acts on OK. Any exception is passed to Globals.HandleException instead of
        /// propagating.
        /// </summary>
        protected override void OnButtonOkClicked()
        {
            try
            {
                UpdateSelection();
                base.OnButtonOkClicked();
                // ClearSelection sets both ids to -1, and UpdateSelection overwrites only the one
                // that matches the search type. Both still being -1 means nothing was picked, so
                // the dialog result is turned into Cancel even though OK was pressed.
                if (SelectedEmployeeId == -1 && SelectedDepartmentId == -1)
                    DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // The search type and the active filter are stored on close and restored in
                // OnLoad. The column widths are saved separately on every change.
                FormLayout.Default.LastDepartmentOrEmployeeSearchType = controller.SearchType;
                // The controller's values are saved rather than the radio buttons' states. They
                // match only because UpdateSearchDetails copied them on every change.
                FormLayout.Default.LastDepartmentOrEmployeeSearchActive = controller.SearchActive;
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The first branch handles Escape by focusing the form and calling the cancel handler. The
        /// second branch calls OK only when Return is pressed while the listed focus states all
        /// hold at once.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Focus();
                    this.OnButtonCancelClicked();
                }
                if (   !TextBoxFirstName.Focused
                    && !TextBoxLastName.Focused
                    && TextBoxUserName.Focused
                    && TextBoxShortCode.Focused
                    && e.KeyCode == Keys.Return)
                {
                    Focus();
                    this.OnButtonOkClicked();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // This call is outside the try block, so the base handler runs even after an exception
            // has been handled.
            base.OnKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The mode buttons use Click, which setting Checked from code does not raise. That is
            // why restoring Department later in this method triggers no handler, and the explicit
            // UpdateSearchDetails call at the end is needed.
            RadioButtonEmployee.Click += new EventHandler(UpdateSearchDetails);
            RadioButtonDepartment.Click += new EventHandler(UpdateSearchDetails);

            ListViewSearchResults.DoubleClick += new EventHandler(LstResultDoubleClick);
            ListViewSearchResults.ColumnClick += new ColumnClickEventHandler(LstResultColumnClick);
            // A selection change arrives with the list view as sender, so UpdateSearchDetails only
            // refreshes the buttons and keeps the results.
            ListViewSearchResults.SelectedIndexChanged += new EventHandler(UpdateSearchDetails);
            ListViewSearchResults.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ListViewSearchResultsColumnWidthChanged);
            ListViewSearchResults.KeyDown += new KeyEventHandler(ListViewSearchResultsKeyDown);

            // In each of the four text boxes, Enter starts a search through TextEditorKeyHandler,
            // and any edit clears the results through UpdateSearchDetails.
            TextBoxFirstName.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
            TextBoxFirstName.TextChanged += new EventHandler(UpdateSearchDetails);

            TextBoxLastName.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
            TextBoxLastName.TextChanged += new EventHandler(UpdateSearchDetails);

            TextBoxUserName.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
            TextBoxUserName.TextChanged += new EventHandler(UpdateSearchDetails);

            TextBoxShortCode.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
            TextBoxShortCode.TextChanged += new EventHandler(UpdateSearchDetails);

            // CheckedChanged fires for the button that loses the check and for the one that gains
            // it, so one switch runs UpdateSearchDetails twice.
            RadioButtonAll.CheckedChanged += new EventHandler(UpdateSearchDetails);
            RadioButtonInactive.CheckedChanged += new EventHandler(UpdateSearchDetails);
            RadioButtonActive.CheckedChanged += new EventHandler(UpdateSearchDetails);

            ButtonSearch.Click += new EventHandler(CmdSearchClick);

            // The saved window position is applied before base.OnLoad runs.
            Globals.LoadWindowPos(this);
            base.OnLoad(e);

            // Setting Checked raises CheckedChanged, and UpdateSearchDetails runs for each
            // restored option. Employee mode is the designer default, so only Department needs
            // restoring.
            switch (FormLayout.Default.LastDepartmentOrEmployeeSearchActive)
            {
                case SearchActive.Active:
                    RadioButtonActive.Checked = true;
                    break;
                case SearchActive.Inactive:
                    RadioButtonInactive.Checked = true;
                    break;
                case SearchActive.Both:
                    RadioButtonAll.Checked = true;
                    break;
            }
            if (FormLayout.Default.LastDepartmentOrEmployeeSearchType == DepartmentOrEmployeeSearchType.Department)
                RadioButtonDepartment.Checked = true;

            // One explicit call brings the controller, the layout and the button states in line
            // with the radio buttons and text boxes, even when no restored value changed anything.
            UpdateSearchDetails(this, new EventArgs());
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// After the list has been cleared the selection count is 0, so OK is disabled. When called
        /// from UpdateSelection with a row selected, OK stays enabled.
        /// </summary>
        private void ClearSelection()
        {
            SelectedDepartmentId = -1;
            SelectedEmployeeId = -1;
            buttonOK.Enabled = ListViewSearchResults.SelectedItems.Count > 0;
        }

        /// <summary>
        /// The Search button handler wraps PerformSearch so that errors go to
        /// Globals.HandleException.
        /// </summary>
        private void CmdSearchClick(object sender, EventArgs e)
        {
            try
            {
                PerformSearch();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// This event fires for user drags and for widths set by code. UpdateColumnWidthSettings
        /// uses dontRaiseChangeEvent to tell the two apart.
        /// </summary>
        void ListViewSearchResultsColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            UpdateColumnWidthSettings();
        }

        /// <summary>
        /// Enter on a selected row confirms the dialog. OnButtonOkClicked catches its own
        /// exceptions.
        /// </summary>
        private void ListViewSearchResultsKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.OnButtonOkClicked();
        }

        /// <summary>
        /// e.Column is the index of the clicked column. For example, clicking column 2 twice sorts
        /// it ascending and then descending.
        /// </summary>
        private void LstResultColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the same column again flips the order. Clicking a new column always
                // starts ascending.
                if (e.Column == listViewcolumnSorter.SortColumn)
                    listViewcolumnSorter.Order = listViewcolumnSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                else
                {
                    listViewcolumnSorter.SortColumn = e.Column;
                    listViewcolumnSorter.Order = SortOrder.Ascending;
                }

                ListViewSearchResults.Sort();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// A double click confirms the clicked row like OK. UpdateSelection reads whatever row is
        /// selected at that moment.
        /// </summary>
        private void LstResultDoubleClick(object sender, EventArgs e)
        {
            OnButtonOkClicked();
        }

        /// <summary>
        /// Clears and refills the list from the controller's current criteria. All six columns are
        /// created every time, and department mode then removes four of them. BeginUpdate and
        /// SuspendLayout stop redraws until the matching calls at the end.
        /// </summary>
        private void PerformSearch()
        {
            // Enter in a text box calls this directly, so the enabled state of the button, which
            // requires at least one non-empty field, also guards keyboard searches.
            if (!ButtonSearch.Enabled)
                return;

            ListViewSearchResults.SuspendLayout();
            ListViewSearchResults.BeginUpdate();

            // Uses the criteria that UpdateSearchDetails last copied into the controller.
            controller.Search();

            ListViewSearchResults.Items.Clear();

            // Rebuilding the columns raises ColumnWidthChanged for each new column. While this
            // flag is set, UpdateColumnWidthSettings returns at once, so the default width of 100
            // does not overwrite the stored widths.
            dontRaiseChangeEvent = true;
            ListViewSearchResults.Columns.Clear();
            ListViewSearchResults.Columns.Add("LastName", "Nachname", 100);
            ListViewSearchResults.Columns.Add("FirstName", "Vorname", 100);
            ListViewSearchResults.Columns.Add("UserName", "Benutzername", 100);
            ListViewSearchResults.Columns.Add("ShortCode", "Kürzel", 100);

            ListViewSearchResults.Columns.Add("Department", "Abteilung", 100);
            ListViewSearchResults.Columns.Add("Branch", "Filiale", 100);

            // Set in both branches before it is read for the status message.
            int count;
            // When no widths have been stored yet, the defaults are written once and saved. The
            // flag is cleared first so that UpdateColumnWidthSettings does not return early.
            if (FormLayout.Default.LastDepartmentOrEmployeeColumnSizes == null)
            {
                dontRaiseChangeEvent = false;
                UpdateColumnWidthSettings();
            }
            else
            {
                // Applying stored widths raises ColumnWidthChanged again, so saving stays off
                // until every column is set. A column with no stored width gets its current width
                // added.
                dontRaiseChangeEvent = true;
                foreach (ColumnHeader column in ListViewSearchResults.Columns)
                {
                    if (FormLayout.Default.LastDepartmentOrEmployeeColumnSizes.ContainsKey(column.Name))
                        column.Width = FormLayout.Default.LastDepartmentOrEmployeeColumnSizes[column.Name];
                    else
                        FormLayout.Default.LastDepartmentOrEmployeeColumnSizes.Add(column.Name, column.Width);

                }
                dontRaiseChangeEvent = false;
            }
            if (controller.SearchType == DepartmentOrEmployeeSearchType.Employee)
            {
                // --- Mitarbeitersuche ---

                count = controller.EmployeeResults.Count;

                // Employee mode creates one row per result, so the array is sized to the result
                // count and every slot is filled.
                ListViewItem[] items = new ListViewItem[controller.EmployeeResults.Count];
                int index = 0;

                foreach (EmployeeData employee in controller.EmployeeResults)
                {
                    ListViewItem item = new ListViewItem(employee.LastName);
                    // UpdateSelection casts this Tag back to EmployeeData.
                    item.Tag = employee;
                    if (!employee.ItemActive)
                        item.ForeColor = System.Drawing.Color.LightGray;

                    // Index 0 is the "Employee" image in ImageList1 and index 1 is "Department".
                    // Reordering the image list changes these icons.
                    item.ImageIndex = 0;
                    item.SubItems.Add(employee.FirstName);
                    item.SubItems.Add(employee.UserName);
                    item.SubItems.Add(employee.PositionCode);

                    // When the department is not in the cache, the row gets neither a department
                    // nor a branch cell and is shorter than the header. A missing branch leaves
                    // out only the last cell.
                    DepartmentData department = CacheManager.Instance.DepartmentCache.Get(employee.DepartmentId);
                    if (department != null)
                    {
                        item.SubItems.Add(department.Name);
                        BranchData branch = CacheManager.Instance.BranchCache.Get(department.BranchId);
                        if (branch != null)
                            item.SubItems.Add(branch.Name);
                    }

                    // The greying is applied after all cells are added, because only the cells
                    // that exist at this point are coloured.
                    if (!employee.ItemActive)
                    {
                        item.ForeColor = System.Drawing.Color.LightGray;
                        foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                            subItem.ForeColor = System.Drawing.Color.LightGray;
                    }

                    items[index] = item;
                    index++;
                }

                // AddRange adds all rows in one call while updates are suspended.
                ListViewSearchResults.Items.AddRange(items);
            }
            else
            {
                // -- Abteilungssuche ---
                ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["LastName"]);
                ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["FirstName"]);
                ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["UserName"]);
                ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["ShortCode"]);
                // In department mode the status count still uses the employee result count, not
                // the number of rows built.
                count = controller.EmployeeResults.Count;

                // Department rows come from the employee results, one per employee whose
                // department is in the cache. For example, 5 employees with 2 departments missing
                // from the cache give an array of 3.
                int limitUntilAdmin = 0;
                foreach (EmployeeData employee in controller.EmployeeResults)
                {
                    DepartmentData department = CacheManager.Instance.DepartmentCache.Get(employee.DepartmentId);
                    if (department != null)
                        limitUntilAdmin = limitUntilAdmin + 1;
                }

                // The array is sized by this pre-count. The filling loop below must use exactly
                // the same test (department found in the cache). If the two tests differ, the
                // array ends up with empty slots or runs past its end.
                ListViewItem[] items = new ListViewItem[limitUntilAdmin];
                int index = 0;

                foreach (EmployeeData employee in controller.EmployeeResults)
                {
                    DepartmentData department = CacheManager.Instance.DepartmentCache.Get(employee.DepartmentId);
                    if (department != null)
                    {
                        ListViewItem item = new ListViewItem(department.Name);
                        // UpdateSelection casts this Tag back to DepartmentData when SearchType is
                        // Department.
                        item.Tag = department;
                        // Index 1 selects the Department image in ImageList1.
                        item.ImageIndex = 1;
                        BranchData branch = CacheManager.Instance.BranchCache.Get(department.BranchId);
                        if (branch != null)
                            item.SubItems.Add(branch.Name);

                        // In this mode the greying follows the department's ItemActive flag, not
                        // the employee's.
                        if (!department.ItemActive)
                        {
                            item.ForeColor = System.Drawing.Color.LightGray;
                            foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                                subItem.ForeColor = System.Drawing.Color.LightGray;
                        }

                        items[index] = item;
                        index++;
                     }
                }

                ListViewSearchResults.Items.AddRange(items);
            }

            // Every new search resets sorting to the first column, ascending, whatever column was
            // clicked before.
            listViewcolumnSorter.Order = SortOrder.Ascending;
            listViewcolumnSorter.SortColumn = 0;
            ListViewSearchResults.Sort();
            // The hit count is the number of employee results returned by the controller.
            SetStatusMessage("Die Suche ergab " + count.ToString() + " Treffer");

            // The first hit is focused and selected so that Enter or OK can take it right away.
            // Its SelectedIndexChanged does not clear the list because the sender is the list
            // view.
            if (ListViewSearchResults.Items.Count > 0)
            {
                ListViewSearchResults.Focus();
                ListViewSearchResults.Items[0].Focused = true;
                ListViewSearchResults.Items[0].Selected = true;
            }
            ListViewSearchResults.EndUpdate();
            ListViewSearchResults.ResumeLayout();
        }

        /// <summary>
        /// PerformSearch returns early while the Search button is disabled, so Enter with all four
        /// fields empty does nothing.
        /// </summary>
        private void TextEditorKeyHandler(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    this.PerformSearch();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }


        /// <summary>
        /// Copies every current column's width into FormLayout.Default and saves it. In department
        /// mode only Department and Branch exist, so only their entries change and the other four
        /// keep their stored widths.
        /// </summary>
        private void UpdateColumnWidthSettings()
        {
            if (dontRaiseChangeEvent)
                return;

            // The dictionary is created lazily the first time a width is saved.
            if (FormLayout.Default.LastDepartmentOrEmployeeColumnSizes == null)
                FormLayout.Default.LastDepartmentOrEmployeeColumnSizes = new System.Collections.Generic.Dictionary<string, int>();

            foreach (ColumnHeader column in ListViewSearchResults.Columns)
            {
                // For a new key, the Add call and the assignment below write the same width, so
                // the result matches plain assignment.
                if (!FormLayout.Default.LastDepartmentOrEmployeeColumnSizes.ContainsKey(column.Name))
                    FormLayout.Default.LastDepartmentOrEmployeeColumnSizes.Add(column.Name, column.Width);
                FormLayout.Default.LastDepartmentOrEmployeeColumnSizes[column.Name] = column.Width;
            }

            // Settings are written on every width change, including each step while a column is
            // dragged.
            FormLayout.Default.Save();
        }

        /// <summary>
        /// The central handler for every input change. It copies the mode, the layout, the button
        /// states and all the criteria into the controller, so that controller, layout and buttons
        /// always reflect the current inputs.
        /// </summary>
        private void UpdateSearchDetails(object sender, EventArgs e)
        {
            try
            {
                // Selecting a row in the result list or clicking OK must not clear the results.
                // Any other sender, such as a text box, a radio button or the form itself, empties
                // the list and resets the selection, so stale hits never stay next to changed
                // criteria.
                if (   sender.GetHashCode() != ListViewSearchResults.GetHashCode()
                    && sender.GetHashCode() != buttonOK.GetHashCode())
                {
                    ListViewSearchResults.Items.Clear();
                    ClearSelection();

                    // In employee mode focus goes to the last name box unless another employee
                    // field already has it. In department mode the last name box is the only
                    // visible text input.
                    if (   RadioButtonEmployee.Checked
                        && !TextBoxFirstName.Focused
                        && !TextBoxShortCode.Focused
                        && !TextBoxUserName.Focused)
                    {
                        TextBoxLastName.Focus();
                    }
                    if (RadioButtonDepartment.Checked && !TextBoxLastName.Focused)
                    {
                        TextBoxLastName.Focus();
                    }
                }

                // Any state other than Employee checked counts as Department.
                controller.SearchType = RadioButtonEmployee.Checked ? DepartmentOrEmployeeSearchType.Employee : DepartmentOrEmployeeSearchType.Department;

                LabelFirstName.Visible = RadioButtonEmployee.Checked;
                LabelDepartment.Visible = RadioButtonDepartment.Checked;

                panelEmployeeDetails.Visible = RadioButtonEmployee.Checked;
                // The group box is 265 high in the designer. In department mode the employee panel
                // (106 high) is hidden, so the box shrinks to 265 - 106 = 159.
                GroupBoxSearchDetails.Height = 265 - (RadioButtonEmployee.Checked ? 0 : panelEmployeeDetails.Height);
                // The search options panel moves up by the same amount, from y 208 to 208 - 106 =
                // 102, so it sits right under the last name box. These numbers must stay in step
                // with the designer layout.
                PanelSearchOptions.Location = new System.Drawing.Point(PanelSearchOptions.Location.X, 208 - (RadioButtonEmployee.Checked ? 0 : panelEmployeeDetails.Height));

                // The hidden employee fields still count in department mode if they hold text.
                ButtonSearch.Enabled = TextBoxFirstName.Text.Length > 0
                    || TextBoxLastName.Text.Length > 0
                    || TextBoxShortCode.Text.Length > 0
                    || TextBoxUserName.Text.Length > 0;

                // All four texts are passed in both modes, including text in fields hidden by
                // department mode.
                controller.FirstName = TextBoxFirstName.Text;
                controller.LastName = TextBoxLastName.Text;
                controller.ShortCode = TextBoxShortCode.Text;
                controller.UserName = TextBoxUserName.Text;
                // This is recomputed here because ClearSelection runs only for senders other than
                // the list and OK.
                buttonOK.Enabled = ListViewSearchResults.SelectedItems.Count > 0;

                // When neither Active nor Inactive is checked, the filter is ActiveAndInactive.
                controller.SearchActive = RadioButtonActive.Checked ? SearchActive.Active : RadioButtonInactive.Checked ? SearchActive.Inactive : SearchActive.Both;

                SetStatusMessageReady();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Turns the selected row's Tag into the Selected… ids. With no selection,
        /// SelectedEmployeeId and SelectedDepartmentId stay at -1, which OnButtonOkClicked turns
        /// into a Cancel result.
        /// </summary>
        private void UpdateSelection()
        {
            // Only the employee and department ids are reset. SelectedBranchId and
            // SelectedEmployeeDepartmentId keep their earlier values when nothing is selected.
            ClearSelection();
            if (ListViewSearchResults.SelectedItems.Count > 0)
            {
                if (controller.SearchType == DepartmentOrEmployeeSearchType.Employee)
                {
                    // The cast relies on the tags matching the current SearchType. Switching the
                    // type goes through UpdateSearchDetails, which clears the list, so rows from
                    // the other mode cannot remain.
                    EmployeeData employee = (EmployeeData)ListViewSearchResults.SelectedItems[0].Tag;
                    // The department is read with a null check, as in the result loop.
                    DepartmentData department = CacheManager.Instance.DepartmentCache.Get(employee.DepartmentId);
                    // An employee whose department is not cached keeps the previous
                    // SelectedBranchId, while SelectedEmployeeDepartmentId is still set from the
                    // employee.
                    if (department != null)
                        SelectedBranchId = department.BranchId;
                    SelectedEmployeeDepartmentId = employee.DepartmentId;
                    SelectedEmployeeId = employee.Id;
                }
                // These are two separate checks, but SearchType has one value at a time, so at
                // most one of them runs.
                if (controller.SearchType == DepartmentOrEmployeeSearchType.Department)
                {
                    DepartmentData department = (DepartmentData)ListViewSearchResults.SelectedItems[0].Tag;
                    SelectedBranchId = department.BranchId;
                    SelectedDepartmentId = department.Id;
                }
            }
            // Enables OK exactly when a row is selected, the same rule used by ClearSelection and
            // UpdateSearchDetails.
            buttonOK.Enabled = ListViewSearchResults.SelectedItems.Count > 0;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchDepartmentOrEmployee));
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ListViewSearchResults = new System.Windows.Forms.ListView();
            this.GroupBoxSearchDetails = new System.Windows.Forms.GroupBox();
            this.TextBoxLastName = new System.Windows.Forms.TextBox();
            this.LabelDepartment = new System.Windows.Forms.Label();
            this.PanelSearchOptions = new System.Windows.Forms.Panel();
            this.RadioButtonAll = new System.Windows.Forms.RadioButton();
            this.RadioButtonInactive = new System.Windows.Forms.RadioButton();
            this.RadioButtonActive = new System.Windows.Forms.RadioButton();
            this.ButtonSearch = new System.Windows.Forms.Button();
            this.LabelLastName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioButtonDepartment = new System.Windows.Forms.RadioButton();
            this.RadioButtonEmployee = new System.Windows.Forms.RadioButton();
            this.panelEmployeeDetails = new System.Windows.Forms.Panel();
            this.TextBoxFirstName = new System.Windows.Forms.TextBox();
            this.LabelFirstName = new System.Windows.Forms.Label();
            this.TextBoxUserName = new System.Windows.Forms.TextBox();
            this.TextBoxShortCode = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.LabelShortCode = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.GroupBoxSearchDetails.SuspendLayout();
            this.PanelSearchOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEmployeeDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(190, 4);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "&Wechseln zu";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(282, 4);
            this.buttonApply.TabIndex = 11;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(374, 4);
            this.buttonCancel.MinimumSize = new System.Drawing.Size(86, 23);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.ListViewSearchResults);
            this.panelMain.Controls.Add(this.GroupBoxSearchDetails);
            this.panelMain.Size = new System.Drawing.Size(464, 276);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ImageList1.Images.SetKeyName(0, "Employee");
            this.ImageList1.Images.SetKeyName(1, "Department");
            this.ImageList1.Images.SetKeyName(2, "Down");
            this.ImageList1.Images.SetKeyName(3, "SortAsc");
            this.ImageList1.Images.SetKeyName(4, "SortDesc");
            // 
            // ListViewSearchResults
            // 
            this.ListViewSearchResults.AllowColumnReorder = true;
            this.ListViewSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewSearchResults.BackColor = System.Drawing.SystemColors.Window;
            this.ListViewSearchResults.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListViewSearchResults.FullRowSelect = true;
            this.ListViewSearchResults.LargeImageList = this.ImageList1;
            this.ListViewSearchResults.Location = new System.Drawing.Point(190, 12);
            this.ListViewSearchResults.Name = "ListViewSearchResults";
            this.ListViewSearchResults.Size = new System.Drawing.Size(263, 261);
            this.ListViewSearchResults.SmallImageList = this.ImageList1;
            this.ListViewSearchResults.TabIndex = 9;
            this.ListViewSearchResults.UseCompatibleStateImageBehavior = false;
            this.ListViewSearchResults.View = System.Windows.Forms.View.Details;
            // 
            // GroupBoxSearchDetails
            // 
            this.GroupBoxSearchDetails.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBoxSearchDetails.Controls.Add(this.TextBoxLastName);
            this.GroupBoxSearchDetails.Controls.Add(this.LabelDepartment);
            this.GroupBoxSearchDetails.Controls.Add(this.PanelSearchOptions);
            this.GroupBoxSearchDetails.Controls.Add(this.LabelLastName);
            this.GroupBoxSearchDetails.Controls.Add(this.panel1);
            this.GroupBoxSearchDetails.Controls.Add(this.panelEmployeeDetails);
            this.GroupBoxSearchDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupBoxSearchDetails.Location = new System.Drawing.Point(12, 8);
            this.GroupBoxSearchDetails.Name = "GroupBoxSearchDetails";
            this.GroupBoxSearchDetails.Padding = new System.Windows.Forms.Padding(0);
            this.GroupBoxSearchDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GroupBoxSearchDetails.Size = new System.Drawing.Size(172, 265);
            this.GroupBoxSearchDetails.TabIndex = 0;
            this.GroupBoxSearchDetails.TabStop = false;
            this.GroupBoxSearchDetails.Text = "Suchen nach ";
            // 
            // TextBoxLastName
            // 
            this.TextBoxLastName.AcceptsReturn = true;
            this.TextBoxLastName.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBoxLastName.Location = new System.Drawing.Point(4, 75);
            this.TextBoxLastName.MaxLength = 0;
            this.TextBoxLastName.Name = "TextBoxLastName";
            this.TextBoxLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxLastName.Size = new System.Drawing.Size(159, 20);
            this.TextBoxLastName.TabIndex = 1;
            // 
            // LabelDepartment
            // 
            this.LabelDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.LabelDepartment.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelDepartment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelDepartment.Location = new System.Drawing.Point(4, 60);
            this.LabelDepartment.Name = "LabelDepartment";
            this.LabelDepartment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelDepartment.Size = new System.Drawing.Size(109, 15);
            this.LabelDepartment.TabIndex = 39;
            this.LabelDepartment.Text = "&Abteilung";
            // 
            // PanelSearchOptions
            // 
            this.PanelSearchOptions.Controls.Add(this.RadioButtonAll);
            this.PanelSearchOptions.Controls.Add(this.RadioButtonInactive);
            this.PanelSearchOptions.Controls.Add(this.RadioButtonActive);
            this.PanelSearchOptions.Controls.Add(this.ButtonSearch);
            this.PanelSearchOptions.Location = new System.Drawing.Point(3, 208);
            this.PanelSearchOptions.Name = "PanelSearchOptions";
            this.PanelSearchOptions.Size = new System.Drawing.Size(163, 54);
            this.PanelSearchOptions.TabIndex = 38;
            // 
            // RadioButtonAll
            // 
            this.RadioButtonAll.BackColor = System.Drawing.SystemColors.Control;
            this.RadioButtonAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.RadioButtonAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonAll.Location = new System.Drawing.Point(117, 3);
            this.RadioButtonAll.Name = "RadioButtonAll";
            this.RadioButtonAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadioButtonAll.Size = new System.Drawing.Size(45, 15);
            this.RadioButtonAll.TabIndex = 7;
            this.RadioButtonAll.TabStop = true;
            this.RadioButtonAll.Text = "Alle";
            this.RadioButtonAll.UseVisualStyleBackColor = false;
            // 
            // RadioButtonInactive
            // 
            this.RadioButtonInactive.BackColor = System.Drawing.SystemColors.Control;
            this.RadioButtonInactive.Cursor = System.Windows.Forms.Cursors.Default;
            this.RadioButtonInactive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonInactive.Location = new System.Drawing.Point(56, 3);
            this.RadioButtonInactive.Name = "RadioButtonInactive";
            this.RadioButtonInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadioButtonInactive.Size = new System.Drawing.Size(59, 15);
            this.RadioButtonInactive.TabIndex = 6;
            this.RadioButtonInactive.TabStop = true;
            this.RadioButtonInactive.Text = "Inaktiv";
            this.RadioButtonInactive.UseVisualStyleBackColor = false;
            // 
            // RadioButtonActive
            // 
            this.RadioButtonActive.BackColor = System.Drawing.SystemColors.Control;
            this.RadioButtonActive.Checked = true;
            this.RadioButtonActive.Cursor = System.Windows.Forms.Cursors.Default;
            this.RadioButtonActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonActive.Location = new System.Drawing.Point(7, 3);
            this.RadioButtonActive.Name = "RadioButtonActive";
            this.RadioButtonActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadioButtonActive.Size = new System.Drawing.Size(57, 15);
            this.RadioButtonActive.TabIndex = 5;
            this.RadioButtonActive.TabStop = true;
            this.RadioButtonActive.Text = "Aktiv";
            this.RadioButtonActive.UseVisualStyleBackColor = false;
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.ButtonSearch.Enabled = false;
            this.ButtonSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonSearch.Location = new System.Drawing.Point(83, 28);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ButtonSearch.Size = new System.Drawing.Size(77, 23);
            this.ButtonSearch.TabIndex = 8;
            this.ButtonSearch.Text = "&Suchen";
            this.ButtonSearch.UseVisualStyleBackColor = false;
            // 
            // LabelLastName
            // 
            this.LabelLastName.BackColor = System.Drawing.SystemColors.Control;
            this.LabelLastName.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelLastName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelLastName.Location = new System.Drawing.Point(3, 60);
            this.LabelLastName.Name = "LabelLastName";
            this.LabelLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelLastName.Size = new System.Drawing.Size(109, 15);
            this.LabelLastName.TabIndex = 36;
            this.LabelLastName.Text = "&Nachname";
            // 
            // panel1
            // 
            this.panel1.AccessibleName = "<";
            this.panel1.Controls.Add(this.RadioButtonDepartment);
            this.panel1.Controls.Add(this.RadioButtonEmployee);
            this.panel1.Location = new System.Drawing.Point(6, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(158, 43);
            this.panel1.TabIndex = 30;
            // 
            // RadioButtonDepartment
            // 
            this.RadioButtonDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.RadioButtonDepartment.Cursor = System.Windows.Forms.Cursors.Default;
            this.RadioButtonDepartment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonDepartment.Location = new System.Drawing.Point(3, 24);
            this.RadioButtonDepartment.Name = "RadioButtonDepartment";
            this.RadioButtonDepartment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadioButtonDepartment.Size = new System.Drawing.Size(137, 16);
            this.RadioButtonDepartment.TabIndex = 11;
            this.RadioButtonDepartment.TabStop = true;
            this.RadioButtonDepartment.Text = "&Abteilungen";
            this.RadioButtonDepartment.UseVisualStyleBackColor = false;
            // 
            // RadioButtonEmployee
            // 
            this.RadioButtonEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.RadioButtonEmployee.Checked = true;
            this.RadioButtonEmployee.Cursor = System.Windows.Forms.Cursors.Default;
            this.RadioButtonEmployee.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonEmployee.Location = new System.Drawing.Point(3, 3);
            this.RadioButtonEmployee.Name = "RadioButtonEmployee";
            this.RadioButtonEmployee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadioButtonEmployee.Size = new System.Drawing.Size(131, 18);
            this.RadioButtonEmployee.TabIndex = 10;
            this.RadioButtonEmployee.TabStop = true;
            this.RadioButtonEmployee.Text = "&Mitarbeitern";
            this.RadioButtonEmployee.UseVisualStyleBackColor = false;
            // 
            // panelEmployeeDetails
            // 
            this.panelEmployeeDetails.Controls.Add(this.TextBoxFirstName);
            this.panelEmployeeDetails.Controls.Add(this.LabelFirstName);
            this.panelEmployeeDetails.Controls.Add(this.TextBoxUserName);
            this.panelEmployeeDetails.Controls.Add(this.TextBoxShortCode);
            this.panelEmployeeDetails.Controls.Add(this.labelUserName);
            this.panelEmployeeDetails.Controls.Add(this.LabelShortCode);
            this.panelEmployeeDetails.Location = new System.Drawing.Point(3, 98);
            this.panelEmployeeDetails.Name = "panelEmployeeDetails";
            this.panelEmployeeDetails.Size = new System.Drawing.Size(164, 106);
            this.panelEmployeeDetails.TabIndex = 29;
            // 
            // TextBoxFirstName
            // 
            this.TextBoxFirstName.AcceptsReturn = true;
            this.TextBoxFirstName.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBoxFirstName.Location = new System.Drawing.Point(1, 14);
            this.TextBoxFirstName.MaxLength = 0;
            this.TextBoxFirstName.Name = "TextBoxFirstName";
            this.TextBoxFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxFirstName.Size = new System.Drawing.Size(159, 20);
            this.TextBoxFirstName.TabIndex = 2;
            // 
            // LabelFirstName
            // 
            this.LabelFirstName.BackColor = System.Drawing.SystemColors.Control;
            this.LabelFirstName.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelFirstName.Location = new System.Drawing.Point(1, 0);
            this.LabelFirstName.Name = "LabelFirstName";
            this.LabelFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelFirstName.Size = new System.Drawing.Size(105, 14);
            this.LabelFirstName.TabIndex = 38;
            this.LabelFirstName.Text = "Vorname";
            // 
            // TextBoxUserName
            // 
            this.TextBoxUserName.AcceptsReturn = true;
            this.TextBoxUserName.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxUserName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBoxUserName.Location = new System.Drawing.Point(1, 50);
            this.TextBoxUserName.MaxLength = 0;
            this.TextBoxUserName.Name = "TextBoxUserName";
            this.TextBoxUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxUserName.Size = new System.Drawing.Size(159, 20);
            this.TextBoxUserName.TabIndex = 3;
            // 
            // TextBoxShortCode
            // 
            this.TextBoxShortCode.AcceptsReturn = true;
            this.TextBoxShortCode.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxShortCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxShortCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBoxShortCode.Location = new System.Drawing.Point(1, 86);
            this.TextBoxShortCode.MaxLength = 0;
            this.TextBoxShortCode.Name = "TextBoxShortCode";
            this.TextBoxShortCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxShortCode.Size = new System.Drawing.Size(159, 20);
            this.TextBoxShortCode.TabIndex = 4;
            // 
            // labelUserName
            // 
            this.labelUserName.BackColor = System.Drawing.SystemColors.Control;
            this.labelUserName.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelUserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUserName.Location = new System.Drawing.Point(1, 36);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelUserName.Size = new System.Drawing.Size(105, 14);
            this.labelUserName.TabIndex = 33;
            this.labelUserName.Text = "Benutzername";
            // 
            // LabelShortCode
            // 
            this.LabelShortCode.BackColor = System.Drawing.SystemColors.Control;
            this.LabelShortCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelShortCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelShortCode.Location = new System.Drawing.Point(1, 72);
            this.LabelShortCode.Name = "LabelShortCode";
            this.LabelShortCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelShortCode.Size = new System.Drawing.Size(105, 14);
            this.LabelShortCode.TabIndex = 36;
            this.LabelShortCode.Text = "Kürzel";
            // 
            // FormSearchDepartmentOrEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 329);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MaximumSize = new System.Drawing.Size(820, 2000);
            this.MinimumSize = new System.Drawing.Size(472, 356);
            this.Name = "FormSearchDepartmentOrEmployee";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Suche";
            this.panelMain.ResumeLayout(false);
            this.GroupBoxSearchDetails.ResumeLayout(false);
            this.GroupBoxSearchDetails.PerformLayout();
            this.PanelSearchOptions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEmployeeDetails.ResumeLayout(false);
            this.panelEmployeeDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The components container owns ImageList1 and is disposed only on an explicit dispose,
        /// before the base class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
