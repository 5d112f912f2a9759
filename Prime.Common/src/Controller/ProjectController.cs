namespace Prime.Controller
{
    using System;
    using System.Collections.Generic;
    using Prime;
    using Prime.BindableData;
    using Prime.CacheInterfaces;
    using Prime.Common;
    using Prime.DataObjects;
    using Prime.Entities;
    using Prime.Messaging;
    using Prime.ServiceContracts;

    /// <summary>
    /// The type Project controller.
    /// </summary>
    public class ProjectController
    {
        #region Fields

        /// <summary>
        /// The project service.
        /// </summary>
        private readonly IProjectService projectService;

        /// <summary>
        /// The customer service.
        /// </summary>
        private readonly ICustomerService customerService;

        private readonly ICacheManager cacheManager;

        /// <summary>
        /// The project.
        /// </summary>
        private Project project;

        /// <summary>
        /// The customer id.
        /// </summary>
        private int customerId;

        /// <summary>
        /// The generics controller.
        /// </summary>
        private readonly GenericsController genericsController;

        /// <summary>
        /// The project status dates data.
        /// </summary>
        private List<ProjectStatusDatesData> projectStatusDatesData;

        /// <summary>
        /// The price list guid.
        /// </summary>
        private readonly Guid? priceListGuid;

        /// <summary>
        /// The prime settings.
        /// </summary>
        private readonly PrimeSettingsData primeSettings;

        /// <summary>
        /// The original project number details data.
        /// </summary>
        public ProjectNumberDetailsData originalProjectNumberDetailsData;

        /// <summary>
        /// The sharepoint service.
        /// </summary>
        private ISharePointService sharePointService;

        /// <summary>
        /// The project id.
        /// </summary>
        private int projectId;

        /// <summary>
        /// The customer number details data.
        /// </summary>
        public CustomerNumberDetailsData customerNumberDetailsData;

        /// <summary>
        /// The project number details data.
        /// </summary>
        public ProjectNumberDetailsData ProjectNumberDetailsData;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectController"/> class.
        /// </summary>
        /// <param name="projectService">
        /// The project service.
        /// </param>
        /// <param name="sharePointService">
        /// The sharepoint service.
        /// </param>
        /// <param name="budgetController">
        /// The budget controller.
        /// </param>
        /// <param name="genericPropertyValueService">
        /// The generic property value service.
        /// </param>
        /// <param name="cacheManager">
        /// The cache Manager.
        /// </param>
        /// <param name="primeSettings">
        /// The parent PrimeSettings object
        /// </param>
        /// <param name="customerService">
        /// The customer service.
        /// </param>
        /// <param name="customerNumberDetailsData">
        /// The customer number details data.
        /// </param>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="projectNumberDetailsData">
        /// The project number details data.
        /// </param>
        private ProjectController(
            IProjectService projectService,
            ISharePointService sharePointService,
            ICustomerService customerService,
            IGenericPropertyValueService genericPropertyValueService,
            PrimeSettingsData primeSettings,
            int projectId,
            BudgetController budgetController,
            ICacheManager cacheManager,
            CustomerNumberDetailsData customerNumberDetailsData,
            ProjectNumberDetailsData projectNumberDetailsData)
        {
            // Both constructors follow the same order: services first, then the generics
            // controller with its change handler, then state. The clone comes last so that Save
            // and CanSave can later tell whether LoadProject advanced the number counter.
            this.cacheManager = cacheManager;
            this.sharePointService = sharePointService;
            this.projectService = projectService;
            this.primeSettings = primeSettings;
            this.customerService = customerService;
            // Custom field edits reach listeners as ProjectChanged through OnGenericsChanged, so
            // this subscription must exist before LoadProject reads the generic data.
            this.genericsController = new GenericsController(genericPropertyValueService, GenericForms.FormProject);
            this.genericsController.GenericsChanged += this.OnGenericsChanged;

            this.projectId = projectId;
            this.BudgetController = budgetController;
            this.customerNumberDetailsData = customerNumberDetailsData;
            this.ProjectNumberDetailsData = projectNumberDetailsData;

            // This is a clone and not a reference because LoadProject increments CurrentIndex on
            // ProjectNumberDetailsData. Comparing against the same object would never show a
            // change. projectNumberDetailsData must not be null, or the constructor throws.
            this.originalProjectNumberDetailsData = (ProjectNumberDetailsData)projectNumberDetailsData.Clone();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectController"/> class.
        /// </summary>
        /// <param name="projectService">
        /// The project service.
        /// </param>
        /// <param name="sharePointService">
        /// The sharepoint service.
        /// </param>
        /// <param name="budgetController">
        /// The budget controller.
        /// </param>
        /// <param name="genericPropertyValueService">
        /// The generic property value service.
        /// </param>
        /// <param name="cacheManager">
        /// The cache Manager.
        /// </param>
        /// <param name="primeSettings">
        /// The parent PrimeSettings object
        /// </param>
        /// <param name="customerService">
        /// The customer service.
        /// </param>
        /// <param name="customerId">
        /// The customer id.
        /// </param>
        /// <param name="priceList">
        /// The price list.
        /// </param>
        /// <param name="customerNumberDetailsData">
        /// The customer number details data.
        /// </param>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="projectNumberDetailsData">
        /// The project number details data.
        /// </param>
        private ProjectController(
            IProjectService projectService,
            ISharePointService sharePointService,
            ICustomerService customerService,
            IGenericPropertyValueService genericPropertyValueService,
            PrimeSettingsData primeSettings,
            int projectId,
            int customerId,
            Guid? priceList,
            BudgetController budgetController,
            ICacheManager cacheManager,
            CustomerNumberDetailsData customerNumberDetailsData,
            ProjectNumberDetailsData projectNumberDetailsData)
        {
            this.cacheManager = cacheManager;
            this.projectService = projectService;
            this.sharePointService = sharePointService;
            this.customerService = customerService;
            this.primeSettings = primeSettings;
            this.genericsController = new GenericsController(genericPropertyValueService, GenericForms.FormProject);
            this.genericsController.GenericsChanged += this.OnGenericsChanged;
            // The new-project factories pass 0 here. LoadProject takes its creation branch for any
            // id not above zero and builds a fresh project from customerId and priceListGuid.
            this.projectId = projectId;
            this.customerId = customerId;
            this.priceListGuid = priceList;
            this.BudgetController = budgetController;
            this.customerNumberDetailsData = customerNumberDetailsData;
            this.ProjectNumberDetailsData = projectNumberDetailsData;
            this.originalProjectNumberDetailsData = (ProjectNumberDetailsData)projectNumberDetailsData.Clone();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The after save.
        /// </summary>
        public event EventHandler AfterSave;

        /// <summary>
        /// The project changed.
        /// </summary>
        public event EventHandler ProjectChanged;

        /// <summary>
        /// Gets or sets a value indicating whether project state changed.
        /// </summary>
        public bool ProjectStateChanged { get; set; }

        /// <summary>
        /// Gets or sets the BudgetController.
        /// </summary>
        public BudgetController BudgetController { get; set; }

        /// <summary>
        /// Gets the generic values.
        /// </summary>
        public SortedList<string, GenericPropertyValue> GenericValues => this.genericsController.PropertyValues;

        /// <summary>
        /// Gets a value indicating whether has changes.
        /// </summary>
        public bool HasChanges => this.project.State == EntityState.Modifed || this.project.State == EntityState.New
                                  || this.ProjectStateChanged || this.genericsController.HasChanges || this.BudgetController.HasChanges;

        /// <summary>
        /// Gets the project.
        /// </summary>
        public Project Project => this.project;

        /// <summary>
        /// Gets or sets the project status dates.
        /// </summary>
        public List<ProjectStatusDatesData> ProjectStatusDates
        {
            get
            {
                return this.projectStatusDatesData;
            }

            set
            {
                this.projectStatusDatesData = value;
            }
        }

        /// <summary>
        /// The Customer Data from the Cache Manager
        /// </summary>
        public CustomerData CustomerData { get; set; }

        /// <summary>
        /// Gets the project id.
        /// </summary>
        public int ProjectId
        {
            get
            {
                return this.projectId;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The create controller by project id.
        /// </summary>
        /// <param name="projectService">
        /// The project service.
        /// </param>
        /// <param name="sharePointService">
        /// The sharepoint service.
        /// </param>
        /// <param name="budgetController">
        /// The budget controller.
        /// </param>
        /// <param name="genericPropertyValueService">
        /// The generic property value service.
        /// </param>
        /// <param name="travelCostsService">
        /// The travel costs service.
        /// </param>
        /// <param name="referenceCacheManager">
        /// The cache Manager.
        /// </param>
        /// <param name="primeSettings">
        /// The parent PrimeSettings object
        /// </param>
        /// <param name="customerService">
        /// The customer service.
        /// </param>
        /// <param name="customerNumberDetailsData">
        /// The customer number details data.
        /// </param>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="projectNumberDetailsData">
        /// The project number details data.
        /// </param>
        /// <returns>
        /// The <see cref="ProjectController"/>.
        /// </returns>
        public static ProjectController CreateControllerByProjectId(
            IProjectService projectService,
            ISharePointService sharePointService,
            ICustomerService customerService,
            IGenericPropertyValueService genericPropertyValueService,
            ITravelCostsService travelCostsService,
            PrimeSettingsData primeSettings,
            int projectId,
            BudgetController budgetController,
            ICacheManager referenceCacheManager,
            CustomerNumberDetailsData customerNumberDetailsData,
            ProjectNumberDetailsData projectNumberDetailsData)
        {
            // LoadProject must run before the controller is handed out, because Project,
            // HasChanges and both save paths dereference the project it fills. If the cache has no
            // entry for the id, LoadProject returns early and the project stays null.
            var controller = new ProjectController(
                projectService,
                sharePointService,
                customerService,
                genericPropertyValueService,
                primeSettings,
                projectId,
                budgetController,
                referenceCacheManager,
                customerNumberDetailsData,
                projectNumberDetailsData);

            controller.LoadProject();

            return controller;
        }

        /// <summary>
        /// Creates a new project controller
        /// </summary>
        /// <param name="projectService">
        /// The project service.
        /// </param>
        /// <param name="sharePointService">
        /// The sharepoint service.
        /// </param>
        /// <param name="budgetController">
        /// The budget controller.
        /// </param>
        /// <param name="genericPropertyValueService">
        /// The generic property value service.
        /// </param>
        /// <param name="travelCostsService">
        /// The travel costs service.
        /// </param>
        /// <param name="referenceCacheManager">
        /// The cache Manager.
        /// </param>
        /// <param name="primeSettings">
        /// The parent PrimeSettings object
        /// </param>
        /// <param name="customerService">
        /// The customer service.
        /// </param>
        /// <param name="customerNumberDetailsData">
        /// The customer number details data.
        /// </param>
        /// <param name="customerId">
        /// The customer id.
        /// </param>
        /// <param name="priceList">
        /// The price list.
        /// </param>
        /// <param name="projectNumberDetailsData">
        /// The project number details data.
        /// </param>
        /// <returns>
        /// The <see cref="ProjectController"/>.
        /// </returns>
        public static ProjectController CreateControllerNewProject(
            IProjectService projectService,
            ISharePointService sharePointService,
            ICustomerService customerService,
            IGenericPropertyValueService genericPropertyValueService,
            ITravelCostsService travelCostsService,
            PrimeSettingsData primeSettings,
            int customerId,
            Guid? priceList,
            BudgetController budgetController,
            ICacheManager referenceCacheManager,
            CustomerNumberDetailsData customerNumberDetailsData,
            ProjectNumberDetailsData projectNumberDetailsData)
        {
            // Id 0 makes LoadProject create a new project for customerId instead of reading one
            // from the cache.
            var controller = new ProjectController(
                projectService,
                sharePointService,
                customerService,
                genericPropertyValueService,
                primeSettings,
                0,
                customerId,
                priceList,
                budgetController,
                referenceCacheManager,
                customerNumberDetailsData,
                projectNumberDetailsData);
            controller.LoadProject();

            return controller;
        }

        /// <summary>
        /// Creates a new project controller
        /// </summary>
        /// <param name="projectService">
        /// The project service.
        /// </param>
        /// <param name="sharePointService">
        /// The sharepoint service.
        /// </param>
        /// <param name="budgetController">
        /// The budget controller.
        /// </param>
        /// <param name="genericPropertyValueService">
        /// The generic property value service.
        /// </param>
        /// <param name="travelCostsService">
        /// The travel costs service.
        /// </param>
        /// <param name="referenceCacheManager">
        /// The cache Manager.
        /// </param>
        /// <param name="primeSettings">
        /// The PrimeSettings object
        /// </param>
        /// <param name="customerService">
        /// The customer service.
        /// </param>
        /// <param name="userInfo">
        /// The info on the Employee used to determine what values to Default this project To
        /// </param>
        /// <param name="customerNumberDetailsData">
        /// The customer number details data.
        /// </param>
        /// <param name="customerId">
        /// The customer id.
        /// </param>
        /// <param name="priceList">
        /// The price list.
        /// </param>
        /// <param name="projectNumberDetailsData">
        /// The project number details data.
        /// </param>
        /// <returns>
        /// The <see cref="ProjectController"/>.
        /// </returns>
        public static ProjectController CreateControllerNewProject(
            IProjectService projectService,
            ISharePointService sharePointService,
            ICustomerService customerService,
            IGenericPropertyValueService genericPropertyValueService,
            ITravelCostsService travelCostsService,
            int customerId,
            Guid? priceList,
            PrimeSettings primeSettings,
            Employee userInfo,
            BudgetController budgetController,
            ICacheManager referenceCacheManager,
            CustomerNumberDetailsData customerNumberDetailsData,
            ProjectNumberDetailsData projectNumberDetailsData)
        {
            var controller = new ProjectController(
                projectService,
                sharePointService,
                customerService,
                genericPropertyValueService,
                primeSettings.GetInternalData(),
                0,
                customerId,
                priceList,
                budgetController,
                referenceCacheManager,
                customerNumberDetailsData,
                projectNumberDetailsData);
            // The bookable and browser-active defaults are set after LoadProject, because that
            // call creates the Project object they are written to.
            controller.LoadProject();
            // Bookable is true only when settings allow project booking and projects are bookable
            // either always or by default. Example: ProjectBookable true, Always false, Default
            // true gives true; ProjectBookable false always gives false.
            if (primeSettings.ProjectBookable)
            {
                controller.Project.Bookable = primeSettings.ProjectBookableAlways || primeSettings.ProjectBookableDefault;
            }
            else
            {
                controller.Project.Bookable = false;
            }

            // userInfo and its Privileges must not be null here.
            controller.Project.InBrowserActive = userInfo.Privileges.ProjectActivateTimeRecords;

            return controller;
        }

        /// <summary>
        /// The check missing booked activity types in price list.
        /// </summary>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public List<Guid> CheckMissingBookedActivityTypesInPriceList()
        {
            // PriceListGuid must have a value; .Value throws InvalidOperationException when it is
            // null. The cast requires the service to return an actual List<Guid>, or it throws
            // InvalidCastException.
            var missingActivityType =
                (List<Guid>)projectService.GetBookedActivityTypesNotInPriceListByProject(this.project.Id, this.project.PriceListGuid.Value);

            return missingActivityType;
        }

        /// <summary>
        /// The check valid.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool CheckValid()
        {
            // A project counts as valid only with a non-blank name and an assigned price list.
            // Name must not be null, since Trim is called on it.
            if (this.project.Name.Trim().Length > 0)
            {
                if (this.project.PriceListGuid != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The can save.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool CanSave()
        {
            if (this.HasChanges)
            {
                // A save is refused only when three things hold: the counter moved since load, the
                // project still carries the generated number, and the counter's digit count
                // exceeds PadCharIndex. Example: with PadCharIndex 3, CurrentIndex 1000 has four
                // digits and blocks the save, while 999 passes.
                if (this.originalProjectNumberDetailsData.CurrentIndex != this.ProjectNumberDetailsData.CurrentIndex
                    && this.project.InternalData.GetMyNumber(
                    this.customerNumberDetailsData,
                    this.originalProjectNumberDetailsData,
                    this.primeSettings,
                    this.CustomerData) == this.Project.Number)
                {
                    if (this.ProjectNumberDetailsData.CurrentIndex.ToString().Length > this.ProjectNumberDetailsData.PadCharIndex)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The save.
        /// </summary>
        /// <param name="reloadData">
        /// The reload data.
        /// </param>
        /// <returns>
        /// The <see cref="InsertResultType"/>.
        /// </returns>
        public InsertResultType Save(bool reloadData)
        {
            // Number details go to the service only when both auto-number settings are on, the
            // counter advanced, and the generated number was kept. Otherwise null is passed so the
            // stored counter is left alone, for instance after a number was typed by hand.
            var updateClassificationDataNumber = this.primeSettings.UseAutoIncreasingProjectNumbers
                                                 && this.primeSettings.UseAutoNumbers
                                                 && this.ProjectNumberDetailsData.CurrentIndex
                                                 != this.originalProjectNumberDetailsData.CurrentIndex
                                                 && this.project.InternalData.GetMyNumber(
                                                 this.customerNumberDetailsData,
                                                 this.originalProjectNumberDetailsData,
                                                 this.primeSettings,
                                                 this.CustomerData) == this.Project.Number;

            // Error is the starting value so that any path not reaching a service result reports
            // failure.
            var result = InsertResultType.Error;
            // New projects go through CanInsert and then Insert; existing ones through CanUpdate
            // and then Update. Each step replaces result, so the value returned is that of the
            // first step that did not succeed.
            if (this.project.State == EntityState.New)
            {
                var canInsertResult = this.projectService.CanInsert(
                    this.project.InternalData,
                    this.BudgetController.GetUpdateMessage(),
                    updateClassificationDataNumber ? this.ProjectNumberDetailsData : null);
                result = canInsertResult;
                if (result == InsertResultType.Success)
                {
                    var insertResult = this.projectService.Insert(
                        this.project.InternalData,
                        this.projectStatusDatesData,
                        this.BudgetController.GetUpdateMessage(),
                        updateClassificationDataNumber ? this.ProjectNumberDetailsData : null,
                        false,
                        false,
                        true);

                    result = insertResult.Success;

                    if (result == InsertResultType.Success)
                    {
                        // The new id is stored before the generic values are saved, because those
                        // are keyed by project id. The snapshot is then refreshed so the next save
                        // does not resend the same counter.
                        this.projectId = insertResult.NewData.Id;
                        result = this.genericsController.Save(this.projectId) ? InsertResultType.Success : InsertResultType.Error;
                        this.originalProjectNumberDetailsData = (ProjectNumberDetailsData)this.ProjectNumberDetailsData.Clone();
                        // The cache is updated before LoadProject, which reads the project back
                        // from that cache.
                        this.cacheManager.InsertProject(insertResult);

                        // After an insert the project is always reloaded, whatever reloadData
                        // says, so the New-state object is replaced by the stored data.
                        this.LoadProject();
                    }
                }
            }
            else
            {
                var canUpdateInfo = this.projectService.CanUpdate(
                    this.project.InternalData,
                    this.BudgetController.GetUpdateMessage(),
                    updateClassificationDataNumber ? this.ProjectNumberDetailsData : null);

                result = canUpdateInfo.CanBeUpdated;
                if (result == InsertResultType.Success)
                {
                    var updateResult = this.projectService.Update(
                       this.project.InternalData,
                       this.projectStatusDatesData,
                       this.BudgetController.GetUpdateMessage(),
                       updateClassificationDataNumber ? this.ProjectNumberDetailsData : null,
                       true,
                       false);

                    result = updateResult.UpdateResult;

                    if (result == InsertResultType.Success)
                    {
                        // If the generic values fail to save, the overall result becomes Error
                        // even though the project itself was already updated.
                        result = this.genericsController.Save(this.projectId) ? InsertResultType.Success : InsertResultType.Error;
                        if (result == InsertResultType.Success)
                        {
                            this.cacheManager.UpdateProject(updateResult);
                            if (reloadData)
                            {
                                this.LoadProject();
                            }
                            else
                            {
                                // Without a reload, AcceptChanges clears the modified state so
                                // HasChanges stops reporting the edits that were just saved.
                                this.project.AcceptChanges();
                            }
                        }
                    }
                }
            }

            // The flag reset and the AfterSave handling run whether or not the save succeeded.
            this.ProjectStateChanged = false;

            this.RaiseAfterSaveEvent();
            
            return result;
        }

        /// <summary>
        /// The set project price list.
        /// </summary>
        /// <param name="newPriceListGuid">
        /// The new price list guid.
        /// </param>
        public void SetProjectPriceList(Guid? newPriceListGuid)
        {
            this.project.PriceListGuid = newPriceListGuid;
        }

        /// <summary>
        /// The load project.
        /// </summary>
        private void LoadProject()
        {
            if (this.projectId > 0)
            {
                // The project is built on a clone of the cached data, so edits stay out of the
                // cache until a save.
                var projectData = this.cacheManager.ProjectCache.TryGetByKey(this.projectId, true, true);
                this.projectStatusDatesData = this.cacheManager.ProjectStatusDatesCache.Get1(this.projectId);
                
                Project _project = null;
                if (projectData != null)
                {
                    _project = new Project((ProjectData)projectData.Clone(), this.primeSettings);
                }

                // With no cached project, loading stops before the budget controller and event
                // handlers are touched; on a first load this leaves the project null.
                if (_project == null)
                {
                    return;
                }

                this.CustomerData = this.cacheManager.CustomerCache.TryGetByKey(_project.CustomerId, true, true);

                // On a reload the existing Project object is kept and only its data is replaced,
                // so handlers and bindings already attached to it stay in place.
                if (this.project == null)
                {
                    this.project = _project;
                }
                else
                {
                    this.project.InternalData = _project.InternalData;
                }

                if (this.project == null)
                {
                    return;
                }

                this.customerId = this.project.CustomerId;


                this.BudgetController.CustomerId = this.customerId;
                this.BudgetController.SetProjectId(this.Project.Id);
            }
            else
            {
                // A new project starts today, and when the customer is found it takes over the
                // customer's hourly rate, category and accountable default.
                this.CustomerData = this.cacheManager.CustomerCache.TryGetByKey(this.customerId, true, true);
                this.project = new Project(this.customerId, this.priceListGuid, this.primeSettings);
                this.project.StartAt = DateTime.Now;

                if (this.CustomerData != null)
                {
                    this.project.HourlyWageRate = this.CustomerData.Stundensatz;
                    // Customer id 1 gets no category; every other customer passes on its own
                    // category.
                    this.project.CategoryId = this.CustomerData.Id == 1 ? null : new Customer(this.CustomerData).CategorieId;
                    this.project.IsAccountableDefault = this.CustomerData.IsAccountableDefault;
                }

                this.projectStatusDatesData = new List<ProjectStatusDatesData>();
            }

            this.genericsController.GetGenericData(this.projectId);

            this.BudgetController.CustomerId = this.customerId;
            this.BudgetController.InitializeData(null, false);

            // Handlers are removed before being added, so repeated LoadProject calls after a save
            // leave each one attached exactly once.
            this.project.PropertyChanged -= this.OnProjectPropertyChanged;
            this.BudgetController.PropertyChanged -= this.OnProjectStatusPropertyChanged;

            this.project.PropertyChanged += this.OnProjectPropertyChanged;
            this.BudgetController.PropertyChanged += this.OnProjectStatusPropertyChanged;

            // A number is generated only when auto numbering is enabled in both settings and the
            // project has no number yet.
            if (this.primeSettings.UseAutoIncreasingProjectNumbers
                && this.primeSettings.UseAutoNumbers
                && string.IsNullOrEmpty(this.Project.Number))
            {
                // The state is read first because UpdateNumber changes the number. It is restored
                // afterwards: a New project stays New so Save inserts it, while any other project
                // is marked changed so the number gets saved.
                var projectState = this.project.State;
                this.MyNumberHasBeenChanged = this.Project.InternalData.UpdateNumber(
                    this.customerNumberDetailsData,
                    this.ProjectNumberDetailsData,
                    this.primeSettings,
                    this.CustomerData);
                // The counter moves on after the number is assigned, while the snapshot keeps the
                // old value. That difference is how Save and CanSave recognise a generated number.
                this.ProjectNumberDetailsData.CurrentIndex++;
                if (projectState == EntityState.New)
                {
                    this.project.MarkAsNew();
                }
                else
                {
                    this.Project.MarkAsChanged();
                }
            }
        }

        public bool MyNumberHasBeenChanged { get; set; }
        /// <summary>
        /// The on generics changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnGenericsChanged(object sender, EventArgs e)
        {
            this.RaiseProjectChangedEvent(sender);
        }

        /// <summary>
        /// The on project property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnProjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Budget payments on the root task follow the project dates. "VA" payments take the
            // start date and "VE" payments take the finish date, each only when that date is set.
            if (e.PropertyName == "StartAt" || e.PropertyName == "FinishDate")
            {
                foreach (var budgetPayment in this.BudgetController.BindableBudgetPayments)
                {
                    if (budgetPayment.BindableBudgetPosition.ProjectTask.IsRoot)
                    {
                        if (this.Project.StartAt.HasValue && budgetPayment.TimeRelation == "VA")
                        {
                            budgetPayment.InvoiceDate = this.Project.StartAt.Value;
                        }

                        if (this.Project.FinishDate.HasValue && budgetPayment.TimeRelation == "VE")
                        {
                            budgetPayment.InvoiceDate = this.Project.FinishDate.Value;
                        }
                    }
                }
            }

            // ProjectChanged is raised for every property, not only the date properties.
            this.RaiseProjectChangedEvent(sender);
        }

        /// <summary>
        /// The on project status property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnProjectStatusPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaiseProjectChangedEvent(sender);
        }

        /// <summary>
        /// The raise after save event.
        /// </summary>
        private void RaiseAfterSaveEvent()
        {
            // AfterSave handlers run before the budget is saved.
            if (this.AfterSave != null)
            {
                this.AfterSave(this, EventArgs.Empty);
            }

            // The budget is saved under ProjectId, which after an insert already holds the new id.
            // While the project has no id yet, the budget is not saved.
            // Without budget changes, the project is only read from the cache again.
            if (this.BudgetController.HasChanges)
            {
                if (this.ProjectId > 0)
                {
                    this.BudgetController.Save(false, this.ProjectId, true);
                }
            }
            else
            {
                this.cacheManager.ProjectCache.TryGetByKey(this.ProjectId, true, true);
            }
        }

        /// <summary>
        /// The raise project changed event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        public void RaiseProjectChangedEvent(object sender)
        {
            if (this.ProjectChanged != null)
            {
                this.ProjectChanged(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the sharepoint sites data.
        /// </summary>
        /// <param name="primeSettings">The prime settings.</param>
        /// <returns>A sharepoint site</returns>
        public SharePointData GetSharePointSitesData(PrimeSettings primeSettings)
        {
            var connection = new SharePointSettingsData
                                 {
                                     Url = primeSettings.SharePointUrl,
                                     Config = primeSettings.SharePointConfig,
                                     Login = primeSettings.SharePointLogin,
                                     Password = primeSettings.SharePointPassword
                                 };

            var sharePointConfig = new SharePointConfig(
                this.sharePointService.GetConfig(connection));

            // SharePointConfigId and SharePointConnectGuid must both have values, since .Value
            // throws on null. Any data type not listed below yields null.
            var configData = sharePointConfig.GetById(this.project.SharePointConfigId.Value);
            switch (configData.DataType)
            {
                case SharePointDataType.Projects:
                    return this.sharePointService.GetProjectById(
                        connection,
                        configData,
                        this.project.SharePointConnectGuid.Value);
                case SharePointDataType.Topics:
                    var topics = new SharePointConfig(
                        this.sharePointService.GetTopics(connection, configData, new SharePointData()));
                    return topics.GetByGuid(this.project.SharePointConnectGuid.Value);
                // Sub-topics are read using the SubTopics entry that shares this config's title,
                // with this config passed as the parent.
                case SharePointDataType.SubTopics:
                    var subTopics = new SharePointConfig(
                        this.sharePointService.GetTopics(
                            connection,
                            sharePointConfig.GetByTitleAndDataType(
                                configData.Title,
                                SharePointDataType.SubTopics),
                            configData));
                    return subTopics.GetByGuid(this.project.SharePointConnectGuid.Value);
            }

            return null;
        }

        /// <summary>
        /// The get single share point site data.
        /// </summary>
        /// <param name="primeSettings">
        /// The prime settings.
        /// </param>
        /// <param name="taxonomyGuid">
        /// The taxonomy guid.
        /// </param>
        /// <returns>
        /// The <see cref="SharePointData"/>.
        /// </returns>
        public SharePointData GetSingleSharePointSiteData(PrimeSettings primeSettings, Guid taxonomyGuid)
        {
            return null;
        }

        /// <summary>
        /// The insert share point site data.
        /// </summary>
        /// <param name="primeSettings">
        /// The prime settings.
        /// </param>
        /// <param name="sharePointSitesData">
        /// The share point sites data.
        /// </param>
        /// <param name="parentTaxonomyGuid">
        /// The parent taxonomy guid.
        /// </param>
        public void InsertSharePointSiteData(PrimeSettings primeSettings, SharePointData sharePointSitesData, Guid? parentTaxonomyGuid)
        {
        }

        /// <summary>
        /// The update share point site data.
        /// </summary>
        /// <param name="primeSettings">
        /// The prime settings.
        /// </param>
        /// <param name="sharePointSitesData">
        /// The share point sites data.
        /// </param>
        public void UpdateSharePointSiteData(PrimeSettings primeSettings, SharePointData sharePointSitesData)
        {
        }
        #endregion
    }
}
