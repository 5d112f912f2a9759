/*
 * Manages the editing of one employee, whether new or existing, against the employee, settings,
 * travel-cost and division services. The constructor loads the employee's work times, web
 * settings, number details, privilege assignments, travel-cost lists and three settings lists:
 * holidays, contracts and work times. It then attaches handlers so that any edit raises the base
 * class's change event. UpdateCurrentInGrids marks one current row per settings list and flags
 * rows that share a key, and Validate reads those flags. Save turns the edited lists into batch
 * requests and takes an update, insert or travel-costs-only path. After a successful insert or
 * update it reloads the lists and the number snapshot from the services. Instances come from the
 * two static factory methods, because the constructor is internal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.Common;
using System.ServiceModel;
using Prime.Common.TravelCosts;
using Prime.ServiceContracts;
using Prime.Messaging.Employee;
using Prime.Messaging.Binary;

namespace Prime.Controller
{
    /// <summary>
    /// Holds working copies of one employee's data for an editor; HasChanges and RaiseChangedEvent
    /// are not declared here and come from ControllerBase.
    /// </summary>
    public class EmployeeController : ControllerBase
    {
        #region private Members

        /// <summary>
        /// The service references below, except cacheManager, can be swapped later through
        /// UpdateServices.
        /// </summary>
        private IPrimeSettingsService serviceSettings;
        private ITravelCostsService travelCostsService;
        private readonly ICacheManager cacheManager;
        private ICompanyDivisionService companyDivisionService;
        /// <summary>
        /// The user operating the editor; its CanEditTravelEmployeeSettings flag decides whether
        /// Save writes travel-cost assignments.
        /// </summary>
        private Employee userInfo;
        /// <summary>
        /// The employee being edited; its State (New, Modifed, Unchanged) selects the constructor
        /// defaults and the Save path.
        /// </summary>
        private Employee employeeEntity;
        private IEmployeeService serviceEmployee;

        #endregion

        #region Public Properites
        /// <summary>
        /// Never null after construction: the constructor creates an empty instance when the
        /// service has no work times, and Save replaces it with the work times the service returns.
        /// </summary>
        public EmployeeWorkTimes EmployeeWorkTimes { get; set; }
        /// <summary>
        /// Filled only by UpdateTravelCostDetails; Save stamps the employee id on every row before
        /// sending both lists.
        /// </summary>
        public List<TravelConfirmersData> TravelCostsCheckEmployee { get; set; }

        public List<TravelRegulatorsData> TravelCostsRegulateEmployee { get; set; }

        /// <summary>
        /// Candidate lists from the travel-cost service, with null replaced by an empty list.
        /// </summary>
        public List<EmployeeData> ValidRegulateEmployees { get; set; }

        public List<EmployeeData> ValidCheckEmployees { get; set; }

        public PrimeSettings PrimeSettings { get; set; }

        public List<CompanyDivisionData> CompanyDivisions { get; set; }

        /// <summary>
        /// Live number details; UpdateNumber increments CurrentIndex when it hands out an automatic
        /// number.
        /// </summary>
        public EmployeeNumberDetailsData EmployeeNumberDetailsData { get; set; }
        /// <summary>
        /// Snapshot taken before UpdateNumber runs; CanSave and Save compare its CurrentIndex with
        /// the live one to see whether an automatic number was used.
        /// </summary>
        public EmployeeNumberDetailsData originalEmployeeNumberDetailsData;


        public WebSettings PrimeWebSettings { get; set; }

        /// <summary>
        /// Each settings list has a matching Deleted list; rows that callers move there are sent as
        /// DeletedObjects by Save, and LoadEmployeeSettings empties them again.
        /// </summary>
        public BindingList<EmployeeHolidaySettings> EmployeeHolidaySettings { get; set; }
        public BindingList<EmployeeHolidaySettings > DeletedEmployeeHolidaySettings { get; set; }

        public BindingList<EmployeeContractSettings> EmployeeContractSettings { get; set; }


        public BindingList<EmployeeContractSettings> DeletedEmployeeContractSettings { get; set; }


        public BindingList<EmployeeWorkTimeSettings> EmployeeWorkTimeSettings { get; set; }

        public BindingList<EmployeeWorkTimeSettings> DeletedEmployeeWorkTimeSettings { get; set; }

        /// <summary>
        /// Edited assignment list; GetAssignments compares it with the service's current list to
        /// build the batch.
        /// </summary>
        public List<EmployeePrivilegeAssignmentData> EmployeePrivilegeAssignments { get; set; }

        /// <summary>
        /// When set, a save on the update path raises InvokeResetWebservice after the update call.
        /// </summary>
        public bool MustReset { get; set; }

        public delegate void ResetDelegate();

        public event ResetDelegate InvokeResetWebservice;


        #endregion

        #region internal Constructors


        /// <summary>
        /// Order matters: PrimeSettings must exist before the travel-cost and number steps, the
        /// settings lists must be loaded before defaults are added, and the number snapshot must be
        /// cloned before UpdateNumber increments the live index.
        /// </summary>
        internal EmployeeController(ICacheManager initializedCacheManager, IEmployeeService employeeService,
            ITravelCostsService initializedTravelCostsService, 
            ICompanyDivisionService initializedCompanyDivisionService, 
            IPrimeSettingsService settingsService, Employee employee, Employee userInfo)
        {
            serviceEmployee = employeeService;
            serviceSettings = settingsService;
            cacheManager = initializedCacheManager;
            travelCostsService = initializedTravelCostsService;
            companyDivisionService = initializedCompanyDivisionService;
            this.userInfo = userInfo;
            PrimeSettings = new PrimeSettings(serviceSettings.GetPrimeSettings());
            employeeEntity = employee;
                if(PrimeSettings.ModuleTravelCosts && PrimeSettings.ModuleTravelCosts)
                {
                    // Loads the travel-cost lists only when the travel-costs module is enabled;
                    // otherwise those properties stay null.
                    UpdateTravelCostDetails();
                }

            // Creates the three binding lists with their ListChanged handlers attached; the New
            // branch below relies on this.
            LoadEmployeeSettings();
                var x = employeeService.GetEmployeePrivilegeAssignments(employee.Id);
                // The returned list is cast to List; UpdateAssignments uses the same cast when it
                // reloads.
                this.EmployeePrivilegeAssignments = (List<EmployeePrivilegeAssignmentData>)x;

            CompanyDivisions = (List<CompanyDivisionData>)companyDivisionService.GetAll();

            EmployeeWorkTimesData employeeWorkTimesData = employeeService.GetEmployeeWorkTimesByEmployeeId(employee.Id);
            // A fresh, empty work-times object stands in when the service returns null, so Save
            // can always call GetInternalData.
            EmployeeWorkTimes = employeeWorkTimesData != null ? new EmployeeWorkTimes(employeeWorkTimesData) : new EmployeeWorkTimes();

            EmployeeNumberDetailsData = serviceSettings.GetEmployeeNumberData();
            // Cloned here, before UpdateNumber, so that a number handed out by UpdateNumber shows
            // up as a difference in CurrentIndex.
            originalEmployeeNumberDetailsData = (EmployeeNumberDetailsData)EmployeeNumberDetailsData.Clone();


            // A new employee has no stored web settings yet, so it starts from the defaults.
            if (employee.State == Common.EntityState.New)
                PrimeWebSettings = new WebSettings(settingsService.GetWebSettingsDefault());
            else
                PrimeWebSettings = new WebSettings(settingsService.GetWebSettingsByEmployeeId(employee.Id));

            PrimeWebSettings.EmployeeId = employeeEntity.Id;
            // Accepting changes after the id is assigned keeps PrimeWebSettings.State from
            // counting this setup as a user edit, which Save would otherwise treat as a reason to
            // update.
            PrimeWebSettings.AcceptChanges();

            // For an employee without a number, this may assign an automatic number and set
            // HasChanges.
            UpdateNumber();
            // Handlers are attached only after setup, so the assignments above do not raise change
            // events.
            RegisterEmployeeChangedEventHandler();

            // A new employee gets one holiday row, one contract and one work-time row; the list
            // handlers are detached meanwhile so these defaults do not count as user edits.
            if (employee.State == Common.EntityState.New)
            {
                EmployeeHolidaySettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
                EmployeeWorkTimeSettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
                EmployeeContractSettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);

                EmployeeHolidaySettings h = new EmployeeHolidaySettings();
                h.Id = Guid.NewGuid();
                h.EmployeeId = employeeEntity.Id;
                // The default holiday row covers the current calendar year.
                h.Year = DateTime.Now.Year;
                EmployeeHolidaySettings.Add(h);

                EmployeeContractSettings c = new EmployeeContractSettings();
                c.Id = Guid.NewGuid();
                c.EmployeeId = employeeEntity.Id;
                // The default contract starts today, has a fixed salary and an empty contract
                // number.
                c.ValidFrom = DateTime.Now.Date;
                c.FixedSalary = true;
                c.ContractNumber = string.Empty;
                EmployeeContractSettings.Add(c);

                EmployeeWorkTimeSettings wT = new EmployeeWorkTimeSettings();
                wT.Id = Guid.NewGuid();
                wT.EmployeeId = employeeEntity.Id;
                wT.ValidFrom = DateTime.Now.Date;
                EmployeeWorkTimeSettings.Add(wT);

                EmployeeHolidaySettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
                EmployeeWorkTimeSettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
                EmployeeContractSettings.ListChanged += new ListChangedEventHandler(RaiseChanged);

                // Marks the three single default rows as current and clears their duplicate flags.
                UpdateCurrentInGrids();
            }
        }

        /// <summary>
        /// Appends a contract starting today without raising the change event, then recomputes the
        /// current rows. The new row becomes current unless another contract starts later; if
        /// another contract also starts today, both get their ValidFromNotValid flag set.
        /// </summary>
        public void AddContract()
        {
            EmployeeContractSettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
            EmployeeContractSettings c = new EmployeeContractSettings();
            c.Id = Guid.NewGuid();
            c.EmployeeId = employeeEntity.Id;
            c.ValidFrom = DateTime.Now.Date;
            c.FixedSalary = true;
            c.ContractNumber = string.Empty;
            EmployeeContractSettings.Add(c);
            EmployeeContractSettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
            UpdateCurrentInGrids();
        }

        /// <summary>
        /// Chooses one current row per list and recomputes the duplicate flags. Holidays use the
        /// highest Year and the others the latest ValidFrom date; ties go to the row found first.
        /// Example: contracts in list order starting on days D1, D2, D2, with D1 before D2, make
        /// the second row current and flag the second and third rows as duplicates. Callers must
        /// run this again after changing years or dates, because Validate reads only the stored
        /// flags.
        /// </summary>
        public void UpdateCurrentInGrids()
        {
            EmployeeHolidaySettings holiday = null;
            foreach (EmployeeHolidaySettings hol in EmployeeHolidaySettings)
            {
                // The strict greater-than keeps the earliest-listed row among rows with the same
                // highest year.
                if (holiday == null || hol.Year > holiday.Year)
                {
                    holiday = hol;
                }
            }

            // An empty list leaves nothing current, so ValidateCost and ValidatePrice then fail
            // when HoursDuty is on.
            if (holiday != null)
            {
                foreach (EmployeeHolidaySettings hol in EmployeeHolidaySettings)
                {
                    hol.IsCurrent = holiday == hol;
                }
            }

            EmployeeWorkTimeSettings workTime = null;
            foreach (EmployeeWorkTimeSettings wTime in EmployeeWorkTimeSettings)
            {
                // Skipping rows whose date is earlier or equal keeps the first row with the latest
                // date; only the date part of ValidFrom is compared.
                if (workTime != null && wTime.ValidFrom.Date <= workTime.ValidFrom.Date)
                    continue;
                workTime = wTime;
            }


            if (workTime != null)
            {
                foreach (EmployeeWorkTimeSettings wTime in EmployeeWorkTimeSettings)
                {
                    wTime.IsCurrent = workTime == wTime;
                }
            }

            EmployeeContractSettings contract = null;
            foreach (EmployeeContractSettings con in EmployeeContractSettings)
            {
                if (contract != null && con.ValidFrom.Date <= contract.ValidFrom.Date)
                    continue;
                contract = con;
            }


            if (contract != null)
            {
                foreach (EmployeeContractSettings con in EmployeeContractSettings)
                {
                    con.IsCurrent = contract == con;
                }
            }

            // Each flag is true when another row in the same list shares the key, so both members
            // of a duplicate pair are flagged.
            foreach (EmployeeHolidaySettings h in EmployeeHolidaySettings)
            {
                h.YearNotValid = ValidateHoliday(h);
            }
            foreach (EmployeeWorkTimeSettings wTime in EmployeeWorkTimeSettings)
            {
                wTime.ValidFromNotValid = ValidateWorkTimes(wTime);
            }
            foreach (EmployeeContractSettings con in EmployeeContractSettings)
            {
                con.ValidFromNotValid = ValidateContract(con);
            }

        }

        #endregion

        #region Public Properties

        public Employee Employee
        {
            get
            {
                return employeeEntity;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a New employee in the given department with the given supervisor and responsible
        /// ids, empty names and user name, marked active. Because it is New, the constructor adds
        /// default rows and Save takes the insert path. Note that settingsService comes third here
        /// but fifth in the edit factory.
        /// </summary>
        public static EmployeeController CreateEmployeeControllerForCreate(ICacheManager initializedCacheManager, IEmployeeService employeeService, IPrimeSettingsService settingsService,
            ITravelCostsService initializedTravelCostsService, ICompanyDivisionService initializedCompanyDivisionService,
            int departmentId,
            int? chefId, int? stellvertreterId, int? finishResponsible1Id, int? finishResponsible2Id, Employee userInfo)
        {
            EmployeeData employeeData = DataObjectExtensions.CreateNewEmployee();
            employeeData.AbteilungId = departmentId;
            employeeData.IsAktiv = true;
            employeeData.Vorname = string.Empty;
            employeeData.Nachname = string.Empty;
            employeeData.UserName = string.Empty;
            employeeData.ChefId = chefId;
            employeeData.TimeRecordsStart = DateTime.Now;
            employeeData.VacationStart = DateTime.Now;
            employeeData.FinishResponsible1Id = finishResponsible1Id;
            employeeData.FinishResponsible2Id = finishResponsible2Id;
            employeeData.StellvertreterId = stellvertreterId;
            Employee employee = new Employee(employeeData);
            employee.Privileges.DisableWeb = false;
            // The entity's time-records start is today's date without a time of day.
            employee.TimeRecordsStart = DateTime.Now.Date;

            // An empty number lets UpdateNumber in the constructor assign an automatic number when
            // numbering is switched on.
            employee.Number = string.Empty;
            // Sets the New state, which the constructor and Save branch on.
            employee.MarkAsNew();
            return new EmployeeController(initializedCacheManager, employeeService, initializedTravelCostsService, initializedCompanyDivisionService, settingsService, employee, userInfo);


        }

        /// <summary>
        /// Loads an existing employee by id through the cache and throws EntityNotFoundException
        /// when the cache has no data for it. The controller works on a clone of the cached data,
        /// and the cache is written only through cacheManager.UpdateEmployee after a successful
        /// save.
        /// </summary>
        public static EmployeeController CreateEmployeeControllerForEdit(ICacheManager initializedCacheManager, IEmployeeService employeeService, ITravelCostsService initializedTravelCostsService, ICompanyDivisionService initializedCompanyDivisionService, IPrimeSettingsService settingsService, int employeeId, Employee userInfo)
        {
            // Called before Get; its return value is not used, and Get alone decides whether the
            // employee was found.
            initializedCacheManager.EmployeeCache.TryGetByKey(employeeId, true, true);

            
            EmployeeData employeeData =  initializedCacheManager.EmployeeCache.Get(employeeId);

            if (employeeData == null)
            {
                throw new Prime.Exceptions.EntityNotFoundException(string.Format("Employee with id {0} could not be found.", employeeId));
            }

            Employee employee = new Employee((EmployeeData)employeeData.Clone());
            // A missing number becomes empty, so number comparisons in CanSave and Save compare
            // strings.
            if (employee.Number == null)
                employee.Number = string.Empty;


            return new EmployeeController(initializedCacheManager, employeeService, initializedTravelCostsService, initializedCompanyDivisionService, settingsService, employee, userInfo);

        }

        /// <summary>
        /// Returns false only when every condition holds: there are changes, an automatic number
        /// was used, the employee still has that number, and the next index has more digits than
        /// the padding width. Example: with PadCharIndex 3 and a snapshot index of 999, Number
        /// "999" and next index 1000 (four digits) give false. A snapshot index of 42 gives "042",
        /// and next index 43 has two digits, so the result is true.
        /// </summary>
        public bool CanSave()
        {
            if(HasChanges)
                if (originalEmployeeNumberDetailsData.CurrentIndex != EmployeeNumberDetailsData.CurrentIndex)
                    if (originalEmployeeNumberDetailsData.CurrentIndex.ToString().PadLeft((int)EmployeeNumberDetailsData.PadCharIndex, '0') == Employee.Number)
                        if (EmployeeNumberDetailsData.CurrentIndex.ToString().Length > EmployeeNumberDetailsData.PadCharIndex)
                            return false;

            return true;
        }
        /// <summary>
        /// Builds batch requests from the three settings lists and the assignments. An existing
        /// employee with changes is checked with CanUpdate and then updated, and a New employee is
        /// checked with CanInsert and then inserted. An existing employee with nothing pending only
        /// writes travel costs and reloads assignments. The return value is the service result, or
        /// the failed check result.
        /// </summary>
        public InsertResultType Save(int userId)
        {
            // True only when privileges changed on the user's own record; it is passed to the
            // cache only on the insert path.
            bool userSettingsChanged = Employee.Privileges.HasChanges && Employee.Id == userId;


            InsertResultType insertionResult;
            EmployeeData EmployeeDataReturn = null;
            EmployeeWorkTimesData EmployeeWorkTimesDataReturn = null;

            // Deleted rows come from the Deleted list, and live rows go to NewObjects or
            // ChangedObjects by State; Unchanged and any other state are left out. The contract
            // and work-time batches below follow the same pattern.
            BatchUpdateRequestBinarySerializable<EmployeeHolidaySettingsData> updateHolidays = new BatchUpdateRequestBinarySerializable<EmployeeHolidaySettingsData>();
            foreach (EmployeeHolidaySettings h in DeletedEmployeeHolidaySettings)
            {
                updateHolidays.DeletedObjects.Add(h.InternalData);
            }
            foreach (EmployeeHolidaySettings h in EmployeeHolidaySettings)
            {
                switch (h.State)
                {
                    case EntityState.Unchanged:
                        break;
                    case EntityState.New:
                        updateHolidays.NewObjects.Add(h.InternalData);
                        break;
                    case EntityState.Modifed:
                        updateHolidays.ChangedObjects.Add(h.InternalData);
                        break;
                    default:
                        break;
                }
            }

            BatchUpdateRequestBinarySerializable<EmployeeContractSettingsData> updateContracts = new BatchUpdateRequestBinarySerializable<EmployeeContractSettingsData>();
            foreach (EmployeeContractSettings h in DeletedEmployeeContractSettings)
            {
                updateContracts.DeletedObjects.Add(h.InternalData);
            }
            foreach (EmployeeContractSettings h in EmployeeContractSettings)
            {
                switch (h.State)
                {
                    case EntityState.Unchanged:
                        break;
                    case EntityState.New:
                        updateContracts.NewObjects.Add(h.InternalData);
                        break;
                    case EntityState.Modifed:
                        updateContracts.ChangedObjects.Add(h.InternalData);
                        break;
                    default:
                        break;
                }
            }

            BatchUpdateRequestBinarySerializable<EmployeeWorkTimeSettingsData> updateWorkTimes = new BatchUpdateRequestBinarySerializable<EmployeeWorkTimeSettingsData>();
            foreach (EmployeeWorkTimeSettings h in DeletedEmployeeWorkTimeSettings)
            {
                updateWorkTimes.DeletedObjects.Add(h.InternalData);
            }
            foreach (EmployeeWorkTimeSettings h in EmployeeWorkTimeSettings)
            {
                switch (h.State)
                {
                    case EntityState.Unchanged:
                        break;
                    case EntityState.New:
                        updateWorkTimes.NewObjects.Add(h.InternalData);
                        break;
                    case EntityState.Modifed:
                        updateWorkTimes.ChangedObjects.Add(h.InternalData);
                        break;
                    default:
                        break;
                }
            }

            // Number details are sent, so the service stores the advanced index, only when
            // automatic numbering is fully on, a number was used, and the employee still carries
            // the number computed from the snapshot. If the user typed another number, null is
            // sent and the index is not stored.
            bool updateEmployeeNumber = PrimeSettings.UseAutoIncreasingEmployeeNumbers && PrimeSettings.UseAutoNumbers && originalEmployeeNumberDetailsData.CurrentIndex != EmployeeNumberDetailsData.CurrentIndex && Employee.GetMyNumber(originalEmployeeNumberDetailsData, PrimeSettings.GetInternalData()) == Employee.Number;
            // Queries the service for the stored assignments on every call, whichever path is
            // taken.
            BatchUpdateRequestBinarySerializable<EmployeePrivilegeAssignmentData> assignmentChanges = GetAssignments();



            // && binds tighter than ||, so every clause except the first applies only to an
            // employee that is not New. An existing employee goes down the update path if the
            // entity, its work times, its web settings or any holiday, work time, contract or assignment batch
            // has a change. A New employee always skips this path and goes to the insert branch.
            if (employeeEntity.State == EntityState.Modifed 
                || EmployeeWorkTimes != null 
                && EmployeeWorkTimes.State != EntityState.Unchanged 
                && employeeEntity.State != EntityState.New
                || PrimeWebSettings.State != EntityState.Unchanged && employeeEntity.State != EntityState.New
                || employeeEntity.State != EntityState.New
                && (updateHolidays.ChangedObjects.Count > 0 || updateHolidays.DeletedObjects.Count > 0 || updateHolidays.NewObjects.Count > 0)
                || employeeEntity.State != EntityState.New
                && (updateWorkTimes.ChangedObjects.Count > 0 || updateWorkTimes.DeletedObjects.Count > 0 || updateWorkTimes.NewObjects.Count > 0)
                || employeeEntity.State != EntityState.New
                && (updateContracts.ChangedObjects.Count > 0 || updateContracts.DeletedObjects.Count > 0 || updateContracts.NewObjects.Count > 0)
                || employeeEntity.State != EntityState.New
                && (assignmentChanges.ChangedObjects.Count > 0 || assignmentChanges.DeletedObjects.Count > 0 || assignmentChanges.NewObjects.Count > 0))
            {
                // A failed check becomes the return value without any write.
                UpdateInformation updateInformation = serviceEmployee.CanUpdate(employeeEntity.InternalData, updateEmployeeNumber ? EmployeeNumberDetailsData : null, false);
                insertionResult = updateInformation.CanBeUpdated;
                if (insertionResult == InsertResultType.Success)
                {

                    EmployeeUpdateRequest request = new EmployeeUpdateRequest();
                    request.UserId = userId;
                    request.EmployeeData = employeeEntity.InternalData;
                    // Relies on EmployeeWorkTimes being non-null, which the constructor and the
                    // post-save refresh ensure.
                    request.EmployeeWorktimesData = EmployeeWorkTimes.GetInternalData();
                    request.EmployeeNumberDetails = updateEmployeeNumber ? EmployeeNumberDetailsData : null;
                    request.Assignments = assignmentChanges;
                    request.employeeHolidaySettingsUpdate = updateHolidays;
                    request.employeeWorkTimeSettingsUpdate = updateWorkTimes;
                    request.employeeContractSettingsUpdate = updateContracts;
                    EmployeeUpdateResponse updateResponse = serviceEmployee.Update(request, false, false, false);

                    // The event is raised after the update call and before its result is checked.
                    if (MustReset)
                        InvokeResetWebservice.Invoke();

                    // Web settings are stored and reloaded whenever CanUpdate succeeded, before
                    // the update result is inspected.
                    serviceSettings.UpdateWebSettings(PrimeWebSettings.Data);
                    PrimeWebSettings = new WebSettings(serviceSettings.GetWebSettingsByEmployeeId(employeeEntity.Id));

                    insertionResult = updateResponse.Result;
                    if (insertionResult == InsertResultType.Success)
                    {
                        // The cache receives the response only on success, so a failed update
                        // leaves the cached employee as it was.
                        cacheManager.UpdateEmployee(updateResponse);
                        EmployeeDataReturn = updateResponse.EmployeeData;
                        EmployeeWorkTimesDataReturn = updateResponse.EmployeeWorktimesData;
                    }
                }
            }

            else if (employeeEntity.State == EntityState.New)
            {
                // The insert path is reached only for New employees, so the update branch above
                // never handles them.
                InsertResultType canInsert = serviceEmployee.CanInsert(employeeEntity.InternalData, updateEmployeeNumber ? EmployeeNumberDetailsData : null);
                insertionResult = canInsert;
                if (insertionResult == InsertResultType.Success)
                {
                    EmployeeUpdateRequest request = new EmployeeUpdateRequest();
                    request.UserId = userId;
                    request.EmployeeData = employeeEntity.InternalData;
                    request.EmployeeWorktimesData = EmployeeWorkTimes.GetInternalData();
                    request.EmployeeNumberDetails = updateEmployeeNumber ? EmployeeNumberDetailsData : null;
                    request.employeeHolidaySettingsUpdate = updateHolidays;
                    request.employeeWorkTimeSettingsUpdate = updateWorkTimes;
                    request.employeeContractSettingsUpdate = updateContracts;
                    request.Assignments = assignmentChanges;
                    EmployeeInsertResponse insertResponse = serviceEmployee.Insert(request);
                    insertionResult = insertResponse.InsertionResult;
                    if (insertionResult == InsertResultType.Success)
                    {
                        // The new employee's id is known only from the insert response, so the web
                        // settings are tied to it before they are stored.
                        PrimeWebSettings.EmployeeId = insertResponse.NewEmployee.Id;
                        serviceSettings.UpdateWebSettings(PrimeWebSettings.Data);
                        PrimeWebSettings = new WebSettings(serviceSettings.GetWebSettingsByEmployeeId(insertResponse.NewEmployee.Id));

                        cacheManager.InsertEmployee(insertResponse, userSettingsChanged);
                        EmployeeDataReturn = insertResponse.NewEmployee;
                        EmployeeWorkTimesDataReturn = insertResponse.EmployeeWorktimesData;
                    }
                }
            }
            else
            {
                if (PrimeSettings.ModuleTravelCosts && userInfo.CanEditTravelEmployeeSettings)
                {
                    TravelCostDetailsMessage travelCostDetailsMessage = new TravelCostDetailsMessage(Employee.Id);
                    // Stamps the employee id on each row before the lists go to the service, then
                    // reloads them from it.
                    foreach (TravelConfirmersData tctj in TravelCostsCheckEmployee)
                    {
                        tctj.EmployeeId = Employee.Id;
                    }
                    foreach (TravelRegulatorsData tctj in TravelCostsRegulateEmployee)
                    {
                        tctj.EmployeeId = Employee.Id;
                    }
                    travelCostDetailsMessage.TravelcostsCheckEmployeeData = TravelCostsCheckEmployee;
                    travelCostDetailsMessage.TravelCostsRegulationEmployeeData = TravelCostsRegulateEmployee;
                    serviceEmployee.UpdateTravelCostDetails(travelCostDetailsMessage);
                    UpdateTravelCostDetails();
                }
               
                UpdateAssignments();
                // Clears the pending-change flag even though nothing else was written.
                HasChanges = false;
                return InsertResultType.Success;
            }

            // Runs only after a successful insert or update that returned employee data.
            if (EmployeeDataReturn != null && insertionResult == InsertResultType.Success)
            {
                // Reloads the number details and a new snapshot, so a later save does not treat
                // the number just stored as pending.
                EmployeeNumberDetailsData = serviceSettings.GetEmployeeNumberData();
                originalEmployeeNumberDetailsData = (EmployeeNumberDetailsData)EmployeeNumberDetailsData.Clone();

                // Uses the id from the response, which for an insert is the id the service just
                // assigned.
                if (PrimeSettings.ModuleTravelCosts && userInfo.CanEditTravelEmployeeSettings)
                {
                    TravelCostDetailsMessage travelCostDetailsMessage = new TravelCostDetailsMessage(EmployeeDataReturn.Id);
                    foreach (TravelConfirmersData tctj in TravelCostsCheckEmployee)
                    {
                        tctj.EmployeeId = EmployeeDataReturn.Id;
                    }
                    foreach (TravelRegulatorsData tctj in TravelCostsRegulateEmployee)
                    {
                        tctj.EmployeeId = EmployeeDataReturn.Id;
                    }
                    travelCostDetailsMessage.TravelcostsCheckEmployeeData = TravelCostsCheckEmployee;
                    travelCostDetailsMessage.TravelCostsRegulationEmployeeData = TravelCostsRegulateEmployee;
                    HasChanges = false;

                    serviceEmployee.UpdateTravelCostDetails(travelCostDetailsMessage);
                    UpdateTravelCostDetails();
                }

                // Detaching before replacing and attaching after keeps one handler per object;
                // without the detach, employeeEntity would get a second subscription and raise
                // each change twice.
                UnRegisterEmployeeChangedEventHandler();
                EmployeeWorkTimes = new EmployeeWorkTimes(EmployeeWorkTimesDataReturn);
                RegisterEmployeeChangedEventHandler();
                // Adopts the data returned by the service, then marks the entity as saved and
                // reloads the lists, which also empties the Deleted lists.
                employeeEntity.InternalData = EmployeeDataReturn;
                UpdateAssignments();
                employeeEntity.AcceptChanges();
                LoadEmployeeSettings();
                HasChanges = false;
            }
            // On the update and insert paths, a failed check or service result ends up here
            // without the refresh.
            return insertionResult;
        }

        /// <summary>
        /// Returns false at the first failure: duplicate flags from the last UpdateCurrentInGrids
        /// run, then user name, cost, price and time-records start.
        /// </summary>
        public bool Validate()
        {
            foreach (EmployeeContractSettings h in EmployeeContractSettings)
            {
                if (h.ValidFromNotValid)
                    return false;
            }
            foreach (EmployeeWorkTimeSettings h in EmployeeWorkTimeSettings)
            {
                if (h.ValidFromNotValid)
                    return false;
            }
            foreach (EmployeeHolidaySettings h in EmployeeHolidaySettings)
            {
                if (h.YearNotValid)
                    return false;
            }



            if (!ValidateUserName())
                return false;
            if (!ValidateCost())
                return false;
            if (!ValidatePrice())
                return false;
            if (!ValidateTimeEntryStartDate())
                return false;


            return true;
        }

        /// <summary>
        /// When hours duty is on, the current contract must have Cost1 above zero; with no current
        /// contract the check fails. With hours duty off it always passes.
        /// </summary>
        public bool ValidateCost()
        {
            if (PrimeSettings.HoursDuty)
            {
                foreach (EmployeeContractSettings con in EmployeeContractSettings)
                {
                    if (con.IsCurrent)
                        return con.Cost1 > 0;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Decimal.Compare returns 1 only when Price1 is greater than zero, so the current contract
        /// needs a positive price when hours duty is on.
        /// </summary>
        public bool ValidatePrice()
        {
            if (PrimeSettings.HoursDuty)
            {
                foreach (EmployeeContractSettings con in EmployeeContractSettings)
                {
                    if (con.IsCurrent)
                        return Decimal.Compare(con.Price1, (decimal)0) == 1;
                }
                return false;
            }
            return true;
        }

        public bool ValidateUserName()
        {
            return ValidateUserName(employeeEntity.UserName);
        }

        /// <summary>
        /// Rejects null, empty or whitespace-only names and "administrator" in any letter case; the
        /// name comparison uses the lowercased value without trimming.
        /// </summary>
        public static bool ValidateUserName(string username)
        {
            return username != null && username.Trim().Length > 0 && username.ToLower() != "administrator";
        }

        /// <summary>
        /// Passes when the employee has a time-records start.
        /// </summary>
        public bool ValidateTimeEntryStartDate()
        {
            return employeeEntity.TimeRecordsStart != null;
        }

        public void RaiseChanged()
        {
            base.RaiseChangedEvent();
        }

        #endregion

        #region private Methods
        /// <summary>
        /// When the service returns no message, the four lists keep their previous values, which
        /// are null the first time. Any null list inside a returned message becomes an empty list.
        /// </summary>
        private void UpdateTravelCostDetails()
        {
            TravelCostDetailsMessage travelCostDetailsMessage = this.serviceEmployee.GetTravelCostsDetails(this.Employee.Id);
            if (travelCostDetailsMessage != null)
            {
                this.TravelCostsCheckEmployee = travelCostDetailsMessage.TravelcostsCheckEmployeeData ?? new List<TravelConfirmersData>();
                this.TravelCostsRegulateEmployee = travelCostDetailsMessage.TravelCostsRegulationEmployeeData ?? new List<TravelRegulatorsData>();
                this.ValidRegulateEmployees = travelCostDetailsMessage.ValidRegulateEmployees ?? new List<EmployeeData>();
                this.ValidCheckEmployees = travelCostDetailsMessage.ValidCheckEmployees ?? new List<EmployeeData>();
            }
        }

        /// <summary>
        /// Runs only when both automatic-numbering settings are on and the employee has no number.
        /// It marks the employee changed, lets it compute its number from the details and settings,
        /// and advances the live index by one. That difference from the snapshot is what CanSave
        /// and Save detect.
        /// </summary>
        public void UpdateNumber()
        {
            if (PrimeSettings.UseAutoIncreasingEmployeeNumbers && PrimeSettings.UseAutoNumbers && String.IsNullOrEmpty(Employee.Number))
            {
                Employee.MarkAsChanged();
                MyNumberHasBeenChanged =  Employee.UpdateNumber(EmployeeNumberDetailsData, PrimeSettings.GetInternalData());
                EmployeeNumberDetailsData.CurrentIndex++;
                HasChanges = true;
            }
            else
                MyNumberHasBeenChanged = false;
        }

        /// <summary>
        /// Holds the result of Employee.UpdateNumber from the last UpdateNumber call, and false
        /// when no number was assigned.
        /// </summary>
        public Boolean MyNumberHasBeenChanged { get; set; }

        void OnPrimePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises each property change from the employee, web settings or work times as a
            // change of this controller.
            base.RaiseChangedEvent(this, e);
        }


        /// <summary>
        /// Null checks allow calls before the three objects exist. Each call adds another
        /// subscription, so it should be paired with UnRegisterEmployeeChangedEventHandler.
        /// </summary>
        public void RegisterEmployeeChangedEventHandler()
        {

            if (employeeEntity != null)
                employeeEntity.PropertyChanged += new PropertyChangedEventHandler(OnPrimePropertyChanged);

            if (PrimeWebSettings != null)
                PrimeWebSettings.PropertyChanged += new PropertyChangedEventHandler(OnPrimePropertyChanged);

            if (EmployeeWorkTimes != null)
                EmployeeWorkTimes.PropertyChanged += new PropertyChangedEventHandler(OnPrimePropertyChanged);
        }

        public void UnRegisterEmployeeChangedEventHandler()
        {
            // Removing through a new delegate instance works because delegate equality compares
            // the target and method, not the instance.
            if (employeeEntity != null)
                employeeEntity.PropertyChanged -= new PropertyChangedEventHandler(OnPrimePropertyChanged);

            if (PrimeWebSettings != null)
                PrimeWebSettings.PropertyChanged -= new PropertyChangedEventHandler(OnPrimePropertyChanged);

            if (EmployeeWorkTimes != null)
                EmployeeWorkTimes.PropertyChanged -= new PropertyChangedEventHandler(OnPrimePropertyChanged);
        }


        /// <summary>
        /// Reloads the three settings lists from the service and empties the Deleted lists.
        /// Existing BindingList instances are cleared and refilled, not replaced, so references
        /// held elsewhere see the new rows. Handlers are detached before filling and attached once
        /// at the end, so reloading neither raises change events nor stacks handlers.
        /// </summary>
        private void LoadEmployeeSettings()
        {
            BinarySerializableList<EmployeeHolidaySettingsData> employeeHolidays = serviceEmployee.GetEmployeeHolidaySettings(Employee.Id);
            DeletedEmployeeHolidaySettings = new BindingList<EmployeeHolidaySettings>();
                if(EmployeeHolidaySettings != null)
                {
                    EmployeeHolidaySettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
                    EmployeeHolidaySettings.Clear();
                }
                else
                    EmployeeHolidaySettings = new BindingList<EmployeeHolidaySettings>();

            foreach (EmployeeHolidaySettingsData x in employeeHolidays)
            {   
                EmployeeHolidaySettings.Add(new EmployeeHolidaySettings(x));
            }


            BinarySerializableList<EmployeeWorkTimeSettingsData> employeeWorkTimes = serviceEmployee.GetEmployeeWorkTimeSettings(Employee.Id);
            DeletedEmployeeWorkTimeSettings = new BindingList<EmployeeWorkTimeSettings>();

            if (EmployeeWorkTimeSettings != null)
            {
                EmployeeWorkTimeSettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
                EmployeeWorkTimeSettings.Clear();
            }
            else
                EmployeeWorkTimeSettings = new BindingList<EmployeeWorkTimeSettings>();

            foreach (EmployeeWorkTimeSettingsData x in employeeWorkTimes)
            {
                EmployeeWorkTimeSettings.Add(new EmployeeWorkTimeSettings(x));
            }


            BinarySerializableList<EmployeeContractSettingsData> employeeContracts = serviceEmployee.GetEmployeeContractSettings(Employee.Id);
            DeletedEmployeeContractSettings = new BindingList<EmployeeContractSettings>();

            if (EmployeeContractSettings != null)
            {
                EmployeeContractSettings.ListChanged -= new ListChangedEventHandler(RaiseChanged);
                EmployeeContractSettings.Clear();
            }
            else
                EmployeeContractSettings = new BindingList<EmployeeContractSettings>();

            foreach (EmployeeContractSettingsData x in employeeContracts)
            {
                EmployeeContractSettings.Add(new EmployeeContractSettings(x));
            }
            // Recomputes current rows and duplicate flags before the handlers are attached again.
            UpdateCurrentInGrids();
            EmployeeHolidaySettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
            EmployeeWorkTimeSettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
            EmployeeContractSettings.ListChanged += new ListChangedEventHandler(RaiseChanged);
        }

        /// <summary>
        /// Adapts ListChanged to the parameterless RaiseChanged, so any add, remove or item change
        /// in a settings list marks the controller changed.
        /// </summary>
        void RaiseChanged(object sender, ListChangedEventArgs e)
        {
            RaiseChanged();
        }

        /// <summary>
        /// Swaps in new services and replaces the edited employee with one built from the given
        /// data. The cache manager, the userInfo field and the loaded lists are left as they are.
        /// </summary>
        public void UpdateServices(IEmployeeService employeeService, IPrimeSettingsService settingsService, ITravelCostsService travelCostsService, ICompanyDivisionService companyDivisionService, EmployeeData userInfo)
        {
            employeeEntity = new Employee(userInfo);
            serviceEmployee = employeeService;
            serviceSettings = settingsService;
            this.travelCostsService = travelCostsService;
            this.companyDivisionService = companyDivisionService;
        }



        /// <summary>
        /// Returns true when the contract is a duplicate, meaning another contract (different Id)
        /// starts on the same date; the Id check keeps a row from matching itself. For example, two
        /// contracts starting on the same day both return true, and a single contract returns
        /// false.
        /// </summary>
        public bool ValidateContract (EmployeeContractSettings contract)
        {
            foreach(EmployeeContractSettings c in EmployeeContractSettings)
            {
                if(c.Id != contract.Id)
                {
                    if(c.ValidFrom.Date == contract.ValidFrom.Date)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule for work-time rows: true when another row starts on the same date.
        /// </summary>
        public bool ValidateWorkTimes(EmployeeWorkTimeSettings contract)
        {
            foreach (EmployeeWorkTimeSettings c in EmployeeWorkTimeSettings)
            {
                if (c.Id != contract.Id)
                {
                    if (c.ValidFrom.Date == contract.ValidFrom.Date)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule for holiday rows, keyed by Year.
        /// </summary>
        public bool ValidateHoliday(EmployeeHolidaySettings contract)
        {
            foreach (EmployeeHolidaySettings c in EmployeeHolidaySettings)
            {
                if (c.Id != contract.Id)
                {
                    if (c.Year == contract.Year)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the earliest contract start, comparing full ValidFrom values including the time
        /// of day, or DateTime.MinValue when there are no contracts.
        /// </summary>
        public DateTime GetLowestEmployeeContractDate()
        {
            EmployeeContractSettings ge = null;
            foreach (EmployeeContractSettings c in EmployeeContractSettings)
            {
                if(ge == null || c.ValidFrom < ge.ValidFrom)
                {
                    ge = c;
                }
            }
            if(ge == null)
            {
                return DateTime.MinValue;
            }
            return ge.ValidFrom;
        }

        /// <summary>
        /// Same as the contract version, for work-time rows.
        /// </summary>
        public DateTime GetLowestEmployeeWorkTimeDate()
        {
            EmployeeWorkTimeSettings ge = null;
            foreach (EmployeeWorkTimeSettings c in EmployeeWorkTimeSettings)
            {
                if (ge == null || c.ValidFrom < ge.ValidFrom)
                {
                    ge = c;
                }
            }
            if (ge == null)
            {
                return DateTime.MinValue;
            }
            return ge.ValidFrom;
        }

        /// <summary>
        /// Returns the lowest holiday year, or DateTime.MinValue.Year (year 1) when the list is
        /// empty.
        /// </summary>
        public int GetLowestEmployeeHolidayDate()
        {
            EmployeeHolidaySettings ge = null;
            foreach (EmployeeHolidaySettings c in EmployeeHolidaySettings)
            {
                if (ge == null || c.Year < ge.Year)
                {
                    ge = c;
                }
            }
            if (ge == null)
            {
                return DateTime.MinValue.Year;
            }
            return ge.Year;
        }

        /// <summary>
        /// Compares the edited assignments with the stored ones, matching pairs by EmployeeId and
        /// DestinationEmployeeId. Stored pairs that are no longer edited become deletions, and
        /// edited pairs that are not stored become new rows. Matched pairs go to changed objects if
        /// any of the nine flags differ. Example: stored targets {A, B} and edited {B, C}, with a
        /// flag changed on B, give A deleted, C new and B changed.
        /// </summary>
        private BatchUpdateRequestBinarySerializable<EmployeePrivilegeAssignmentData> GetAssignments()
        {
            BatchUpdateRequestBinarySerializable<EmployeePrivilegeAssignmentData> temp = new BatchUpdateRequestBinarySerializable<EmployeePrivilegeAssignmentData>();
            BinarySerializableList<EmployeePrivilegeAssignmentData> oldAssignments = this.serviceEmployee.GetEmployeePrivilegeAssignments(employeeEntity.Id);
            foreach(EmployeePrivilegeAssignmentData changedAssignment in EmployeePrivilegeAssignments)
            {
                // The edited rows are stamped with the employee's id first, so their keys can
                // match the stored rows; for a new employee, this also carries its id.
                changedAssignment.EmployeeId = this.Employee.Id;
            }
            foreach (EmployeePrivilegeAssignmentData oldAssignment in oldAssignments)
            {
                Boolean exists = false;
                foreach (EmployeePrivilegeAssignmentData newAssignment in EmployeePrivilegeAssignments)
                {
                    if (newAssignment.EmployeeId == oldAssignment.EmployeeId && newAssignment.DestinationEmployeeId == oldAssignment.DestinationEmployeeId)
                    {
                        exists = true;
                        break;
                    }
                }
                if(!exists)
                {
                    temp.DeletedObjects.Add(oldAssignment);
                }
            }

            foreach (EmployeePrivilegeAssignmentData newAssignment in EmployeePrivilegeAssignments)
            {
                Boolean exists = false;
                foreach (EmployeePrivilegeAssignmentData oldAssignment in oldAssignments)
                {
                    if (newAssignment.EmployeeId == oldAssignment.EmployeeId && newAssignment.DestinationEmployeeId == oldAssignment.DestinationEmployeeId)
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    temp.NewObjects.Add(newAssignment);
                }
            }

            foreach (EmployeePrivilegeAssignmentData newAssignment in EmployeePrivilegeAssignments)
            {
                foreach (EmployeePrivilegeAssignmentData oldAssignment in oldAssignments)
                {
                    if (oldAssignment.EmployeeId == newAssignment.EmployeeId && oldAssignment.DestinationEmployeeId == newAssignment.DestinationEmployeeId)
                    {
                        // A matched pair with all nine flags equal is skipped, so unchanged
                        // assignments are not resent.
                        if (oldAssignment.AbsenceReport == newAssignment.AbsenceReport 
                            && oldAssignment.OrganisationReport == newAssignment.OrganisationReport 
                            && oldAssignment.PlanReport == newAssignment.PlanReport 
                            && oldAssignment.RessourceReport == newAssignment.RessourceReport 
                            && oldAssignment.Accounting == newAssignment.Accounting 
                            && newAssignment.BookingOverView == oldAssignment.BookingOverView 
                            && newAssignment.Impersonate == oldAssignment.Impersonate
                            && newAssignment.WebGlobalAbsence == oldAssignment.WebGlobalAbsence
                            && newAssignment.BookingReport == oldAssignment.BookingReport)
                        {
                            break;
                        }
                        temp.ChangedObjects.Add(newAssignment);
                        break;
                    }
                }
            }

            return temp;
        }

        private void UpdateAssignments()
        {
            // Replaces the edited list with the stored one, discarding unsaved assignment edits.
            this.EmployeePrivilegeAssignments = (List<EmployeePrivilegeAssignmentData>)serviceEmployee.GetEmployeePrivilegeAssignments(employeeEntity.Id);
        }
        #endregion
    }
}
