/*
 * A modal search dialog for projects, project tasks and customers, with an active/inactive/all
 * filter. UpdateSearchDetails handles every input change: it enables or disables the four text
 * fields so they exclude each other, and copies the criteria into the shared
 * ProjectSearchController. PerformSearch runs the controller's search, rebuilds the result columns
 * for the current search type and fills the list view with rows whose Tag holds the data object.
 * On OK, UpdateSelection copies the selected row's ids and flags into the public Selected*
 * properties for the caller. The last search type, the active filter and the column widths are
 * kept in FormLayout.Default and restored on the next load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.HelperClasses;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Settings;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
  /// <summary>
  /// Callers read the Selected* properties after the dialog closes; the three ids reset by
  /// ClearSelection stay -1 when nothing was picked.
  /// </summary>
  public class FormSearchCustomerOrProject : BaseDialog
  {
    public FormSearchCustomerOrProject()
    {
      InitializeComponent();

      // One controller serves the whole dialog: UpdateSearchDetails writes its criteria,
      // PerformSearch reads its results, and UpdateSelection and OnClosing read its SearchType.
      controller = new ProjectSearchController();

      // This runs after InitializeComponent, which sets ShowButtonApply to true, so the Apply
      // button ends up hidden.
      ShowButtonApply = false;
      // KeyPreview lets OnKeyDown see Escape and Return before the focused control handles them.
      KeyPreview = true;

      // With single selection, SelectedItems[0] in UpdateSelection is the only choice.
      ListViewSearchResults.MultiSelect = false;
      ListViewSearchResults.View = View.Details;
      // Image order matters: PerformSearch uses index 0 for projects and project tasks, 1 for
      // customers and 2 for product customers.
      ListViewSearchResults.SmallImageList = new ImageList();
      ListViewSearchResults.SmallImageList.Images.Add((Image)ResourceHelper.GetImage("Project16"));
      ListViewSearchResults.SmallImageList.Images.Add((Image)ResourceHelper.GetImage("Customer16"));
      ListViewSearchResults.SmallImageList.Images.Add((Image)ResourceHelper.GetImage("Product16"));

      // The same sorter is reused throughout: LstResultColumnClick changes its column and order,
      // and PerformSearch resets it after each search.
      listViewcolumnSorter = new ListViewColumnSorter();
      ListViewSearchResults.ListViewItemSorter = listViewcolumnSorter;


      // Without this call the ids would start at 0 rather than -1, and the all -1 test in
      // OnButtonOkClicked would not detect an empty selection.
      ClearSelection();
    }

    /// <summary>
    /// This is set only when a project-task row is chosen.
    /// </summary>
    public int SelectedProjectTaskId { get; set; }

    public bool CustomerIsActive { get; set; }

    public bool ProjectIsInternal { get; set; }

    /// <summary>
    /// For project or task rows this is the project's CategoryId, or 0 when that is null; for
    /// customer rows it is the customer's CategoryId. ClearSelection does not reset it.
    /// </summary>
    public int SelectedCategoryId { get; set; }

    /// <summary>
    /// This is filled only by customer searches; project and task searches put the owning customer
    /// into SelectedProjectCustomerId instead.
    /// </summary>
    public int SelectedCustomerId { get; set; }

    public int SelectedProjectCustomerId { get; set; }

    public int SelectedProjectId { get; set; }

    protected override void OnButtonOkClicked()
    {
      try
      {
        // The selection must be copied into the properties before the base handler closes the
        // dialog.
        UpdateSelection();
        base.OnButtonOkClicked();

        // With no row selected, all three ids stay -1, so the result is set to Cancel and callers
        // never act on an empty pick.
        if (SelectedCustomerId == -1 && SelectedProjectId == -1 && SelectedProjectTaskId == -1)
        {
          DialogResult = DialogResult.Cancel;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        // These two values are what OnLoad restores the next time the dialog opens.
        FormLayout.Default.LastProjectOrCustomerSearchType = controller.SearchType;
        FormLayout.Default.LastProjectOrCustomerSearchActive = controller.SearchActive;

        base.OnClosing(e);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      try
      {
        // Escape moves focus to the form and then cancels.
        if (e.KeyCode == Keys.Escape)
        {
          Focus();
          OnButtonCancelClicked();
        }
        // Return confirms only when no search field has focus; in a field, TextEditorKeyHandler
        // turns Return into a search instead.
        if (!ultraTextEditorProject.Focused
            && !ultraTextEditorProjectNumber.Focused
            && !ultraTextEditorCustomer.Focused
            && !ultraTextEditorProjectTask.Focused
            && e.KeyCode == Keys.Return)
        {
          Focus();
          OnButtonOkClicked();
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      base.OnKeyDown(e);
    }

    protected override void OnLoad(EventArgs e)
    {
      // Handlers are attached here rather than in the constructor, so designer property changes
      // made during construction raise no UpdateSearchDetails calls.
      ListViewSearchResults.DoubleClick += new EventHandler(LstResultDoubleClick);
      ListViewSearchResults.SelectedIndexChanged += new EventHandler(UpdateSearchDetails);
      ListViewSearchResults.ColumnClick += LstResultColumnClick;
      ListViewSearchResults.ColumnWidthChanged += ListViewSearchResultsColumnWidthChanged;
      ListViewSearchResults.KeyDown += ListViewSearchResultsKeyDown;

      ultraTextEditorProject.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
      ultraTextEditorProjectNumber.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
      ultraTextEditorCustomer.KeyDown += new KeyEventHandler(TextEditorKeyHandler);
      ultraTextEditorProjectTask.KeyDown += new KeyEventHandler(TextEditorKeyHandler);

      ultraTextEditorCustomer.TextChanged += new EventHandler(UpdateSearchDetails);
      ultraTextEditorProject.TextChanged += new EventHandler(UpdateSearchDetails);
      ultraTextEditorProjectNumber.TextChanged += new EventHandler(UpdateSearchDetails);
      ultraTextEditorProjectTask.TextChanged += new EventHandler(UpdateSearchDetails);

      // All inputs share UpdateSearchDetails, so every text or filter change recomputes field
      // states and controller criteria.
      RadioButtonAll.CheckedChanged += UpdateSearchDetails;
      RadioButtonInactive.CheckedChanged += UpdateSearchDetails;
      RadioButtonActive.CheckedChanged += UpdateSearchDetails;

      ButtonSearch.Click += new EventHandler(CmdSearchClick);

      Globals.LoadWindowPos(this);

      // Setting a radio button raises CheckedChanged, which runs UpdateSearchDetails.
      switch(FormLayout.Default.LastProjectOrCustomerSearchActive)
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

      // An explicit call is needed because Active is already checked by the designer, so restoring
      // Active raises no event and the controller would stay unsynchronised.
      UpdateSearchDetails(this, new EventArgs());

      // Because all fields are still empty, UpdateSearchDetails has just set SearchType to
      // Project; this restores the saved type and focuses its field until the first keystroke
      // recomputes it.
      switch (FormLayout.Default.LastProjectOrCustomerSearchType)
      {
        case ProjectOrCustomerSearchType.Customer:
          ultraTextEditorCustomer.Select();
          ultraTextEditorCustomer.Focus();
          controller.SearchType=ProjectOrCustomerSearchType.Customer;
          break;
        case ProjectOrCustomerSearchType.Project:
          ultraTextEditorProject.Select();
          ultraTextEditorProject.Focus();
          controller.SearchType = ProjectOrCustomerSearchType.Project;
          break;
        case ProjectOrCustomerSearchType.ProjectTask:
          ultraTextEditorProjectTask.Select();
          ultraTextEditorProjectTask.Focus();
          controller.SearchType = ProjectOrCustomerSearchType.ProjectTask;
          break;
      }
      
      base.OnLoad(e);
    }

    /// <summary>
    /// Only the three ids are reset; category, customer flags and the task Guid keep their last
    /// values.
    /// </summary>
    private void ClearSelection()
    {
      SelectedProjectTaskId = -1;
      SelectedCustomerId = -1;
      SelectedProjectId = -1;
    }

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
    /// UpdateColumnWidthSettings ignores these events while PerformSearch is rebuilding the
    /// columns.
    /// </summary>
    private void ListViewSearchResultsColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
      UpdateColumnWidthSettings();
    }

    private void ListViewSearchResultsKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        OnButtonOkClicked();
      }
    }

    /// <summary>
    /// Clicking the column already sorted reverses the order; clicking a new column sorts it
    /// ascending. Sort() uses listViewcolumnSorter because it is the ListViewItemSorter.
    /// </summary>
    private void LstResultColumnClick(object sender, ColumnClickEventArgs e)
    {
      try
      {
        // Determine if clicked column is already the column that is being sorted.
        if (e.Column == listViewcolumnSorter.SortColumn)
        {
          // Reverse the current sort direction for this column.
          if (listViewcolumnSorter.Order == SortOrder.Ascending)
          {
            listViewcolumnSorter.Order = SortOrder.Descending;
          }
          else
          {
            listViewcolumnSorter.Order = SortOrder.Ascending;
          }
        }
        else
        {
          // Set the column number that is to be sorted; default to ascending.
          listViewcolumnSorter.SortColumn = e.Column;
          listViewcolumnSorter.Order = SortOrder.Ascending;
        }

        // Perform the sort with these new sort options.
        ListViewSearchResults.Sort();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    private void LstResultDoubleClick(object sender, EventArgs e)
    {
      OnButtonOkClicked();
    }

    /// <summary>
    /// Return in a text field calls this even when all fields are empty, so this guard relies on
    /// ButtonSearch being disabled in exactly that case.
    /// </summary>
    private void PerformSearch()
    {
      if (!ButtonSearch.Enabled)
        return;
      // Redrawing is suspended while the list is rebuilt and resumed at the end of the method.
      ListViewSearchResults.SuspendLayout();
      ListViewSearchResults.BeginUpdate();
      // The search uses the criteria UpdateSearchDetails last copied into the controller.
      controller.Search();

      int count = 0;
      ListViewSearchResults.Items.Clear();
      // The flag stops width events during the rebuild from overwriting the stored widths with the
      // default 100.
      dontRaiseChangeEvent = true;
      ListViewSearchResults.Columns.Clear();
      // All four columns are added by key, and each search type then removes the ones it does not
      // use. For example, a customer search keeps only Customer, and a project search keeps
      // Project, Nummer and Kunde in the order its subitems are added.
      ListViewSearchResults.Columns.Add("ProjectTask", "Vorgang", 100);
      ListViewSearchResults.Columns.Add("Project", "Projekt", 100);
      ListViewSearchResults.Columns.Add("ProjectNumber", "Nummer", 100);
      ListViewSearchResults.Columns.Add("Customer", "Kunde", 100);

      // On the very first search no widths are stored yet, so the flag is cleared and the current
      // defaults are saved as the initial set.
      if (FormLayout.Default.LastProjectOrCustomerColumnSizes == null)
      {
        dontRaiseChangeEvent = false;
        UpdateColumnWidthSettings();
      }
      else
      {
        dontRaiseChangeEvent = true;
        foreach (ColumnHeader column in ListViewSearchResults.Columns)
        {
          // Stored widths are matched by column key; a column with no stored width adds its
          // current width, so later changes are tracked.
          if (FormLayout.Default.LastProjectOrCustomerColumnSizes.ContainsKey(column.Name))
          {
            column.Width = FormLayout.Default.LastProjectOrCustomerColumnSizes[column.Name];
          }
          else
          {
            FormLayout.Default.LastProjectOrCustomerColumnSizes.Add(column.Name, column.Width);
          }
        }
        dontRaiseChangeEvent = false;
      }

      switch(controller.SearchType)
      {
        case ProjectOrCustomerSearchType.Project:
          count = controller.ProjectResults.Count;
          // Above 1000 projects the list stays empty and all four columns remain, but the status
          // line still reports the full count.
          if (count > 1000)
          {
            MessageBox.Show("Es wurden mehr als 1000 Projekte gefunden!" + Environment.NewLine + "Bitte schränken Sie Ihre Suche weiter ein!",
              "Zuviele Ergebnisse", MessageBoxButtons.OK);
          }
          else
          {
            ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["ProjectTask"]);
            ListViewItem[] items = new ListViewItem[controller.ProjectResults.Count];
            int i = 0;
            foreach (ProjectData project in controller.ProjectResults)
            {
              // Each project row shows its customer's name, looked up in the customer cache.
              CustomerData customer = CacheManager.Instance.CustomerCache.Get(project.CustomerId);
              ListViewItem item = new ListViewItem(project.Name) { Tag = project };
              // Greying is applied cell by cell: the name and number follow the project's
              // IsActive, and the customer cell follows the customer's ItemActive.
              if (!project.IsActive)
                item.ForeColor = Color.LightGray;
              item.ImageIndex = 0;
              ListViewItem.ListViewSubItem numberSubItem = item.SubItems.Add(project.Number);
              numberSubItem.Tag = project;
              if (!project.IsActive)
                numberSubItem.ForeColor = Color.LightGray;
              ListViewItem.ListViewSubItem customerSubItem = item.SubItems.Add(customer.Name);
              customerSubItem.Tag = customer;
              if (!customer.ItemActive)
                customerSubItem.ForeColor = Color.LightGray;
              items[i] = item;
              i++;
            }
            ListViewSearchResults.Items.AddRange(items);
          }
          break;
        case ProjectOrCustomerSearchType.ProjectTask:
          // The number column is removed before the null check, so it is also gone when the
          // too-many message is shown.
          ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["ProjectNumber"]);
          count = controller.ProjectResults.Count;
          // A null task list is treated as the signal for too many hits.
          if (controller.ProjectTaskResults == null)
          {
            MessageBox.Show("Es wurden mehr als 1000 Vorgänge gefunden!" + Environment.NewLine + "Bitte schränken Sie Ihre Suche weiter ein!",
              "Zuviele Ergebnisse", MessageBoxButtons.OK);
          }
          else
          {
            ListViewItem[] items = new ListViewItem[controller.ProjectTaskResults.Count];
            int i = 0;
            foreach (ProjectTaskData projectTask in controller.ProjectTaskResults)
            {
              // Each task resolves its project and then that project's customer through the
              // caches.
              ProjectData project = CacheManager.Instance.ProjectCache.Get(projectTask.ProjectId);
              CustomerData customer = CacheManager.Instance.CustomerCache.Get(project.CustomerId);
              ListViewItem item = new ListViewItem(projectTask.Name) { Tag = projectTask };
              // Active is an integer flag here; only 0 greys the row.
              if (projectTask.Active == 0)
                item.ForeColor = Color.LightGray;
              item.ImageIndex = 0;
              ListViewItem.ListViewSubItem projectSubItem = item.SubItems.Add(project.Name);
              projectSubItem.Tag = project;
              if (!project.IsActive)
                projectSubItem.ForeColor = Color.LightGray;
              ListViewItem.ListViewSubItem customerSubItem = item.SubItems.Add(customer.Name);
              customerSubItem.Tag = customer;
              if (!customer.ItemActive)
                customerSubItem.ForeColor = Color.LightGray;
              items[i] = item;
              i++;
            }
            ListViewSearchResults.Items.AddRange(items);
          }
          break;
        case ProjectOrCustomerSearchType.Customer:
          ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["Project"]);
          ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["ProjectNumber"]);
          ListViewSearchResults.Columns.Remove(ListViewSearchResults.Columns["ProjectTask"]);
          count = controller.CustomerResults.Count;
          ListViewItem[] customerItems = new ListViewItem[count];
          int customerIndex = 0;
          foreach (CustomerData customer in controller.CustomerResults)
          {
            ListViewItem item = new ListViewItem(customer.Name) { Tag = customer };

            if (!customer.ItemActive)
              item.ForeColor = Color.LightGray;
            // Customers flagged as products get image 2; all others get the customer image 1.
            item.ImageIndex = customer.CustomerIsProduct ? 2 : 1;
            customerItems[customerIndex] = item;
            customerIndex++;
          }
          ListViewSearchResults.Items.AddRange(customerItems);
          break;
      } // switch (controller.SearchType)

      // Each new search resets sorting to the first column, ascending, whatever header was clicked
      // before.
      listViewcolumnSorter.Order = SortOrder.Ascending;
      listViewcolumnSorter.SortColumn = 0;
      ListViewSearchResults.Sort();

      SetStatusMessage("Die Suche ergab " + count + " Treffer");

      // Selecting the first row raises SelectedIndexChanged with the list view as sender, so
      // UpdateSearchDetails enables OK without clearing the results.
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
    /// Return in any search field runs the search directly, bypassing ButtonSearch's click.
    /// </summary>
    private void TextEditorKeyHandler(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          PerformSearch();
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// The method writes the width of every current column into the shared dictionary under the
    /// column's key, creating the dictionary on first use.
    /// </summary>
    private void UpdateColumnWidthSettings()
    {
      if (dontRaiseChangeEvent)
      {
        return;
      }

      if (FormLayout.Default.LastProjectOrCustomerColumnSizes == null)
      {
        FormLayout.Default.LastProjectOrCustomerColumnSizes = new Dictionary<string, int>();
      }

      foreach (ColumnHeader column in ListViewSearchResults.Columns)
      {
        if (!FormLayout.Default.LastProjectOrCustomerColumnSizes.ContainsKey(column.Name))
        {
          FormLayout.Default.LastProjectOrCustomerColumnSizes.Add(column.Name, column.Width);
        }
        FormLayout.Default.LastProjectOrCustomerColumnSizes[column.Name] = column.Width;
      }
    }

    private void UpdateSearchDetails(object sender, EventArgs e)
    {
      try
      {
        // Events from the list view or the OK button keep the results. Any other sender (a text
        // field, a radio button, or the form at load) clears the list and the selection, because
        // the rows no longer match the criteria.
        if ((sender.GetHashCode() != ListViewSearchResults.GetHashCode())
            && (sender.GetHashCode() != buttonOK.GetHashCode()))
        {
          ListViewSearchResults.Items.Clear();
          ClearSelection();
        }

        // Customer is usable only while project, number and task are all empty. Number and project
        // need customer and task empty, and task needs project and customer empty. For example,
        // typing into Customer disables the other three fields.
        ultraTextEditorCustomer.Enabled = (ultraTextEditorProject.Text.Length == 0) && (ultraTextEditorProjectNumber.Text.Length == 0) && (ultraTextEditorProjectTask.Text.Length == 0);
        ultraTextEditorProjectNumber.Enabled = (ultraTextEditorCustomer.Text.Length == 0) && (ultraTextEditorProjectTask.Text.Length == 0);
        ultraTextEditorProject.Enabled = (ultraTextEditorCustomer.Text.Length == 0) && (ultraTextEditorProjectTask.Text.Length == 0);
        ultraTextEditorProjectTask.Enabled = (ultraTextEditorProject.Text.Length == 0) && (ultraTextEditorCustomer.Text.Length == 0);

        // If no filter is checked, All becomes checked; otherwise the checked button stays and the
        // other two are cleared.
        RadioButtonAll.Checked = !RadioButtonInactive.Checked && !RadioButtonActive.Checked;
        RadioButtonActive.Checked = !RadioButtonInactive.Checked && !RadioButtonAll.Checked;
        RadioButtonInactive.Checked = !RadioButtonAll.Checked && !RadioButtonActive.Checked;

        // Search is possible once any one of the four fields has text.
        ButtonSearch.Enabled = (ultraTextEditorProjectTask.Text.Length > 0)
                               || (ultraTextEditorProjectNumber.Text.Length > 0)
                               || (ultraTextEditorProject.Text.Length > 0)
                               || (ultraTextEditorCustomer.Text.Length > 0);
        // Precedence is Customer, then ProjectTask, then Project. For example, Project "X" with
        // number "12" gives SearchType Project, SearchString "X" and ProjectNumberSearchString
        // "12".
        controller.SearchType = ultraTextEditorCustomer.Text.Length > 0 ? ProjectOrCustomerSearchType.Customer : 
                                ultraTextEditorProjectTask.Text.Length > 0 ? ProjectOrCustomerSearchType.ProjectTask : ProjectOrCustomerSearchType.Project;
        controller.SearchString = ultraTextEditorCustomer.Text.Length > 0 ? ultraTextEditorCustomer.Text : 
                                  ultraTextEditorProjectTask.Text.Length > 0 ? ultraTextEditorProjectTask.Text : ultraTextEditorProject.Text;
        // The project number is ignored for customer searches.
        controller.ProjectNumberSearchString = ultraTextEditorCustomer.Text.Length > 0 ? string.Empty: ultraTextEditorProjectNumber.Text;
        controller.SearchActive = RadioButtonActive.Checked ? SearchActive.Active : RadioButtonInactive.Checked ? SearchActive.Inactive : SearchActive.Both;
        // OK is enabled only while a row is selected.
        buttonOK.Enabled = ListViewSearchResults.SelectedItems.Count > 0;

        SetStatusMessageReady();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// The Tag cast matches SearchType because any criteria change clears the list, so a selected
    /// row always comes from a search of the current type.
    /// </summary>
    private void UpdateSelection()
    {
      ClearSelection();
      if (ListViewSearchResults.SelectedItems.Count > 0)
      {
        if (controller.SearchType == ProjectOrCustomerSearchType.ProjectTask)
        {
          ProjectTaskData projectTask = (ProjectTaskData)ListViewSearchResults.SelectedItems[0].Tag;
          SelectedProjectTaskId = projectTask.Id;
          SelectedProjectTaskGuid = projectTask.Guid;
          ProjectData project = CacheManager.Instance.ProjectCache.Get(projectTask.ProjectId);
          // A null project category becomes 0.
          SelectedCategoryId = project.CategoryId ?? 0;
          SelectedProjectCustomerId = project.CustomerId;
          SelectedProjectId = project.Id;
          CustomerData customer = CacheManager.Instance.CustomerCache.Get(project.CustomerId);
          // When the cache returns no customer, CustomerIsActive and ProjectIsInternal keep their
          // previous values.
          if (customer != null)
          {
            CustomerIsActive = customer.IsAktiv;
            ProjectIsInternal = customer.IsHidden;
          }
        }
        if (controller.SearchType == ProjectOrCustomerSearchType.Project)
        {
          ProjectData project = (ProjectData)ListViewSearchResults.SelectedItems[0].Tag;
          SelectedCategoryId = project.CategoryId ?? 0;
          SelectedProjectCustomerId = project.CustomerId;
          SelectedProjectId = project.Id;
          CustomerData customer = CacheManager.Instance.CustomerCache.Get(project.CustomerId);
          if (customer != null)
          {
            CustomerIsActive = customer.IsAktiv;
            ProjectIsInternal = customer.IsHidden;
          }
        }
        if (controller.SearchType == ProjectOrCustomerSearchType.Customer)
        {
          // Customer rows read ItemActive for CustomerIsActive, whereas the project paths read
          // IsAktiv.
          CustomerData customer = (CustomerData)ListViewSearchResults.SelectedItems[0].Tag;
          SelectedCategoryId = customer.CategoryId;
          SelectedCustomerId = customer.Id;
          CustomerIsActive = customer.ItemActive;
          ProjectIsInternal = customer.IsHidden;
        }
      }
    }

    /// <summary>
    /// This is set only for project-task selections, and ClearSelection does not reset it.
    /// </summary>
    public Guid SelectedProjectTaskGuid { get; set; }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Windows Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchCustomerOrProject));
      this.frmSearch = new System.Windows.Forms.GroupBox();
      this.ultraTextEditorProjectTask = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label1 = new System.Windows.Forms.Label();
      this.ultraTextEditorProjectNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.labelProjectNumber = new System.Windows.Forms.Label();
      this.ultraTextEditorCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraTextEditorProject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblProjekt = new System.Windows.Forms.Label();
      this.lblKunde = new System.Windows.Forms.Label();
      this.ButtonSearch = new System.Windows.Forms.Button();
      this.RadioButtonActive = new System.Windows.Forms.RadioButton();
      this.RadioButtonInactive = new System.Windows.Forms.RadioButton();
      this.RadioButtonAll = new System.Windows.Forms.RadioButton();
      this.ListViewSearchResults = new System.Windows.Forms.ListView();
      this.panelMain.SuspendLayout();
      this.frmSearch.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProjectTask)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProjectNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCustomer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProject)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(167, 4);
      this.buttonOK.Text = "&Wechseln zu";
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(259, 4);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(351, 4);
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.frmSearch);
      this.panelMain.Controls.Add(this.ListViewSearchResults);
      this.panelMain.Size = new System.Drawing.Size(441, 258);
      // 
      // frmSearch
      // 
      this.frmSearch.BackColor = System.Drawing.SystemColors.Control;
      this.frmSearch.Controls.Add(this.ultraTextEditorProjectTask);
      this.frmSearch.Controls.Add(this.label1);
      this.frmSearch.Controls.Add(this.ultraTextEditorProjectNumber);
      this.frmSearch.Controls.Add(this.labelProjectNumber);
      this.frmSearch.Controls.Add(this.ultraTextEditorCustomer);
      this.frmSearch.Controls.Add(this.ultraTextEditorProject);
      this.frmSearch.Controls.Add(this.lblProjekt);
      this.frmSearch.Controls.Add(this.lblKunde);
      this.frmSearch.Controls.Add(this.ButtonSearch);
      this.frmSearch.Controls.Add(this.RadioButtonActive);
      this.frmSearch.Controls.Add(this.RadioButtonInactive);
      this.frmSearch.Controls.Add(this.RadioButtonAll);
      this.frmSearch.ForeColor = System.Drawing.SystemColors.ControlText;
      this.frmSearch.Location = new System.Drawing.Point(12, 12);
      this.frmSearch.Name = "frmSearch";
      this.frmSearch.Padding = new System.Windows.Forms.Padding(0);
      this.frmSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.frmSearch.Size = new System.Drawing.Size(192, 243);
      this.frmSearch.TabIndex = 0;
      this.frmSearch.TabStop = false;
      this.frmSearch.Text = "Suchen nach ";
      // 
      // ultraTextEditorProjectTask
      // 
      this.ultraTextEditorProjectTask.AcceptsReturn = true;
      this.ultraTextEditorProjectTask.Location = new System.Drawing.Point(6, 115);
      this.ultraTextEditorProjectTask.Name = "ultraTextEditorProjectTask";
      this.ultraTextEditorProjectTask.Size = new System.Drawing.Size(178, 21);
      this.ultraTextEditorProjectTask.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.SystemColors.Control;
      this.label1.Cursor = System.Windows.Forms.Cursors.Default;
      this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label1.Location = new System.Drawing.Point(3, 97);
      this.label1.Name = "label1";
      this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label1.Size = new System.Drawing.Size(153, 15);
      this.label1.TabIndex = 18;
      this.label1.Text = "&Vorgang";
      // 
      // ultraTextEditorProjectNumber
      // 
      this.ultraTextEditorProjectNumber.AcceptsReturn = true;
      this.ultraTextEditorProjectNumber.Location = new System.Drawing.Point(6, 73);
      this.ultraTextEditorProjectNumber.Name = "ultraTextEditorProjectNumber";
      this.ultraTextEditorProjectNumber.Size = new System.Drawing.Size(178, 21);
      this.ultraTextEditorProjectNumber.TabIndex = 2;
      // 
      // labelProjectNumber
      // 
      this.labelProjectNumber.BackColor = System.Drawing.SystemColors.Control;
      this.labelProjectNumber.Cursor = System.Windows.Forms.Cursors.Default;
      this.labelProjectNumber.ForeColor = System.Drawing.SystemColors.ControlText;
      this.labelProjectNumber.Location = new System.Drawing.Point(3, 55);
      this.labelProjectNumber.Name = "labelProjectNumber";
      this.labelProjectNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.labelProjectNumber.Size = new System.Drawing.Size(153, 15);
      this.labelProjectNumber.TabIndex = 18;
      this.labelProjectNumber.Text = "&Projektnummer";
      // 
      // ultraTextEditorCustomer
      // 
      this.ultraTextEditorCustomer.Location = new System.Drawing.Point(6, 157);
      this.ultraTextEditorCustomer.Name = "ultraTextEditorCustomer";
      this.ultraTextEditorCustomer.Size = new System.Drawing.Size(178, 21);
      this.ultraTextEditorCustomer.TabIndex = 4;
      // 
      // ultraTextEditorProject
      // 
      this.ultraTextEditorProject.AcceptsReturn = true;
      this.ultraTextEditorProject.Location = new System.Drawing.Point(6, 31);
      this.ultraTextEditorProject.Name = "ultraTextEditorProject";
      this.ultraTextEditorProject.Size = new System.Drawing.Size(178, 21);
      this.ultraTextEditorProject.TabIndex = 1;
      // 
      // lblProjekt
      // 
      this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
      this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblProjekt.Location = new System.Drawing.Point(3, 13);
      this.lblProjekt.Name = "lblProjekt";
      this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblProjekt.Size = new System.Drawing.Size(153, 15);
      this.lblProjekt.TabIndex = 15;
      this.lblProjekt.Text = "&Projekte";
      // 
      // lblKunde
      // 
      this.lblKunde.BackColor = System.Drawing.SystemColors.Control;
      this.lblKunde.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblKunde.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblKunde.Location = new System.Drawing.Point(3, 139);
      this.lblKunde.Name = "lblKunde";
      this.lblKunde.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblKunde.Size = new System.Drawing.Size(153, 15);
      this.lblKunde.TabIndex = 16;
      this.lblKunde.Text = "&Kunden";
      // 
      // ButtonSearch
      // 
      this.ButtonSearch.BackColor = System.Drawing.SystemColors.Control;
      this.ButtonSearch.Cursor = System.Windows.Forms.Cursors.Default;
      this.ButtonSearch.Enabled = false;
      this.ButtonSearch.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ButtonSearch.Location = new System.Drawing.Point(108, 205);
      this.ButtonSearch.Name = "ButtonSearch";
      this.ButtonSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ButtonSearch.Size = new System.Drawing.Size(77, 23);
      this.ButtonSearch.TabIndex = 8;
      this.ButtonSearch.Text = "&Suchen";
      this.ButtonSearch.UseVisualStyleBackColor = false;
      // 
      // RadioButtonActive
      // 
      this.RadioButtonActive.BackColor = System.Drawing.SystemColors.Control;
      this.RadioButtonActive.Checked = true;
      this.RadioButtonActive.Cursor = System.Windows.Forms.Cursors.Default;
      this.RadioButtonActive.ForeColor = System.Drawing.SystemColors.ControlText;
      this.RadioButtonActive.Location = new System.Drawing.Point(9, 184);
      this.RadioButtonActive.Name = "RadioButtonActive";
      this.RadioButtonActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.RadioButtonActive.Size = new System.Drawing.Size(56, 15);
      this.RadioButtonActive.TabIndex = 5;
      this.RadioButtonActive.TabStop = true;
      this.RadioButtonActive.Text = "Aktiv";
      this.RadioButtonActive.UseVisualStyleBackColor = false;
      // 
      // RadioButtonInactive
      // 
      this.RadioButtonInactive.BackColor = System.Drawing.SystemColors.Control;
      this.RadioButtonInactive.Cursor = System.Windows.Forms.Cursors.Default;
      this.RadioButtonInactive.ForeColor = System.Drawing.SystemColors.ControlText;
      this.RadioButtonInactive.Location = new System.Drawing.Point(71, 184);
      this.RadioButtonInactive.Name = "RadioButtonInactive";
      this.RadioButtonInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.RadioButtonInactive.Size = new System.Drawing.Size(59, 15);
      this.RadioButtonInactive.TabIndex = 6;
      this.RadioButtonInactive.TabStop = true;
      this.RadioButtonInactive.Text = "Inaktiv";
      this.RadioButtonInactive.UseVisualStyleBackColor = false;
      // 
      // RadioButtonAll
      // 
      this.RadioButtonAll.BackColor = System.Drawing.SystemColors.Control;
      this.RadioButtonAll.Cursor = System.Windows.Forms.Cursors.Default;
      this.RadioButtonAll.ForeColor = System.Drawing.SystemColors.ControlText;
      this.RadioButtonAll.Location = new System.Drawing.Point(136, 184);
      this.RadioButtonAll.Name = "RadioButtonAll";
      this.RadioButtonAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.RadioButtonAll.Size = new System.Drawing.Size(45, 15);
      this.RadioButtonAll.TabIndex = 7;
      this.RadioButtonAll.TabStop = true;
      this.RadioButtonAll.Text = "Alle";
      this.RadioButtonAll.UseVisualStyleBackColor = false;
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
      this.ListViewSearchResults.Location = new System.Drawing.Point(210, 16);
      this.ListViewSearchResults.Name = "ListViewSearchResults";
      this.ListViewSearchResults.Size = new System.Drawing.Size(227, 239);
      this.ListViewSearchResults.TabIndex = 8;
      this.ListViewSearchResults.UseCompatibleStateImageBehavior = false;
      this.ListViewSearchResults.View = System.Windows.Forms.View.Details;
      // 
      // FormSearchCustomerOrProject
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(441, 311);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.MaximizeBox = true;
      this.MinimumSize = new System.Drawing.Size(449, 292);
      this.Name = "FormSearchCustomerOrProject";
      this.ShowButtonApply = true;
      this.ShowButtonCancel = true;
      this.ShowButtonOk = true;
      this.ShowDialogButtonPanel = true;
      this.ShowStatusStrip = true;
      this.ShowStatusStripSizingGrip = true;
      this.Text = "Suche";
      this.panelMain.ResumeLayout(false);
      this.frmSearch.ResumeLayout(false);
      this.frmSearch.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProjectTask)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProjectNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCustomer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProject)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private readonly ProjectSearchController controller;
    private readonly ListViewColumnSorter listViewcolumnSorter;
    /// <summary>
    /// This flag is true only while PerformSearch rebuilds and resizes the columns, and it makes
    /// UpdateColumnWidthSettings return at once.
    /// </summary>
    private bool dontRaiseChangeEvent;
    private System.ComponentModel.IContainer components;

    public GroupBox frmSearch;
    public ListView ListViewSearchResults;
    private UltraTextEditor ultraTextEditorCustomer;
    private UltraTextEditor ultraTextEditorProject;
    public Label lblProjekt;
    public Label lblKunde;
    public Button ButtonSearch;
    public RadioButton RadioButtonActive;
    public RadioButton RadioButtonInactive;
    public RadioButton RadioButtonAll;
    private UltraTextEditor ultraTextEditorProjectNumber;
    public Label labelProjectNumber;
    /// <summary>
    /// The task field; entering text here disables the customer and project number fields.
    /// </summary>
    private UltraTextEditor ultraTextEditorProjectTask;
    public Label label1;
  }
}
