/*
 * Lets the user view, add, rename and delete categories of three kinds: customer, product and
 * internal. Each kind has its own grid on a tab. A background worker loads every category from the
 * category cache into categoryData as CustomerCategory wrappers. When loading finishes, and on
 * every tab switch, the grid on the visible tab is rebound to the items whose Type equals that
 * grid's Tag. New, rename and delete change categoryData and its entity states, which HasChanges
 * reads and OnSave sends to a batch update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.Entities;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Prime.Client.Resources.ResourceHelper;
using Infragistics.Win;
using Prime.Client.WebService;
using Prime.Messaging;
using Prime.Client.Caching;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Text;
using Prime.Client.Controls;

namespace Prime.Client.Forms
{
    /// <summary>A form to edit categories. </summary>
    public class FormCategories : BaseDialog
    {
        #region Private Properties

        /// <summary>
        /// Holds the categories of all three types. Each grid is bound to a filtered copy of this
        /// list, so cell edits reach these same objects, but adding and removing rows must be done
        /// here too (see GridRowNew and ExecuteDelete).
        /// </summary>
        private BindingList<CustomerCategory> categoryData = new BindingList<CustomerCategory>();

        /// <summary>
        /// Set by LoadData and read by InitalizeGrid for CanSetGlobalIsAccountableDefault, so it is
        /// null until the first load has run.
        /// </summary>
        private EmployeeData currentEmployee;

        /// <summary>
        /// The requested starting tab, used directly as the tab index in OnLoad; null selects the
        /// first tab.
        /// </summary>
        private Nullable<int> Type
        {
            get;
            set;
        }

        #endregion Private Properties

        #region Public Constructor

        /// <summary>Initializes a new instance of the <see cref="FormCategories"/> class.</summary>
        public FormCategories(Nullable<int> type)
        {
            // Base dialog layout must exist before the grids get their Tags below.
            this.InitializeComponent();

            this.AskForSaveOnClose = true;
            // Each grid's Tag carries its category type and replaces the empty Tag set by the
            // designer. InitalizeGrid filters rows by it, and GridRowNew types new items from it.
            this.ultraWinGridCustomer.Tag = CategoryData.Types.Customer;
            this.ultraWinGridProducts.Tag = CategoryData.Types.Product;
            this.ultraWinGridIntern.Tag = CategoryData.Types.Intern;
            // Lets OnKeyDown see Return before the focused control handles it.
            this.KeyPreview = true;

            this.Type = type;
        }

        #endregion Public Constructor

        #region Private Methods

        #region BaseForm

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // A requested tab whose feature is switched off falls back to the customer tab.
                if (this.Type == CategoryData.Types.Product && !PrimeClientSettings.Instance.UseProducts)
                    this.Type = CategoryData.Types.Customer;

                if (this.Type == CategoryData.Types.Intern && !PrimeClientSettings.Instance.UseInternalProjects)
                    this.Type = CategoryData.Types.Customer;

                // Tabs for features that are switched off are removed, so only enabled kinds can
                // be edited.
                if (!PrimeClientSettings.Instance.UseProducts)
                    this.tabControl.TabPages.Remove(this.tabPageProducts);

                if (!PrimeClientSettings.Instance.UseInternalProjects)
                    this.tabControl.TabPages.Remove(this.tabPageInternalProjects);

                // Data arrives asynchronously; the grid is first bound in
                // OnBackgroundWorkerRunCompleted, not here.
                this.RunBackgroundWorker();
                this.ShowButtonApply = false;

                // With Type null this becomes 0, the customer tab.
                this.tabControl.SelectedIndex = this.Type ?? 0;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // Runs even when the block above threw, so window position and base loading still
            // happen.
            Globals.LoadWindowPos(this);
            base.OnLoad(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Return confirms the dialog, but not while a grid cell is in edit mode, where
                // Return belongs to the cell. Focusing OK first moves focus off the grid before
                // saving.
                if (e.KeyCode == Keys.Return)
                    if (this.ActualGrid == null || this.ActualGrid.Grid.ActiveCell == null || !this.ActualGrid.Grid.ActiveCell.IsInEditMode)
                        if (this.IsValid)
                        {
                            this.buttonOK.Focus();
                            this.OnButtonOkClicked();
                        }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            base.OnKeyDown(e);
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so only data loading happens here and no controls are
            // touched.
            base.OnBackgroundWorkerDoWork(sender, e);

            try
            {
                // Exceptions are handled on this thread, so the completion handler still runs and
                // binds whatever was loaded.
                this.LoadData(true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Passes refresh to the cache's Refresh, then wraps each cached item in a
        /// CustomerCategory.
        /// </summary>
        private void LoadData(bool refresh)
        {
            // GetClones is on only around the GetAll call and is reset right after it, so other
            // cache users keep the default setting.
            CacheManager.Instance.CategoryCache.GetClones = true;

            this.currentEmployee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);

            // A new list replaces the old one; the grids show it only after InitalizeGrid rebinds
            // them.
            this.categoryData = new BindingList<CustomerCategory>();

            CacheManager.Instance.CategoryCache.Refresh(refresh);

            List<CategoryData> dataList = CacheManager.Instance.CategoryCache.GetAll();

            CacheManager.Instance.CategoryCache.GetClones = false;

            foreach (var data in dataList)
            {
                this.categoryData.Add(new CustomerCategory(data));
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Called with nulls because it doubles as an event handler. It binds the visible grid
            // now that categoryData is filled.
            this.InitalizeGrid(null, null);

            this.Cursor = Cursors.Default;
            this.SetStatusMessage(Properties.Resources.StatusMessageReady);

            // Re-enables the form once loading has finished.
            this.Enabled = true;
            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        #endregion BaseForm

        /// <summary>
        /// Also wired to tabControl.SelectedIndexChanged, so every tab switch rebuilds the columns
        /// and rebinds the grid that is now visible. Does nothing when no tab page is visible.
        /// </summary>
        private void InitalizeGrid(object sender, EventArgs e)
        {
            try
            {
                if (this.ActualGrid != null)
                {
                    this.ActualGrid.Grid.DataSource = null;

                    this.ActualGrid.AddColumn("Id", "Id", typeof(string), true);
                    this.ActualGrid.AddColumn("Bezeichnung", "Bezeichnung", typeof(string), false);
                    this.ActualGrid.AddColumn("Type", "Type", typeof(int), true);

                    // The last flag of the Abrechenbar column is false only when EntryService and
                    // UseAccounting are both on. That cell is editable on a single click.
                    var column = this.ActualGrid.AddColumn("IsAccountableDefault", "Abrechenbar", typeof(bool), !(CacheManager.Instance.PrimeSettings.EntryService && CacheManager.Instance.PrimeSettings.UseAccounting));
                    column.CellClickAction = CellClickAction.Edit;
                    column.CellActivation = Activation.AllowEdit;

                    // The apply-button column's flag is false only when both settings are on and
                    // the current employee has CanSetGlobalIsAccountableDefault.
                    column = this.ActualGrid.AddColumn("IsAccountableDefaultApply", string.Empty, typeof(string), !CacheManager.Instance.PrimeSettings.EntryService || !CacheManager.Instance.PrimeSettings.UseAccounting || !this.currentEmployee.CanSetGlobalIsAccountableDefault);
                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                    column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    column.CellAppearance.ForegroundAlpha = Alpha.UseAlphaLevel;
                    // Unsubscribing first means that repeated calls (each tab switch, each new
                    // row) leave exactly one ClickCellButton handler on the grid.
                    this.ActualGrid.Grid.ClickCellButton -= this.ApplyIsAccountingDefault;
                    this.ActualGrid.Grid.ClickCellButton += this.ApplyIsAccountingDefault;
                    this.ActualGrid.AllowDelete = DefaultableBoolean.False;
                    column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                    this.ActualGrid.Grid.DisplayLayout.Override.CellButtonAppearance.Image = ResourceHelper.GetImage("Execute16");
                    this.ActualGrid.Grid.DisplayLayout.Override.CellButtonAppearance.ImageVAlign = VAlign.Middle;
                    this.ActualGrid.Grid.DisplayLayout.Override.CellButtonAppearance.ImageHAlign = HAlign.Center;

                    // Example: on the product tab, Tag is CategoryData.Types.Product, so only
                    // items with that Type are bound. The new BindingList keeps grid-side adds and
                    // removes away from categoryData.
                    this.ActualGrid.SetDataSource(new BindingList<CustomerCategory>(this.categoryData.Where(c => c.Type == (int)this.ActualGrid.Tag).ToList<CustomerCategory>()), true);

                    this.ActualGrid.Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                    this.ActualGrid.Grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

                    // System categories are shown in red.
                    foreach (var row in this.ActualGrid.Grid.Rows)
                    {
                        if (((CustomerCategory)row.ListObject).IsSystem)
                            row.Appearance.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Pushes the row's current IsAccountableDefault value to the server for everything in that
        /// category. It does not wait for OnSave, so an unsaved checkbox change is sent as it
        /// stands.
        /// </summary>
        private void ApplyIsAccountingDefault(object sender, CellEventArgs e)
        {
            BinarySerializableList<ProjectData> projects = WebServiceCache.ProjectService.GetLockedProjects();
            // Refused while any project is locked; nothing is sent.
            if (projects.Count > 0)
            {
                MessageBox.Show(this, "Bitte entsperren Sie erst alle Projekte", "Gesperrte Projekte", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            int type = ((CustomerCategory)e.Cell.Row.ListObject).Type;
            // Builds the German target phrase for the question from the row's type; any type other
            // than internal or product gets the customer wording.
            string target = type == CategoryData.Types.Intern ? "internen Projekte" : (type == CategoryData.Types.Product ? "Produkte, deren Projekte " : "Kunden, deren Projekte ");

            if (MessageBox.Show(this, "Möchten Sie wirklich die Vorgabe für Abrechenbar aller " + target + " und Vorgänge überschreiben?", "Abrechenbar Vorgabe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // MakeWaiting and MakeReady bracket the server call.
                this.MakeWaiting();
                WebServiceCache.CustomerService.UpdateIsAccountableDefaultByCategory(((CustomerCategory)e.Cell.Row.ListObject).Id, ((CustomerCategory)e.Cell.Row.ListObject).IsAccountableDefault);
                this.MakeReady();
            }
        }

        private void GridRowNew()
        {
            try
            {
                if (this.ActualGrid == null)
                    return;

                // The new item takes its type from the visible grid's Tag, and its accountable
                // default from the matching per-type setting. Example: Tag Product gives
                // IsAccountableDefaultProduct, IsProduct true and IsInternal false.
                CustomerCategory category = new CustomerCategory(new CategoryData()
                {
                    Bezeichnung = "<Neue Kategorie>",
                    Type = (int)this.ActualGrid.Tag,
                    IsAccountableDefault = (int)this.ActualGrid.Tag == CategoryData.Types.Customer ? CacheManager.Instance.PrimeSettings.IsAccountableDefaultCustomer : ((int)this.ActualGrid.Tag == CategoryData.Types.Product ? CacheManager.Instance.PrimeSettings.IsAccountableDefaultProduct : CacheManager.Instance.PrimeSettings.IsAccountableDefaultIntern),
                    IsProduct = (int)this.ActualGrid.Tag == CategoryData.Types.Product,
                    IsInternal = (int)this.ActualGrid.Tag == CategoryData.Types.Intern
                });
                // The New state lets HasChanges report the item and lets GridRowDelete remove it
                // without a server check.
                category.MarkAsNew();
                this.categoryData.Add(category);

                // Rebinding shows the new item at the end of the filtered list. Cells[1] is
                // Bezeichnung, the second column added, and it is opened for editing.
                this.InitalizeGrid(null, null);
                this.ActualGrid.Grid.Rows.Last().Cells[1].Activate();
                this.ActualGrid.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void GridCellEdit()
        {
            try
            {
                if (this.ActualGrid == null)
                    return;

                // Needs a selected row; otherwise nothing happens.
                if (this.ActualGrid.Grid.Selected.Rows.Count <= 0)
                    return;

                // The selected item is marked changed before editing, so HasChanges reports it
                // even if the name is left unchanged.
                this.ActualGrid.Grid.Selected.Rows[0].Cells["Bezeichnung"].Activate();
                ((CustomerCategory)this.ActualGrid.SelectedItem).MarkAsChanged();
                this.ActualGrid.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void GridRowDelete()
        {
            try
            {
                if (this.ActualGrid == null)
                    return;

                if (this.ActualGrid.Grid.Selected.Rows.Count <= 0)
                    return;

                // Items already saved go through a window that first asks
                // CategoryService.CanDelete for their Id and runs ExecuteDelete as its callback.
                // New items have no server copy and are removed at once.
                if (((CustomerCategory)this.ActualGrid.SelectedItem).State != EntityState.New)
                    App.MyMainWindow.ShowChangeInformationWindow(() => WebServiceCache.CategoryService.CanDelete(((CustomerCategory)this.ActualGrid.SelectedItem).Id), () => true, () => this.ExecuteDelete(), "DeleteCategory16", false);
                else
                    this.ExecuteDelete();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ExecuteDelete()
        {
            // Removing the item from categoryData keeps it out of the list OnSave sends; the
            // second line removes the row from the grid's own copy.
            this.categoryData.Remove((CustomerCategory)this.ActualGrid.SelectedItem);
            this.ActualGrid.Grid.DeleteSelectedRows();
        }

        private void ButtonRenameClick(object sender, EventArgs e)
        {
            this.GridCellEdit();
        }

        /// <summary>
        /// Returns the grid of the first visible page, checked in the order customer, product,
        /// internal, or null when none is visible.
        /// </summary>
        private GridBase ActualGrid
        {
            get
            {
                if (this.tabPageCustomer.Visible)
                    return this.ultraWinGridCustomer;
                if (this.tabPageProducts.Visible)
                    return this.ultraWinGridProducts;
                if (this.tabPageInternalProjects.Visible)
                    return this.ultraWinGridIntern;

                return null;
            }
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            this.GridRowDelete();
        }

        private void ButtonNewClick(object sender, EventArgs e)
        {
            this.GridRowNew();
        }

        #region IBaseEngagements

        /// <summary>
        /// True as soon as any item is not Unchanged. Items removed by ExecuteDelete are no longer
        /// in the list and are not looked at.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                foreach (CustomerCategory data in this.categoryData)
                {
                    if (data.State != EntityState.Unchanged)
                        return true;
                }

                return false;
            }
        }

        protected override bool OnSave()
        {
            try
            {
                // Collects the wrapped data of every remaining item not in the Deleted state.
                List<CategoryData> dataToUpdate = new List<CategoryData>();

                foreach (CustomerCategory data in this.categoryData)
                {
                    if (data.State != EntityState.Deleted)
                        dataToUpdate.Add(data.InternalData);
                }

                // The cache's full list is passed with the remaining items, so a removed category
                // is present in the second list but absent from the first.
                BatchUpdateResult<CategoryData> result = CacheManager.Instance.BatchUpdateCategories(dataToUpdate, CacheManager.Instance.CategoryCache.GetAll());

                // If the server refused to delete any categories, their names are listed and
                // states are kept, so the dialog still reports changes.
                if (result.NotDeleted != null && result.NotDeleted.Count > 0)
                {
                    var lines = new StringBuilder();
                    lines.Append("Folgende Kategorien konnten nicht gelöscht werden, da sie bereits verwendet werden:");
                    lines.AppendLine();
                    lines.AppendLine();

                    foreach (CategoryData data in result.NotDeleted)
                    {
                        lines.AppendLine(data.Name);
                    }

                    MessageBox.Show(this, lines.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // On success every state is reset and the data is reloaded with refresh, so
                    // new items pick up their saved values.
                    foreach (CustomerCategory data in this.categoryData)
                    {
                        data.State = EntityState.Unchanged;
                    }

                    LoadData(true);
                }

                base.OnSave();
            }
            catch (Exception ex)
            {
                // Exceptions are reported and the save returns false.
                Globals.HandleException(ex);
                return false;
            }

            return base.OnSave();
        }

        #endregion IBaseEngagements

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and then lets the base dialog dispose the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer's component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageCustomer;
        private System.Windows.Forms.TabPage tabPageProducts;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.TabPage tabPageInternalProjects;
        /// <summary>
        /// The three grids are told apart only by the Tag set in the constructor.
        /// </summary>
        private GridBase ultraWinGridCustomer;
        private GridBase ultraWinGridProducts;
        private GridBase ultraWinGridIntern;

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCategories));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageCustomer = new System.Windows.Forms.TabPage();
            this.ultraWinGridCustomer = new Prime.Client.Controls.GridBase();
            this.tabPageProducts = new System.Windows.Forms.TabPage();
            this.ultraWinGridProducts = new Prime.Client.Controls.GridBase();
            this.tabPageInternalProjects = new System.Windows.Forms.TabPage();
            this.ultraWinGridIntern = new Prime.Client.Controls.GridBase();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonRename = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageCustomer.SuspendLayout();
            this.tabPageProducts.SuspendLayout();
            this.tabPageInternalProjects.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(88, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(180, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(272, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonRename);
            this.panelMain.Controls.Add(this.buttonDelete);
            this.panelMain.Controls.Add(this.buttonNew);
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Size = new System.Drawing.Size(362, 281);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageCustomer);
            this.tabControl.Controls.Add(this.tabPageProducts);
            this.tabControl.Controls.Add(this.tabPageInternalProjects);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(258, 271);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.InitalizeGrid);
            // 
            // tabPageCustomer
            // 
            this.tabPageCustomer.Controls.Add(this.ultraWinGridCustomer);
            this.tabPageCustomer.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomer.Name = "tabPageCustomer";
            this.tabPageCustomer.Size = new System.Drawing.Size(250, 245);
            this.tabPageCustomer.TabIndex = 0;
            this.tabPageCustomer.Text = "Kunden";
            this.tabPageCustomer.UseVisualStyleBackColor = true;
            // 
            // ultraWinGridCustomer
            // 
            this.ultraWinGridCustomer.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.ultraWinGridCustomer.AllowCustomSort = false;
            this.ultraWinGridCustomer.AllowEdit = true;
            this.ultraWinGridCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraWinGridCustomer.FullRowSelect = true;
            this.ultraWinGridCustomer.HandleKeys = true;
            this.ultraWinGridCustomer.Location = new System.Drawing.Point(0, 0);
            this.ultraWinGridCustomer.Margin = new System.Windows.Forms.Padding(4);
            this.ultraWinGridCustomer.Name = "ultraWinGridCustomer";
            this.ultraWinGridCustomer.SelectOnRightClick = false;
            this.ultraWinGridCustomer.Size = new System.Drawing.Size(250, 245);
            this.ultraWinGridCustomer.TabIndex = 0;
            this.ultraWinGridCustomer.Tag = "";
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Controls.Add(this.ultraWinGridProducts);
            this.tabPageProducts.Location = new System.Drawing.Point(4, 22);
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Size = new System.Drawing.Size(250, 245);
            this.tabPageProducts.TabIndex = 1;
            this.tabPageProducts.Text = "Produkte";
            this.tabPageProducts.UseVisualStyleBackColor = true;
            // 
            // ultraWinGridProducts
            // 
            this.ultraWinGridProducts.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.ultraWinGridProducts.AllowCustomSort = false;
            this.ultraWinGridProducts.AllowEdit = true;
            this.ultraWinGridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraWinGridProducts.FullRowSelect = true;
            this.ultraWinGridProducts.HandleKeys = true;
            this.ultraWinGridProducts.Location = new System.Drawing.Point(0, 0);
            this.ultraWinGridProducts.Margin = new System.Windows.Forms.Padding(4);
            this.ultraWinGridProducts.Name = "ultraWinGridProducts";
            this.ultraWinGridProducts.SelectOnRightClick = false;
            this.ultraWinGridProducts.Size = new System.Drawing.Size(250, 245);
            this.ultraWinGridProducts.TabIndex = 0;
            this.ultraWinGridProducts.Tag = "";
            // 
            // tabPageInternalProjects
            // 
            this.tabPageInternalProjects.Controls.Add(this.ultraWinGridIntern);
            this.tabPageInternalProjects.Location = new System.Drawing.Point(4, 22);
            this.tabPageInternalProjects.Name = "tabPageInternalProjects";
            this.tabPageInternalProjects.Size = new System.Drawing.Size(250, 245);
            this.tabPageInternalProjects.TabIndex = 2;
            this.tabPageInternalProjects.Text = "interne Projekte";
            this.tabPageInternalProjects.UseVisualStyleBackColor = true;
            // 
            // ultraWinGridIntern
            // 
            this.ultraWinGridIntern.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.ultraWinGridIntern.AllowCustomSort = false;
            this.ultraWinGridIntern.AllowEdit = true;
            this.ultraWinGridIntern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraWinGridIntern.FullRowSelect = true;
            this.ultraWinGridIntern.HandleKeys = true;
            this.ultraWinGridIntern.Location = new System.Drawing.Point(0, 0);
            this.ultraWinGridIntern.Margin = new System.Windows.Forms.Padding(4);
            this.ultraWinGridIntern.Name = "ultraWinGridIntern";
            this.ultraWinGridIntern.SelectOnRightClick = false;
            this.ultraWinGridIntern.Size = new System.Drawing.Size(250, 245);
            this.ultraWinGridIntern.TabIndex = 1;
            this.ultraWinGridIntern.Tag = "";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(267, 25);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(86, 23);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "&Neu";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.ButtonNewClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(267, 55);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(86, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "&Löschen";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(268, 85);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(86, 23);
            this.buttonRename.TabIndex = 3;
            this.buttonRename.Text = "&Umbenennen";
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new System.EventHandler(this.ButtonRenameClick);
            // 
            // FormCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 334);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormCategories";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Kategorien";
            this.panelMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageCustomer.ResumeLayout(false);
            this.tabPageProducts.ResumeLayout(false);
            this.tabPageInternalProjects.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
