/*
 * Edits one project, new or existing, in a tabbed dialog. OnFormLoad starts a background load that
 * builds a ProjectController. OnBackgroundWorkerRunCompleted then fills the tabs, hooks the change
 * handlers and takes the server-side edit lock. The controller is the shared state: the tab
 * controls write user edits into its Project, and HasChanges, IsValid and OnSave all read from it.
 * OnSave checks the BlueAntId list, number capacity and the effects of customer or price-list
 * changes, then saves and retries with a recomputed number when Save returns NewNumber. OnClosed
 * releases the lock unless noUnlock was set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Properties;
using Prime.Client.WebService;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.ServiceContracts;
using System.Collections.Generic;
using Prime.Common;


namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// BaseDialog provides the button panel, the background worker and AskForSaveOnClose used here.
    /// This class overrides HasChanges, IsValid, OnSave and the worker callbacks.
    /// </summary>
    public class FormProject : BaseDialog
    {
        /// <summary>
        /// Category requested by the caller. For a new project of customer 1, it is replaced by the
        /// id of the category actually resolved in OnBackgroundWorkerRunCompleted, and that id is
        /// written to Project.CategoryId.
        /// </summary>
        private int? formProjectInternalCategoryId;
        private readonly GenericTabPage genericTabs;
        /// <summary>
        /// Zero means a new project: LoadProject only loads from the server when this is greater
        /// than 0.
        /// </summary>
        private readonly int projectId;
        /// <summary>
        /// Set by CreateFormForNewProject for a new project; for an existing one, LoadProject
        /// overwrites it with the loaded project's CustomerId. The value 1 selects the
        /// IsAccountableDefaultIntern and internal-category path and the Guid.Empty price-list
        /// fallback.
        /// </summary>
        private int customerId;
        private PrimeSettings primeSettings;
        /// <summary>
        /// Null until LoadProject runs during the background load. Project, HasChanges, IsValid and
        /// every handler dereference it, so none of them may be used before the load has finished.
        /// </summary>
        private ProjectController projectController;
        private ProjectNumberDetailsData projectNumberDetailsData;
        private CustomerNumberDetailsData customerNumberDetailsData;
        /// <summary>
        /// Fetched in LoadProject only when the project already has a SharePointConnectGuid, or
        /// replaced after an assignment. FillSharePointLabel shows an empty title while it is null.
        /// </summary>
        private SharePointData sharePointSitesData;
        /// <summary>
        /// Set when the user declines, or may not break, another user's lock, so OnClosed does not
        /// release a lock this dialog never took.
        /// </summary>
        private bool noUnlock;
        /// <summary>
        /// True only during the OnSave call that retries after a NewNumber result, so the
        /// confirmation prompts already answered in the first pass are skipped.
        /// </summary>
        private bool isRecall;

        private IContainer components;
        private ProjectPropertiesControl projectPropertiesControl;
        private UltraTabControl tabControlSettings;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tabPageProjekt;
        private UltraTabPageControl tabPageStatus;
        private UltraTabPageControl tabPageNotice;
        private ProjectStatusPropertiesControl projectStatusPropertiesControl1;
        private ProjectStatusDatesList projectStatusDatesList1;
        private NoticeControl noticeControl;
        private UltraTabPageControl ultraTabPageControlPayments;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private Prime.Client.Controls.EntityRepresentations.BudgetControl budgetControl1;
        private UltraTabPageControl ultraTabPageControl1;
        private Label label3;
        private TextBox textBoxJobNumber;
        private Label label4;
        private TextBox textBoxProjectNumber;
        private UltraTabPageControl ultraTabPageControl3;
        private Panel panel2;
        private Button buttonSharePointAssignSite;
        private Button buttonSharePointRemove;
        private Button buttonSharePointCreateSite;
        private Label labelSharePointZuweisung2;
        private Label labelSharePointZuweisung1;
        private UltraTabPageControl ultraTabPageControl4;
        private TextBox textBoxBlueAntId;
        private Label labelBlueAnt;

        /// <summary>
        /// The load is deferred to the Load event, so fields the caller sets after construction,
        /// such as customerId in CreateFormForNewProject, are in place before LoadProject reads
        /// them.
        /// </summary>
        public FormProject(int projectId, int? internalCategoryId)
        {
            InitializeComponent();

            //diese Zeile ist zwingend, damit der Budgetmanager bei Neuanlage optisch verschwindet
            budgetControl1.Visibility = System.Windows.Visibility.Collapsed;

            AskForSaveOnClose = true;
            formProjectInternalCategoryId = internalCategoryId;
            genericTabs = new GenericTabPage(GenericForms.FormProject, tabControlSettings);
            this.projectId = projectId;

            SetTabStyle();
            Load += OnFormLoad;
        }

        /// <summary>
        /// Delegates to the controller built by LoadProject; reading it before the background load
        /// has set projectController throws a NullReferenceException.
        /// </summary>
        public Prime.Entities.Project Project
        {
            get { return projectController.Project; }
        }

        protected override bool HasChanges
        {
            get { return projectController.HasChanges; }
        }

        protected override bool IsValid
        {
            get { return projectController.CheckValid(); }
        }

        /// <summary>
        /// Passes projectId 0 so LoadProject takes the new-project branch. customerId is assigned
        /// here because the constructor has no parameter for it.
        /// </summary>
        public static FormProject CreateFormForNewProject(int customerId, int? internalCategoryId)
        {
            FormProject ret = new FormProject(0, internalCategoryId);
            ret.customerId = customerId;
            return ret;
        }

        /// <summary>
        /// Does only data loading and cache refreshes; every control update waits for
        /// OnBackgroundWorkerRunCompleted.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            LoadData();

            // Getting updated UserDefined Fields for Customers and Projects respective their few uneditable (!) fields:
            CacheManager.Instance.GenericCategoryReferenceCache.Refresh();
        }

        /// <summary>
        /// Controls are filled from the loaded project before their change handlers are attached,
        /// so the initial assignments are not written back by those handlers. Any exception cancels
        /// and closes the dialog.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Text = projectController.Project.Name;

                tabControlSettings.Tabs["BlueAnt"].Visible = CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
                textBoxBlueAntId.Text = projectController.Project.BlueAntId;

                // Hooked after the text box is filled, so loading the stored value does not run
                // the write-back.
                textBoxBlueAntId.TextChanged += OnBlueAntIdChanged;

                // New projects of customer 1 first take IsAccountableDefaultIntern, then a
                // category: the requested one from the cache, otherwise the service's default
                // internal category. A found category overrides IsAccountableDefault. Example: a
                // requested id 7 that is not cached, with no default returned, leaves CategoryId =
                // 7 and the intern setting in place; a null request with no default gives
                // CategoryId null.
                if (projectController.Project.State == EntityState.New && customerId == 1)
                {
                    projectController.Project.IsAccountableDefault = CacheManager.Instance.PrimeSettings.IsAccountableDefaultIntern;

                    CategoryData category = null;

                    if (formProjectInternalCategoryId != null)
                    {
                        category = CacheManager.Instance.CategoryCache.Get(formProjectInternalCategoryId.Value);
                    }
                    if (category == null)
                    {
                        var cat = WebServiceCache.CategoryService.GetDefaultInternalCategory();
                        if (cat != null)
                        {
                            category = cat;
                        }
                    }

                    if (category != null)
                    {
                        projectController.Project.IsAccountableDefault = category.IsAccountableDefault;
                        formProjectInternalCategoryId = category.Id;
                    }
                    projectController.Project.CategoryId = formProjectInternalCategoryId;
                }

                // All three editors receive the same projectController, so their edits go into one
                // Project.
                projectPropertiesControl.Init(projectController.CustomerData, projectNumberDetailsData, customerNumberDetailsData, primeSettings, projectController.Project, projectController);
                projectStatusPropertiesControl1.Init(projectController, primeSettings);

                projectStatusDatesList1.Init(projectController, projectController.ProjectStatusDates);

                // A null Notice or BrowserInfo is shown as empty text.
                noticeControl.TextTop = projectController.Project.Notice ?? string.Empty;
                noticeControl.TextBottom = projectController.Project.BrowserInfo ?? string.Empty;

                // The travel tab and its two number boxes are activated only when all travel-cost
                // flags are set. Both boxes are hooked to the same handler after they are filled.
                if (CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport && CacheManager.Instance.PrimeSettings.UseTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport)
                {
                    tabControlSettings.Tabs["actum"].Visible = true;
                    textBoxProjectNumber.Text = projectController.Project.TravelProjectNumber;
                    textBoxJobNumber.Text = projectController.Project.TravelJobNumber;
                    textBoxJobNumber.TextChanged += new System.EventHandler(this.TextBoxJobNumberTextChanged);
                    textBoxProjectNumber.TextChanged += new System.EventHandler(this.TextBoxJobNumberTextChanged);
                }

                // Attached only after the new-project defaults above were applied to Project.
                projectController.ProjectChanged += OnProjectControllerProjectChanged;
                projectController.AfterSave += OnProjectControllerAfterSave;

                noticeControl.TextTopChanged += OnNoticeControlTextTopChanged;
                noticeControl.TextBottomChanged += OnNoticeControlTextBottomChanged;

                // The budget control stays collapsed from the constructor unless both budget flags
                // are set; OnFormLoad shows the payment tab under the same condition.
                if (CacheManager.Instance.PrimeSettings.BudgetProject && CacheManager.Instance.PrimeSettings.ModuleBudget)
                {
                    budgetControl1.Init();
                    budgetControl1.Initialize(projectController.BudgetController, true);
                    budgetControl1.Visibility = System.Windows.Visibility.Visible;
                    budgetControl1.UpdateLayout();
                }

                // Shown only when the feature is on and the user may modify it. Site creation
                // stays disabled, and FillSharePointLabel decides which of assign or remove is
                // enabled.
                if (CacheManager.Instance.PrimeSettings.UseSharePoint && CacheManager.Instance.UserInfo.CanModifySharePoint)
                {
                    buttonSharePointCreateSite.Enabled = false;
                    FillSharePointLabel();

                    tabControlSettings.Tabs["sharepoint"].Visible = true;
                }

                genericTabs.Init();
                genericTabs.Fill(projectController.GenericValues);

                // Locking applies only to saved projects. If someone else holds the lock and the
                // user has UnlockProjects, a prompt appears. Yes breaks the lock using the
                // holder's id, then locks for the current user and stores LockGuid and LockId. No,
                // or lacking the privilege, sets noUnlock and closes. With no lock, or the user's
                // own, LockProject is simply called again.
                if (projectController.Project.State != EntityState.New)
                {
                    if (projectController.Project.InternalData.LockId != null
                        && projectController.Project.InternalData.LockId != CacheManager.Instance.UserInfo.Id)
                    {
                        string lockedByUser = CacheManager.Instance.GetEmployeeDescription(projectController.Project.InternalData.LockId.GetValueOrDefault());

                        if (CacheManager.Instance.UserInfo.Privileges.UnlockProjects)
                        {
                            var result = MessageBox.Show(this, string.Format("Das Projekt ist durch den Benutzer '{0}' gesperrt.\r\nMöchten Sie es entsperren?", lockedByUser), "Projekt entsperren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            if (result == DialogResult.Yes)
                            {
                                var unlockResult = WebServiceCache.ProjectService.UnlockProject(projectController.Project.Id, projectController.Project.InternalData.LockId.Value);

                                // If breaking the lock fails, only a warning is shown and the
                                // dialog stays open without taking the lock.
                                if (!unlockResult.CanBeChanged)
                                {
                                    MessageBox.Show(this, "Es ist ein unerwarteter Fehler beim entsüerren aufgetreten!", "Speichern abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    var lockResult = WebServiceCache.ProjectService.LockProject(projectController.Project.Id, CacheManager.Instance.UserInfo.Id);
                                    projectController.Project.InternalData.LockGuid = lockResult.LockGuid;
                                    projectController.Project.InternalData.LockId = lockResult.UserId;
                                }
                            }
                            else
                            {
                                noUnlock = true;
                                Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, string.Format("Das Projekt kann nicht bearbeitet werden, da es durch den Benutzer '{0}' gesperrt ist.", lockedByUser), "Projekt gesperrt", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            noUnlock = true;
                            Close();
                        }
                    }
                    else
                    {
                        WebServiceCache.ProjectService.LockProject(projectController.Project.Id, CacheManager.Instance.UserInfo.Id);
                    }
                }

                // The base completion runs only after the tabs are filled and the lock is
                // resolved. Focus then goes to the description, and the buttons reflect the
                // current change state.
                base.OnBackgroundWorkerRunCompleted(sender, e);
                projectPropertiesControl.FocusAndSelectDescription();
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Unlocks in the current user's name on every close unless noUnlock was set or no project
        /// was loaded, so cancel, OK and errors all release the lock.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (!noUnlock && projectController != null)
            {
                WebServiceCache.ProjectService.UnlockProject(projectController.Project.Id, CacheManager.Instance.UserInfo.Id);
            }
        }

        /// <summary>
        /// Returns true when nothing changed or the save succeeded. Any failed check, refused
        /// prompt, SuccessPhaseApped or unknown result returns false. Because ret starts as
        /// !HasChanges, an unchanged project skips the whole save block and returns true.
        /// </summary>
        protected override bool OnSave()
        {
            bool ret = !HasChanges;

            // The BlueAntId list is rebuilt so every item ends in ';' and empty items are dropped,
            // then repeats are rejected. Example: '12;;;34' becomes '12;;;34;', the single Replace
            // pass gives '12;;34;', and the rebuild skips the empty item and stores '12;34;'.
            // '12;12' fails the duplicate check.
            if (CacheManager.Instance.PrimeSettings.ModuleBlueAnt)
            {
                if (!string.IsNullOrEmpty(this.Project.BlueAntId))
                {
                    if (!this.Project.BlueAntId.EndsWith(";"))
                    {
                        this.Project.BlueAntId += ";";
                    }

                    this.Project.BlueAntId = this.Project.BlueAntId.Replace(";;", ";");

                    var entry = string.Empty;

                    List<string> ids = new List<string>();

                    foreach (var item in this.Project.BlueAntId.Split(';'))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            if (ids.Contains(item))
                            {
                                MessageBox.Show("Bitte korrigieren Sie Ihre Eingaben!", "Doppelte BlueAnt Id's vergeben!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                                return false;
                            }
                            else
                            {
                                ids.Add(item);
                            }
                        }
                    }

                    foreach (var item in ids)
                    {
                        entry += item + ";";
                    }

                    this.Project.BlueAntId = entry;

                    // The service check receives this form's projectId, which is 0 for a new
                    // project; a false result blocks the save.
                    if (!WebServiceCache.ProjectService.CheckBlueAntNumber(this.projectId, this.Project.BlueAntId))
                    {
                        MessageBox.Show("Die BlueAnt ID is bereits vergeben", "Doppelte BlueAnt Id's vergeben!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
            }

            // A false CanSave blocks the save; the message reports CurrentIndex - 1 as the
            // offending index.
            if (!projectController.CanSave())
            {
                MessageBox.Show("Die Änderungen können nicht gespeichert werden, da der zu vergebende Index (" +
                    (projectController.ProjectNumberDetailsData.CurrentIndex - 1) +
                    ") die maximal mögliche Anzahl von Zeichen für Projektnummern überschreiten würde!",
                    "Maximale Anzahl Zeichen überschritten!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (HasChanges)
            {
                // Skipped on the NewNumber retry, because the customer-change and price-list
                // prompts were answered in the first pass.
                if (!isRecall)
                {
                    if (projectController.Project.State == EntityState.Modifed)
                    {
                        // Moving the project to another customer first asks about numbering when
                        // ProjectNumberBeforeCustomerNumber is set, then confirms moving the
                        // bookings. Both prompts default to No, and any answer other than Yes
                        // aborts the save.
                        if (projectController.Project.CustomerId != projectController.Project.OrgCustomerId)
                        {
                            if (primeSettings.ProjectNumberBeforeCustomerNumber)
                            {
                                var dr = MessageBox.Show(this,
                                    "Achtung! Da bei den aktuellen Einstelllungen die Projektnummer die Kundennummer enthält, werden die aktuellen Projektnummern ggf. nicht mehr konsistent sein!"
                                    + Environment.NewLine + "Bitte prüfen Sie die Projektnummer(n)",
                                    "Änderung der Kundennummer",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2);
                                if (dr == DialogResult.No)
                                {
                                    return false;
                                }
                            }

                            var result = MessageBox.Show(this,
                                "Sie beabsichtigen das Projekt einem anderen Kunden/Produkt zuzuweisen.\r\nWenn Sie fortfahren werden die vorhandenen Buchungen auf das Projekt auf den neuen Kunden oder das Produkt angepasst.\r\nDieser Vorgang kann einige Minuten in Anspruch nehmen."
                                + "\r\n\r\nMöchten Sie die Änderungen speichern?",
                                "Buchungen verschieben",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                            if (result != DialogResult.Yes)
                            {
                                return false;
                            }
                        }

                        // If booked activity types are missing from the new price list, the
                        // missing ids are shown in a separate window and the save aborts.
                        // Otherwise the user must confirm the change.
                        if (projectController.Project.PriceListChanged)
                        {
                            var missingIds = projectController.CheckMissingBookedActivityTypesInPriceList();
                            if (missingIds.Count > 0)
                            {
                                App.MyMainWindow.ShowFormPriceListMissingActivityTypes(missingIds);
                                return false;
                            }
                            var result = MessageBox.Show(this,
                                "Wenn Sie die Preisliste des Projekts ändern werden alle Leistungsarten\r\naus den Vorgängen entfernt, welche sich nicht in der neuen Preisliste befinden."
                                + "\r\n\r\nSind Sie sicher, dass Sie die Preisliste ändern möchten ?",
                                "Preisliste ändern",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2);
                            if (result != DialogResult.Yes)
                            {
                                return false;
                            }
                        }

                    }
                }

                // Status dates are taken from the list control just before saving, keyed by the
                // project's internal id.
                projectController.ProjectStatusDates = projectStatusDatesList1.GetStatusDates(projectController.Project.InternalData.Id);

                // Cleared before Save so that a retry runs the prompts again on later saves; only
                // the NewNumber branch sets it again.
                isRecall = false;
                var saveResult = projectController.Save(true);
                switch (saveResult)
                {
                    case InsertResultType.Success:
                        {
                            ret = true;
                            break;
                        }
                    // The save was refused. LockProject is called to learn the lock holder's id
                    // for the message, with 'K.A.' when no employee is found. ret stays false.
                    case InsertResultType.SuccessPhaseApped:
                        {
                            var result = WebServiceCache.ProjectService.LockProject(projectController.Project.Id, CacheManager.Instance.UserInfo.Id);
                            var user = result.UserId.HasValue ? CacheManager.Instance.EmployeeCache.Get(result.UserId.Value) : null;
                            var lockedByUser = user != null ? user.FirstName + " " + user.LastName : "K.A.";
                            MessageBox.Show(this, "Das Projekt wurde von " + lockedByUser + " während Ihrer Arbeit gesperrt!\r\nDer Speichervorgang wurde abgebrochen!", "Speichern abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            break;
                        }
                    // Number data is reloaded from the service, the controller's original copy is
                    // replaced by a clone, and the number is recomputed. When
                    // AutoIncreasedProjectNumberIsEditable is false, the new number is applied
                    // after a notice; when true, it is applied only on Yes. Either way,
                    // CurrentIndex is advanced and OnSave retries with isRecall set, repeating
                    // until Save returns something other than NewNumber.
                    case InsertResultType.NewNumber:
                        {
                            projectNumberDetailsData = WebServiceCache.PrimeSettingsService.GetProjectNumberData();
                            customerNumberDetailsData = WebServiceCache.PrimeSettingsService.GetCustomerNumberData();
                            projectController.ProjectNumberDetailsData = projectNumberDetailsData;
                            projectController.customerNumberDetailsData = customerNumberDetailsData;
                            this.projectController.originalProjectNumberDetailsData = (ProjectNumberDetailsData)projectNumberDetailsData.Clone();
                            string newNumber = this.projectController.Project.InternalData.GetMyNumber(customerNumberDetailsData, projectNumberDetailsData, primeSettings.GetInternalData(), projectController.CustomerData);

                            // The || short-circuits, so the Yes/No prompt appears only when the
                            // number is editable.
                            if (
                                !CacheManager.Instance.PrimeSettings.AutoIncreasedProjectNumberIsEditable
                                || MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Projekte angelegt.\n"
                                    + "Möchten Sie die momentan vergebene Nummer '" + this.Project.Number + "' auf '" + newNumber + " anpassen?", "Nummer ändern!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                if (!CacheManager.Instance.PrimeSettings.AutoIncreasedProjectNumberIsEditable)
                                {
                                    MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Projekte angelegt.\n"
                                    + "Die momentan vergebene Nummer '" + this.Project.Number + "' wird auf '" + newNumber + " angepasst?", "Nummer geändert!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }

                                this.Project.Number = newNumber;
                            }
                            projectController.ProjectNumberDetailsData.CurrentIndex++;

                            isRecall = true;
                            return OnSave();
                        }
                    default:
                        MessageBox.Show(this, "Es ist ein unerwarteter Fehler beim Speichern aufgetreten!", "Speichern abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Settings and number data are loaded first because LoadProject passes primeSettings and
        /// both number-data objects to the controller.
        /// </summary>
        private void LoadData()
        {
            LoadPrimeSettings();
            LoadProject();
            CacheManager.Instance.ProjectPhaseCache.Refresh();
            CacheManager.Instance.ProjectTimePointCache.Refresh();
        }

        private void LoadPrimeSettings()
        {
            projectNumberDetailsData = WebServiceCache.PrimeSettingsService.GetProjectNumberData();
            customerNumberDetailsData = WebServiceCache.PrimeSettingsService.GetCustomerNumberData();
            primeSettings = CacheManager.Instance.PrimeSettings;
        }

        /// <summary>
        /// Shared by both travel boxes. Name is set to another value and back, so it ends
        /// unchanged, and then both travel numbers are copied from their boxes whichever one
        /// changed.
        /// </summary>
        private void TextBoxJobNumberTextChanged(object sender, EventArgs e)
        {
            var name = projectController.Project.Name;

            projectController.Project.Name = name + "2";
            projectController.Project.Name = name;

            projectController.Project.TravelJobNumber = textBoxJobNumber.Text;
            projectController.Project.TravelProjectNumber = textBoxProjectNumber.Text;
        }

        private void OnBlueAntIdChanged(object sender, EventArgs e)
        {
            projectController.Project.BlueAntId = textBoxBlueAntId.Text;
        }

        private void LoadProject()
        {
            // Existing project: the BudgetController is built while customerId may still be 0, so
            // its CustomerId is corrected once the loaded project supplies the real one.
            if (projectId > 0)
            {
                var bc = new BudgetController(-1, projectId, true, CacheManager.Instance, WebServiceCache.BudgetService, WebServiceCache.ProjectService, this.customerId);
                projectController = ProjectController.CreateControllerByProjectId(
                    WebServiceCache.ProjectService,
                    WebServiceCache.SharePointService,
                    WebServiceCache.CustomerService,
                    WebServiceCache.GenericPropertyValueService,
                    WebServiceCache.TravelCostsService,
                    primeSettings.GetInternalData(),
                    projectId,
                    bc,
                    CacheManager.Instance,
                    customerNumberDetailsData,
                    projectNumberDetailsData);
                customerId = projectController.Project.CustomerId;
                bc.CustomerId = customerId;
            }
            else
            {
                // New project: the customer's cached DefaultPriceList is used. Without one,
                // customer 1 gets Guid.Empty and any other customer a fixed guid, so
                // defaultPriceList.Value below always has a value.
                Guid? defaultPriceList = null;
                var customer = CacheManager.Instance.CustomerCache.Get(customerId);
                if (customer != null)
                    defaultPriceList = customer.DefaultPriceList;
                if (defaultPriceList == null)
                    defaultPriceList = customerId == 1 ? Guid.Empty : new Guid("00000000-0000-0000-0000-000000000001");
                var bc = new BudgetController(-1, -1, true, CacheManager.Instance, WebServiceCache.BudgetService, WebServiceCache.ProjectService, this.customerId);
                projectController = ProjectController.CreateControllerNewProject(
                    WebServiceCache.ProjectService,
                    WebServiceCache.SharePointService,
                    WebServiceCache.CustomerService,
                    WebServiceCache.GenericPropertyValueService,
                    WebServiceCache.TravelCostsService,
                    customerId,
                    defaultPriceList.Value,
                    primeSettings,
                    CacheManager.Instance.UserInfo,
                    bc,
                    CacheManager.Instance,
                    customerNumberDetailsData,
                    projectNumberDetailsData);
                bc.CustomerId = customerId;
            }

            // Site data is fetched only for projects already connected; FillSharePointLabel reads
            // it later.
            if (this.Project.SharePointConnectGuid != null)
            {
                sharePointSitesData = projectController.GetSharePointSitesData(CacheManager.Instance.PrimeSettings);
            }
        }

        /// <summary>
        /// DoEvents processes pending window messages so the loading state can paint before the
        /// background load starts. Failures cancel and close the dialog, as in the completion
        /// handler.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                ultraTabPageControlPayments.Tab.Visible = CacheManager.Instance.PrimeSettings.BudgetProject && CacheManager.Instance.PrimeSettings.ModuleBudget;

                ShowLoading = true;
                Application.DoEvents();
                RunBackgroundWorker();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Copies the notice text into Project as it changes; hooked only after the initial fill.
        /// </summary>
        private void OnNoticeControlTextBottomChanged(object sender, EventArgs e)
        {
            projectController.Project.BrowserInfo = noticeControl.TextBottom;
        }

        private void OnNoticeControlTextTopChanged(object sender, EventArgs e)
        {
            projectController.Project.Notice = noticeControl.TextTop;
        }

        /// <summary>
        /// After a save, the properties control is re-initialized and the generic tabs refilled
        /// from the controller, and the title follows the saved name.
        /// </summary>
        private void OnProjectControllerAfterSave(object sender, EventArgs e)
        {
            projectPropertiesControl.Init(projectController.CustomerData, projectNumberDetailsData, customerNumberDetailsData, primeSettings, projectController.Project, projectController);
            genericTabs.Fill(projectController.GenericValues);
            Text = projectController.Project.Name;
        }

        /// <summary>
        /// Keeps the dialog buttons in step with every change the controller reports.
        /// </summary>
        private void OnProjectControllerProjectChanged(object sender, EventArgs e)
        {
            UpdateDialogButtons();
        }

        /// <summary>
        /// Uses an unthemed look when the user setting disables themed tabs or themes are off: the
        /// plain Control colour and a transparent themed client area.
        /// </summary>
        private void SetTabStyle()
        {
            if (!UserSettings.Default.UseThemedTabControls
                || !Globals.ThemesEnabled)
            {
                Color backColor = SystemColors.Control;
                tabControlSettings.BackColor = backColor;
                tabControlSettings.ClientAreaAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            }
        }

        /// <summary>
        /// The assign window returns a flag and site data; only a true flag stores the data and
        /// refreshes the label and buttons.
        /// </summary>
        private void ButtonSharePointAssignSiteClick(object sender, EventArgs e)
        {

            var result = App.MyMainWindow.ShowFormProjectSharePointAssign(projectController.Project);

            if (result.Item1)
            {
                this.sharePointSitesData = result.Item2;

                FillSharePointLabel();
            }
        }

        private void ButtonSharePointCreateSiteClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clearing the three SharePoint fields changes only the Project held by the controller.
        /// The null guid then makes FillSharePointLabel show no assignment.
        /// </summary>
        private void ButtonSharePointRemoveClick(object sender, EventArgs e)
        {
            var result = MessageBox.Show(this, string.Format("Soll die Zuweisung entfernt werden?"), "Projektzuweisung im SharePoint", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                projectController.Project.SharePointConfigId = null;
                projectController.Project.SharePointConnectGuid = null;
                projectController.Project.SharePointConnectUrl = string.Empty;

                FillSharePointLabel();
            }
        }

        /// <summary>
        /// The connection guid decides the state. With a guid, only Remove is enabled and the site
        /// title is shown in black; without one, only Assign is enabled and a red placeholder is
        /// shown.
        /// </summary>
        private void FillSharePointLabel()
        {
            if (projectController.Project.SharePointConnectGuid.HasValue)
            {
                labelSharePointZuweisung2.Text = sharePointSitesData != null ? sharePointSitesData.Title : string.Empty;
                labelSharePointZuweisung2.ForeColor = Color.Black;

                buttonSharePointAssignSite.Enabled = false;
                buttonSharePointRemove.Enabled = true;
            }
            else
            {
                labelSharePointZuweisung2.Text = "< derzeit keine Zuweisung vorhanden >";
                labelSharePointZuweisung2.ForeColor = Color.Red;

                buttonSharePointAssignSite.Enabled = true;
                buttonSharePointRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the component container, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a tab control with seven tabs. Their Key strings are what the load code uses to
        /// show tabs; the Payment, sharepoint and travel tabs start hidden. The budget control is a
        /// WPF element hosted in elementHost1.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance tabControlAppearance = new Infragistics.Win.Appearance();
            UltraTab tabProject = new UltraTab();
            Infragistics.Win.Appearance tabProjectAppearance = new Infragistics.Win.Appearance();
            UltraTab tabStatus = new UltraTab();
            UltraTab tabPayment = new UltraTab();
            UltraTab tabNotice = new UltraTab();
            UltraTab tabSharePoint = new UltraTab();
            UltraTab tabTravelCosts = new UltraTab();
            UltraTab tabBlueAnt = new UltraTab();
            this.tabPageProjekt = new UltraTabPageControl();
            this.projectPropertiesControl = new ProjectPropertiesControl();
            this.tabPageStatus = new UltraTabPageControl();
            this.projectStatusDatesList1 = new ProjectStatusDatesList();
            this.projectStatusPropertiesControl1 = new ProjectStatusPropertiesControl();
            this.ultraTabPageControlPayments = new UltraTabPageControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.budgetControl1 = new Prime.Client.Controls.EntityRepresentations.BudgetControl();
            this.tabPageNotice = new UltraTabPageControl();
            this.noticeControl = new NoticeControl();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.panel2 = new Panel();
            this.buttonSharePointRemove = new Button();
            this.buttonSharePointCreateSite = new Button();
            this.labelSharePointZuweisung2 = new Label();
            this.labelSharePointZuweisung1 = new Label();
            this.buttonSharePointAssignSite = new Button();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.label3 = new Label();
            this.textBoxJobNumber = new TextBox();
            this.label4 = new Label();
            this.textBoxProjectNumber = new TextBox();
            this.tabControlSettings = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.textBoxBlueAntId = new TextBox();
            this.labelBlueAnt = new Label();
            this.panelMain.SuspendLayout();
            this.tabPageProjekt.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.ultraTabPageControlPayments.SuspendLayout();
            this.tabPageNotice.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)(this.tabControlSettings)).BeginInit();
            this.tabControlSettings.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(133, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(225, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(317, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlSettings);
            this.panelMain.Size = new Size(407, 494);
            // 
            // tabPageProjekt
            // 
            this.tabPageProjekt.Controls.Add(this.projectPropertiesControl);
            this.tabPageProjekt.Location = new Point(-10000, -10000);
            this.tabPageProjekt.Name = "tabPageProjekt";
            this.tabPageProjekt.Size = new Size(403, 468);
            // 
            // projectPropertiesControl
            // 
            this.projectPropertiesControl.AllowCustomerSelection = true;
            this.projectPropertiesControl.Dock = DockStyle.Fill;
            this.projectPropertiesControl.EnableDetailProperties = true;
            this.projectPropertiesControl.Location = new Point(0, 0);
            this.projectPropertiesControl.Name = "projectPropertiesControl";
            this.projectPropertiesControl.Size = new Size(403, 468);
            this.projectPropertiesControl.TabIndex = 0;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.projectStatusDatesList1);
            this.tabPageStatus.Controls.Add(this.projectStatusPropertiesControl1);
            this.tabPageStatus.Location = new Point(-10000, -10000);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new Size(403, 468);
            // 
            // projectStatusDatesList1
            // 
            this.projectStatusDatesList1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.projectStatusDatesList1.Location = new Point(3, 120);
            this.projectStatusDatesList1.Name = "projectStatusDatesList1";
            this.projectStatusDatesList1.Size = new Size(397, 345);
            this.projectStatusDatesList1.TabIndex = 1;
            // 
            // projectStatusPropertiesControl1
            // 
            this.projectStatusPropertiesControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.projectStatusPropertiesControl1.Location = new Point(3, 3);
            this.projectStatusPropertiesControl1.Name = "projectStatusPropertiesControl1";
            this.projectStatusPropertiesControl1.Size = new Size(397, 111);
            this.projectStatusPropertiesControl1.TabIndex = 0;
            // 
            // ultraTabPageControlPayments
            // 
            this.ultraTabPageControlPayments.Controls.Add(this.elementHost1);
            this.ultraTabPageControlPayments.Location = new Point(-10000, -10000);
            this.ultraTabPageControlPayments.Name = "ultraTabPageControlPayments";
            this.ultraTabPageControlPayments.Size = new Size(403, 468);
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = DockStyle.Fill;
            this.elementHost1.Location = new Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new Size(403, 468);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.budgetControl1;
            // 
            // tabPageNotice
            // 
            this.tabPageNotice.Controls.Add(this.noticeControl);
            this.tabPageNotice.Location = new Point(-10000, -10000);
            this.tabPageNotice.Name = "tabPageNotice";
            this.tabPageNotice.Size = new Size(403, 468);
            // 
            // noticeControl
            // 
            this.noticeControl.CaptionBottom = "Browser Informationen";
            this.noticeControl.CaptionTop = "Notiz";
            this.noticeControl.Dock = DockStyle.Fill;
            this.noticeControl.Location = new Point(0, 0);
            this.noticeControl.MaxTextLengthBottom = 32767;
            this.noticeControl.MaxTextLengthTop = 32767;
            this.noticeControl.Name = "noticeControl";
            this.noticeControl.Size = new Size(403, 468);
            this.noticeControl.TabIndex = 0;
            this.noticeControl.TextBottom = "";
            this.noticeControl.TextTop = "";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel2);
            this.ultraTabPageControl3.Location = new Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new Size(403, 468);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonSharePointRemove);
            this.panel2.Controls.Add(this.buttonSharePointCreateSite);
            this.panel2.Controls.Add(this.labelSharePointZuweisung2);
            this.panel2.Controls.Add(this.labelSharePointZuweisung1);
            this.panel2.Controls.Add(this.buttonSharePointAssignSite);
            this.panel2.Location = new Point(6, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(387, 447);
            this.panel2.TabIndex = 9;
            // 
            // buttonSharePointRemove
            // 
            this.buttonSharePointRemove.BackColor = SystemColors.Control;
            this.buttonSharePointRemove.Cursor = Cursors.Default;
            this.buttonSharePointRemove.ForeColor = SystemColors.ControlText;
            this.buttonSharePointRemove.Location = new Point(18, 231);
            this.buttonSharePointRemove.Name = "buttonSharePointRemove";
            this.buttonSharePointRemove.RightToLeft = RightToLeft.No;
            this.buttonSharePointRemove.Size = new Size(342, 54);
            this.buttonSharePointRemove.TabIndex = 28;
            this.buttonSharePointRemove.Text = "Projektzuweisung aufheben";
            this.buttonSharePointRemove.UseCompatibleTextRendering = true;
            this.buttonSharePointRemove.UseVisualStyleBackColor = false;
            this.buttonSharePointRemove.Click += new System.EventHandler(this.ButtonSharePointRemoveClick);
            // 
            // buttonSharePointCreateSite
            // 
            this.buttonSharePointCreateSite.BackColor = SystemColors.Control;
            this.buttonSharePointCreateSite.Cursor = Cursors.Default;
            this.buttonSharePointCreateSite.ForeColor = SystemColors.ControlText;
            this.buttonSharePointCreateSite.Location = new Point(18, 128);
            this.buttonSharePointCreateSite.Name = "buttonSharePointCreateSite";
            this.buttonSharePointCreateSite.RightToLeft = RightToLeft.No;
            this.buttonSharePointCreateSite.Size = new Size(342, 54);
            this.buttonSharePointCreateSite.TabIndex = 27;
            this.buttonSharePointCreateSite.Text = "Site im SharePoint anlegen";
            this.buttonSharePointCreateSite.UseCompatibleTextRendering = true;
            this.buttonSharePointCreateSite.UseVisualStyleBackColor = false;
            this.buttonSharePointCreateSite.Click += new System.EventHandler(this.ButtonSharePointCreateSiteClick);
            // 
            // labelSharePointZuweisung2
            // 
            this.labelSharePointZuweisung2.AutoSize = true;
            this.labelSharePointZuweisung2.ForeColor = Color.Red;
            this.labelSharePointZuweisung2.Location = new Point(83, 10);
            this.labelSharePointZuweisung2.Name = "labelSharePointZuweisung2";
            this.labelSharePointZuweisung2.Size = new Size(194, 13);
            this.labelSharePointZuweisung2.TabIndex = 26;
            this.labelSharePointZuweisung2.Text = "< derzeit keine Zuweisung vorhanden >";
            // 
            // labelSharePointZuweisung1
            // 
            this.labelSharePointZuweisung1.AutoSize = true;
            this.labelSharePointZuweisung1.Location = new Point(15, 10);
            this.labelSharePointZuweisung1.Name = "labelSharePointZuweisung1";
            this.labelSharePointZuweisung1.Size = new Size(62, 13);
            this.labelSharePointZuweisung1.TabIndex = 25;
            this.labelSharePointZuweisung1.Text = "Zuweisung:";
            // 
            // buttonSharePointAssignSite
            // 
            this.buttonSharePointAssignSite.BackColor = SystemColors.Control;
            this.buttonSharePointAssignSite.Cursor = Cursors.Default;
            this.buttonSharePointAssignSite.ForeColor = SystemColors.ControlText;
            this.buttonSharePointAssignSite.Location = new Point(18, 56);
            this.buttonSharePointAssignSite.Name = "buttonSharePointAssignSite";
            this.buttonSharePointAssignSite.RightToLeft = RightToLeft.No;
            this.buttonSharePointAssignSite.Size = new Size(342, 54);
            this.buttonSharePointAssignSite.TabIndex = 24;
            this.buttonSharePointAssignSite.Text = "Projekt aus SharePoint zuweisen";
            this.buttonSharePointAssignSite.UseCompatibleTextRendering = true;
            this.buttonSharePointAssignSite.UseVisualStyleBackColor = false;
            this.buttonSharePointAssignSite.Click += new System.EventHandler(this.ButtonSharePointAssignSiteClick);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.label3);
            this.ultraTabPageControl1.Controls.Add(this.textBoxJobNumber);
            this.ultraTabPageControl1.Controls.Add(this.label4);
            this.ultraTabPageControl1.Controls.Add(this.textBoxProjectNumber);
            this.ultraTabPageControl1.Location = new Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(403, 468);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Auftragsummer";
            // 
            // textBoxJobNumber
            // 
            this.textBoxJobNumber.Location = new Point(6, 71);
            this.textBoxJobNumber.MaxLength = 50;
            this.textBoxJobNumber.Name = "textBoxJobNumber";
            this.textBoxJobNumber.Size = new Size(313, 20);
            this.textBoxJobNumber.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Projektnummer";
            // 
            // textBoxProjectNumber
            // 
            this.textBoxProjectNumber.Location = new Point(6, 20);
            this.textBoxProjectNumber.MaxLength = 50;
            this.textBoxProjectNumber.Name = "textBoxProjectNumber";
            this.textBoxProjectNumber.Size = new Size(313, 20);
            this.textBoxProjectNumber.TabIndex = 1;
            // 
            // tabControlSettings
            // 
            tabControlAppearance.BackColor = SystemColors.Control;
            tabControlAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.tabControlSettings.ClientAreaAppearance = tabControlAppearance;
            this.tabControlSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlSettings.Controls.Add(this.tabPageProjekt);
            this.tabControlSettings.Controls.Add(this.tabPageStatus);
            this.tabControlSettings.Controls.Add(this.tabPageNotice);
            this.tabControlSettings.Controls.Add(this.ultraTabPageControl1);
            this.tabControlSettings.Controls.Add(this.ultraTabPageControlPayments);
            this.tabControlSettings.Controls.Add(this.ultraTabPageControl3);
            this.tabControlSettings.Controls.Add(this.ultraTabPageControl4);
            this.tabControlSettings.Dock = DockStyle.Fill;
            this.tabControlSettings.Location = new Point(0, 0);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlSettings.Size = new Size(407, 494);
            this.tabControlSettings.TabIndex = 1;
            tabProjectAppearance.BackColor = SystemColors.Control;
            tabProject.ClientAreaAppearance = tabProjectAppearance;
            tabProject.Key = "Project";
            tabProject.TabPage = this.tabPageProjekt;
            tabProject.Text = "Projekt";
            tabStatus.Key = "Status";
            tabStatus.TabPage = this.tabPageStatus;
            tabStatus.Text = "Status";
            tabPayment.Key = "Payment";
            tabPayment.TabPage = this.ultraTabPageControlPayments;
            tabPayment.Text = "Zahlung";
            tabPayment.Visible = false;
            tabNotice.Key = "Notice";
            tabNotice.TabPage = this.tabPageNotice;
            tabNotice.Text = "Notiz";
            tabSharePoint.Visible = false;
            tabSharePoint.Key = "sharepoint";
            tabSharePoint.TabPage = this.ultraTabPageControl3;
            tabSharePoint.Text = "SharePoint";
            tabTravelCosts.Key = "actum";
            tabTravelCosts.TabPage = this.ultraTabPageControl1;
            tabTravelCosts.Text = "Treorbis";
            tabTravelCosts.Visible = false;
            tabBlueAnt.Key = "BlueAnt";
            tabBlueAnt.TabPage = this.ultraTabPageControl4;
            tabBlueAnt.Text = "Blue Ant";
            this.tabControlSettings.Tabs.AddRange(new UltraTab[] {
            tabProject,
            tabStatus,
            tabPayment,
            tabNotice,
            tabSharePoint,
            tabTravelCosts,
            tabBlueAnt});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(403, 468);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.textBoxBlueAntId);
            this.ultraTabPageControl4.Controls.Add(this.labelBlueAnt);
            this.ultraTabPageControl4.Location = new Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new Size(403, 468);
            // 
            // labelBlueAnt
            // 
            this.labelBlueAnt.Location = new Point(14, 20);
            this.labelBlueAnt.Name = "labelBlueAnt";
            this.labelBlueAnt.Size = new Size(64, 17);
            this.labelBlueAnt.TabIndex = 4;
            this.labelBlueAnt.Text = "BlueAnt Id";
            this.labelBlueAnt.TextAlign = ContentAlignment.TopRight;
            this.labelBlueAnt.Location = new Point(5, 20);
            this.labelBlueAnt.Name = "labelBlueAnt";
            this.labelBlueAnt.Size = new Size(64, 17);
            this.labelBlueAnt.TabIndex = 6;
            this.labelBlueAnt.Text = "BlueAnt Id";
            this.labelBlueAnt.TextAlign = ContentAlignment.TopRight;
            // 
            // FormProject
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(407, 547);
            this.Name = "FormProject";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Projekt";
            this.panelMain.ResumeLayout(false);
            this.tabPageProjekt.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.ultraTabPageControlPayments.ResumeLayout(false);
            this.tabPageNotice.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((ISupportInitialize)(this.tabControlSettings)).EndInit();
            this.tabControlSettings.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
