/*
 * Builds a project plan spreadsheet with a Tasks sheet, an optional time record sheet with pivot
 * and chart, and an optional price and cost reference sheet of employees. LoadFormData stores
 * services, cache and a ProjectTaskController and sets MaxDepth, and EmployeeIds must be filled
 * before CreateReport. CreateReport calls LoadReportData, which filters time records into
 * timeEntries and timeEntriesSorted, builds the employee lists and redefines columns and sheets;
 * it then assigns sheet entities and runs the base CreateReport. The GetExcelRowValue override
 * picks a value by entity type; money cells hold decimals or formula strings that point at
 * reference rows in EmployeeReferenceRows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.ListObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.GenericReporting.Controller
{
    /// <summary>
    /// Report controller for one project's plan. Most of its state is filled in two steps:
    /// LoadFormData sets the services, cache, task controller and MaxDepth, and LoadReportData (run
    /// by CreateReport) fills the time record maps, the employee lists and the sheet definitions.
    /// The value getters below read that state, so they only work after both steps have run.
    /// </summary>
    public class PlanReportController : BaseReportController
    {
        #region delegates
        /// <summary>
        /// Parameterless handler type for CannotCreatePivot, which LoadReportData raises when the
        /// pivot is switched off for lack of data.
        /// </summary>
        public delegate void CannotCreatPivotDelegate();
        #endregion // delegates

        #region events
        /// <summary>
        /// event is raised if pivot cannot be created due to lack of data
        /// </summary>
        public event CannotCreatPivotDelegate CannotCreatePivot;
        #endregion // events

        #region properties
        /// <summary>
        /// Set in LoadReportData to the same list object as EmployeeIds, so both names read one
        /// list. It filters which time records are kept, which employees enter the reference list,
        /// and which employees get terms in the cost formulas.
        /// </summary>
        private List<int> InternalEmployeeIds { get; set; }

        /// <summary>
        /// Maps employee id to the sheet row of that employee on the Costs_Price sheet.
        /// LoadReportData numbers the rows from 2 in SortedEmployeeList order.
        /// PlanReportControllerInitedSheet renumbers them from ContentStartRow + 1 when the
        /// reference sheet is written. The formula builders read the row from here, so each
        /// employee who appears in a formula needs an entry.
        /// </summary>
        public Dictionary<int, int> EmployeeReferenceRows { get; set; }
        /// <summary>
        /// Key is the display name, made unique by a counter; value is the employee id. The string
        /// order of the keys fixes the row order on the Costs_Price sheet, and this dictionary is
        /// that sheet's entity list.
        /// </summary>
        public SortedDictionary<string, int> SortedEmployeeList { get; set; }
        /// <summary>
        /// Employee id to cached employee data, filled in LoadReportData. ReferenceTableEmployee
        /// reads the name from here.
        /// </summary>
        public IDictionary<int, EmployeeData> EmployeeList { get; set; }

        public ProjectTaskController ProjectTaskController { get; set; }

        /// <summary>
        /// LoadFormData replaces this with an empty list. The caller fills it before CreateReport,
        /// since only these employees' records and assignments pass the filters.
        /// </summary>
        public List<int> EmployeeIds { get; set; }

        /// <summary>
        /// Deepest task level, computed in LoadFormData. GetHistoricValue, GetCosts,
        /// GetBookedEmployeeTerms and GetBookedActivityValue add the values of a task's children
        /// only when the task's Level is at least this value.
        /// </summary>
        public int MaxDepth { get; set; }

        /// <summary>
        /// True when the ReferenceTable option is set and costs or prices may be viewed. It decides
        /// whether the Costs_Price sheet is visible, and whether employee rate formulas embed the
        /// rate as a literal or point at a cell on that sheet.
        /// </summary>
        private bool IncludeAssignments
        {
            // Both parts must hold. With the option set but neither ViewCosts nor ViewPrices, the
            // reference sheet stays hidden and literal rates are used.
            get { return OptionActive("ReferenceTable") && (ViewCosts || ViewPrices); }
        }

        /// <summary>
        /// The project's price list, read from the cache in LoadReportData. It is used by the
        /// TimeRecordPriceList columns and is the fallback in GetPriceList when no task on the path
        /// to the root has its own list.
        /// </summary>
        public PriceList ProjectPriceList { get; set; }

        public List<int> Categories { get; set; }

        public List<int> Customers { get; set; }

        public List<int> Projects { get; set; }

        /// <summary>
        /// Cache entry for the loaded project; its Name is shown as the status in the ProjectTitle
        /// cell.
        /// </summary>
        public ProjectData ProjectData { get; set; }

        /// <summary>
        /// Used only by LoadFormData, and only when no ProjectTaskController was passed to the
        /// constructor.
        /// </summary>
        private readonly int projectId;

        #endregion //properties

        #region members
        /// <summary>
        /// Set when CreateReport had to make the PspCode column visible, so
        /// PlanReportControllerFinishedSheet knows to hide it again after the Tasks sheet.
        /// </summary>
        private bool hidePspCode;
        /// <summary>
        /// True only when both ShowTimeRecords and ShowTimeRecordPivot are set and at least two
        /// tasks have kept records. It feeds CreatePivot and AddChart of the TimeRecords sheet.
        /// </summary>
        private bool createPivot;
        private IProjectService initializedProjectService;
        private ICustomerService customerService;
        private IProjectTaskService projectTaskService;
        private IPriceListService priceListService;
        private IEmployeeService employeeService;
        private bool includeAssignments;
        /// <summary>
        /// All contract settings per employee id, built in CreateReport. GetContractValue scans one
        /// employee's list to find the contract valid on a date.
        /// </summary>
        private Dictionary<int, List<EmployeeContractSettingsData>> employeeContracts;
        /// <summary>
        /// Kept records by task id, then by employee id, rebuilt on each LoadReportData. Its Count
        /// is the number of distinct tasks with kept records, which the pivot check tests.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<TimeEntryListExtendedData>>> timeEntries;
        /// <summary>
        /// Entity list of the TimeRecords sheet. The keys order the rows by the text of the short
        /// date (current culture format), then by employee id text, then by a five digit counter.
        /// </summary>
        private SortedDictionary<string, TimeEntryListExtendedData> timeEntriesSorted;
        /// <summary>
        /// All records returned by the task controller before filtering; empty when no option or
        /// column needs booked data.
        /// </summary>
        private List<TimeEntryListExtendedData> tempTimeEntries;
        private ICacheManager cacheManager;

        #endregion // members

        #region functions

        /// <summary>
        /// The controller may be null here; LoadFormData then loads one for projectId.
        /// </summary>
        public PlanReportController(ProjectTaskController projectTaskController, int projectId)
        {
            this.projectId = projectId;
            this.ProjectTaskController = projectTaskController;
        }

        /// <summary>
        /// Runs after each pivot creation once CreateReport has registered it. It calls Group on
        /// the single cell at row 6, column 4 of the sheet passed by the event, with fixed flags.
        /// </summary>
        private void PlanReportController_AfterCreatePivot(Sheet sheet, BaseReportSheet baseSheet, SpreadsheetWriter writer)
        {
            // Range takes first row, first column, last row and last column, so this range is one
            // cell.
            sheet.Range(6, 4, 6, 4).Group(true, true, true, new[] { false, false, false, false, true, false, true });
        }
        /// <summary>
        /// creates the report data and saves it in the Entities of the BaseReportSheet objects.
        /// <br/>The function does not write data to a spreadsheet that is finally done by the ExportTo....() functions
        /// </summary>
        /// <param name="tasks"></param>
        public void CreateReport(List<System.Guid> tasks)
        {

            // Must come first. LoadReportData rebuilds Columns and Sheets through
            // CreateExcelProjectReportColumnsByTemplate, and the steps below index both, so
            // entities set before it would be lost.
            LoadReportData(tasks);

            //reset formatting
            foreach (var column in Columns)
            {
                // ExcelPlanReportBeforeWriteCellValue sets SetCellBold only for TaskName cells.
                // Clearing it on every column first means no bold flag is left over from an
                // earlier run.
                column.Value.SetCellBold = false;
            }

            // add/register delegates
            AfterCreatePivot -= PlanReportController_AfterCreatePivot;
            // Removing the handler just before adding it means that repeated CreateReport calls
            // leave one subscription. The same pattern is used for the two handlers below and for
            // BeforeWriteCellValue.
            AfterCreatePivot += PlanReportController_AfterCreatePivot;

            this.InitedSheet -= PlanReportControllerInitedSheet;
            this.InitedSheet += PlanReportControllerInitedSheet;

            this.ReallyFinishedSheet -= PlanReportControllerFinishedSheet;
            this.ReallyFinishedSheet += PlanReportControllerFinishedSheet;

            var allTasks = new List<ProjectTask>();
            // GetAllTasks fills the list passed by ref and returns it. The order of this list,
            // which comes from walking the task tree, becomes the row order on the Tasks sheet.
            allTasks = ProjectTaskController.GetAllTasks(ProjectTaskController.RootTask, ref allTasks);

            employeeContracts = new Dictionary<int, List<EmployeeContractSettingsData>>();
            // Grouped by EmployeeId below, so GetContractValue only scans the contracts of the
            // employee it is asked about.
            var selectedContracts = employeeService.GetAllEmployeeContractSettingsByList(null);
            foreach (var data in selectedContracts)
            {
                if (!employeeContracts.ContainsKey(data.EmployeeId))
                {
                    employeeContracts.Add(data.EmployeeId, new List<EmployeeContractSettingsData>());
                }
                employeeContracts[data.EmployeeId].Add(data);
            }

            // Keeps only tasks whose Guid was requested. The rows follow the tree order of
            // allTasks, not the order of the tasks argument, and a Guid that matches no task adds
            // nothing.
            var sortedTasks = new List<ProjectTask>();
            foreach (var task in allTasks)
            {
                if (tasks.Contains((task).Guid))
                {
                    sortedTasks.Add(task);
                }
            }

            this.BeforeWriteCellValue -= ExcelPlanReportBeforeWriteCellValue;
            this.BeforeWriteCellValue += ExcelPlanReportBeforeWriteCellValue;

            // Each sheet gets a different entity type: KeyValuePair entries of the sorted time
            // records, KeyValuePair<string, int> entries of the employee list, and ProjectTask
            // objects. GetExcelRowValue tells them apart by these types.
            Sheets["TimeRecords"].Entities = timeEntriesSorted;

            Sheets["Costs_Price"].Entities = SortedEmployeeList;

            Sheets["Tasks"].Entities = sortedTasks;

            // If the template hides PspCode, the column is made visible while writing and the flag
            // records this. After the Tasks sheet, PlanReportControllerFinishedSheet sets the
            // column's width to 0 and hides it in the template again.
            this.hidePspCode = false;
            if (!Columns["PspCode"].ExcelVisible)
            {
                Columns["PspCode"].ExcelVisible = true;
                this.hidePspCode = true;
            }

            // The parameterless base CreateReport produces the report from the Sheets, Columns and
            // Entities prepared above.
            this.CreateReport();
        }

        /// <summary>
        /// Handles ReallyFinishedSheet. It acts only when the sheet name is "Tasks" and
        /// CreateReport forced PspCode visible, so other sheets and visible templates are
        /// untouched.
        /// </summary>
        private void PlanReportControllerFinishedSheet(Sheet sheet, string name)
        {
            if (this.hidePspCode && name == "Tasks")
            {
                // ColumnIndex + 1 converts the column index to the sheet's column numbering, as
                // GetDiffValue and the formula builders do. The range covers rows 1 to LastRow,
                // and width 0 hides the column while keeping its values in the file.
                sheet.Range(1, this.Columns["PspCode"].ColumnIndex + 1, this.LastRow, this.Columns["PspCode"].ColumnIndex + 1).SetColumnWidth(0);
                Columns["PspCode"].ExcelVisible = false;
            }
        }

        /// <summary>
        /// fills EmployeeReferenceRows from SortedEmployeeList
        /// </summary>
        private void PlanReportControllerInitedSheet(Sheet sheet, BaseReportSheet baseSheet, SpreadsheetWriter writer)
        {
            // Runs only when the reference sheet is included and the Costs_Price sheet is
            // initialized. It replaces the row numbers from LoadReportData, which started at 2,
            // with rows based on ContentStartRow, so formulas built later point at the written
            // rows.
            if (this.IncludeAssignments && baseSheet.Name == "Costs_Price")
            {
                this.EmployeeReferenceRows = new Dictionary<int, int>();
                // Example: with ContentStartRow 4 the first employee in sorted order gets row 5,
                // the second row 6, and so on.
                int i = this.ContentStartRow + 1;
                foreach (var pair in SortedEmployeeList)
                {
                    // The two checks end in the same state as assigning
                    // EmployeeReferenceRows[pair.Value] = i: a missing key is added and a
                    // different row is overwritten.
                    if (!this.EmployeeReferenceRows.ContainsKey(pair.Value) || this.EmployeeReferenceRows[pair.Value] != i)
                    {
                        if (!this.EmployeeReferenceRows.ContainsKey(pair.Value))
                        {
                            this.EmployeeReferenceRows.Add(pair.Value, i);
                        }
                        else
                        {
                            this.EmployeeReferenceRows[pair.Value] = i;
                        }
                    }
                    // Incremented for every entry, so the row number follows the entry's position
                    // in SortedEmployeeList.
                    i++;
                }
            }
        }

        /// <summary>
        /// defines bold characters for task names of tasks with children
        /// </summary>
        private void ExcelPlanReportBeforeWriteCellValue(ReportColumnTemplateView column, object entity)
        {
            // Only TaskName cells of task rows are changed. Parent tasks (HasChilds) are bold and
            // all other tasks are not, and the flag is set again before each such cell.
            if (entity is ProjectTask && column.ExcelVisible && column.Name == "TaskName")
            {
                column.SetCellBold = ((ProjectTask)entity).HasChilds;
            }
        }

        /// <summary>
        /// loads the entities for form
        /// </summary>
        public void LoadFormData(PrimeSettings initializedPrimeSettings, EmployeePrivileges initializedEmployeePrivileges, Dictionary<int, EmployeeContractSettingsData> contracts, IProjectService projectService, ICustomerService initializedCustomerService, IProjectTaskService initializedProjectTaskService, IPriceListService initializedPriceListService, IListService initializedListService, Employee employee, IEmployeeService initializedEmployeeService, ICacheManager cache, IPriceListBaseService priceListBaseService, IPriceListItemBaseService priceListItemBaseService, IPriceListItemAssignmentBaseService priceListItemAssignmentBaseService)
        {
            // These assignments come before DeterminePrivileges, which is called once Employee,
            // PrimeSettings and EmployeePrivileges are set.
            Employee = employee;
            PrimeSettings = initializedPrimeSettings;
            EmployeePrivileges = initializedEmployeePrivileges;
            DeterminePrivileges();

            // Reset to an empty list, so callers must fill EmployeeIds after this call and before
            // CreateReport.
            EmployeeIds = new List<int>();

            this.cacheManager = cache;

            this.initializedProjectService = projectService;

            customerService = initializedCustomerService;
            projectTaskService = initializedProjectTaskService;
            priceListService = initializedPriceListService;
            employeeService = initializedEmployeeService;

            // create ctrl with all tasks incl. deactivated
            if (ProjectTaskController == null)
            {
                ProjectTaskController = new ProjectTaskController();
                ProjectTaskController = new ProjectTaskController();
                // Uses the projectId from the constructor. The contracts dictionary passed to this
                // method is handed on to the task controller; it is separate from the
                // employeeContracts that CreateReport builds.
                ProjectTaskController.Load(projectId, PrimeSettings.TasksAutoCalcDefault, PrimeSettings.GetInternalData(), cacheManager.EmployeeCache.GetDictionary(), contracts, null, initializedProjectService, projectTaskService, null, initializedListService, priceListBaseService, priceListItemBaseService, priceListItemAssignmentBaseService);
            }

            // Starts at the root with level 0. The result drives the recursion depth of all booked
            // value sums.
            this.MaxDepth = ProjectTaskController.GetMaxLevelCount(ProjectTaskController.RootTask, 0);

            // Keyed by the loaded project's Id rather than the projectId field, so it also works
            // when the controller came from the constructor.
            this.ProjectData = cacheManager.ProjectCache.Get(ProjectTaskController.Project.Id);
        }

        /// <summary>
        /// Time records are loaded only when ShowTimeRecords is set or a column needs booked
        /// values. Otherwise the list is empty, so timeEntries stays empty and the booked columns
        /// give 0 or "=0".
        /// </summary>
        public void LoadReportData(List<Guid> tasks)
        {
            if (OptionActive("ShowTimeRecords") || Columns.ContainsKey("EmployeePriceIs") || Columns.ContainsKey("EmployeePrice2Is") || Columns.ContainsKey("EmployeeCostsIs") || Columns.ContainsKey("EmployeeFullCostsIs") || Columns.ContainsKey("PricesIs") || Columns.ContainsKey("CostsIs") || Columns.ContainsKey("PriceListPriceIs") || Columns.ContainsKey("ActivityPriceIs") || Columns.ContainsKey("ActivityCostIs") || Columns.ContainsKey("ActivityCostIsHistoric") || Columns.ContainsKey("ActivityPriceIsHistoric") || Columns.ContainsKey("ProjectPriceIsHistoric") || Columns.ContainsKey("CustomerPriceIsHistoric")
                || Columns.ContainsKey("EmployeePriceIsHistoric")
                || Columns.ContainsKey("EmployeePrice2IsHistoric")
                || Columns.ContainsKey("EmployeeCostsIsHistoric")
                || Columns.ContainsKey("EmployeeFullCostsIsHistoric")
                )
            {
                tempTimeEntries = ProjectTaskController.LoadTimeRecords(true);
            }
            else
            {
                tempTimeEntries = new List<TimeEntryListExtendedData>();
            }
            // Both maps are recreated on each call, so records from an earlier run never mix in.
            timeEntriesSorted = new SortedDictionary<string, TimeEntryListExtendedData>();
            timeEntries = new Dictionary<int, Dictionary<int, List<TimeEntryListExtendedData>>>();
            // Assigns the reference, not a copy: later changes to EmployeeIds also change
            // InternalEmployeeIds.
            InternalEmployeeIds = EmployeeIds;
            foreach (var record in tempTimeEntries)
            {
                // A record is kept only if its task's Guid was requested and its employee is in
                // EmployeeIds. The task is looked up by id and its Guid is read directly.
                if (tasks.Contains(ProjectTaskController.GetTaskById(record.TaskId).Guid) && InternalEmployeeIds.Contains(record.EmployeeId))
                {
                    // Example: the first record of employee 42 on a date gets the key "<short
                    // date>_42" plus "00000", and a second record of the same employee and date
                    // gets "00001". The counter keeps keys unique while same day records stay next
                    // to each other.
                    string key = record.Date.ToShortDateString() + "_" + record.EmployeeId;
                    int keyIndex = 0;
                    while (timeEntriesSorted.ContainsKey(key + keyIndex.ToString().PadLeft(5,'0')))
                    {
                        keyIndex++;
                    }
                    timeEntriesSorted.Add(key + keyIndex.ToString().PadLeft(5,'0'), record);
                    // Groups the kept records by task id, then employee id. GetCosts, GetBookedEmployeeTerms
                    // and GetHistoricValue read this structure.
                    if (!timeEntries.ContainsKey(record.TaskId))
                    {
                        timeEntries.Add(record.TaskId, new Dictionary<int, List<TimeEntryListExtendedData>>());
                    }
                    if (!timeEntries[record.TaskId].ContainsKey(record.EmployeeId))
                    {
                        timeEntries[record.TaskId].Add(record.EmployeeId, new List<TimeEntryListExtendedData>());
                    }
                    timeEntries[record.TaskId][record.EmployeeId].Add(record);
                }
            }

            // The pivot is wanted only when both options are set; the check below may still switch
            // it off.
            createPivot = OptionActive("ShowTimeRecords") && OptionActive("ShowTimeRecordPivot");
            // Fewer than two task keys means every kept record belongs to one task, or there is
            // none. In that case the pivot is switched off and subscribers of CannotCreatePivot
            // are told.
            if(timeEntries.Count < 2 && OptionActive("ShowTimeRecords") && OptionActive("ShowTimeRecordPivot"))
            {
                if (CannotCreatePivot != null)
                {
                    CannotCreatePivot();
                }
                createPivot = false;
            }

            // j starts at 1 and grows before each add, so the first employee in sorted order gets
            // row 2. PlanReportControllerInitedSheet renumbers these rows when the reference sheet
            // is written.
            int j = 1;
            EmployeeReferenceRows = new Dictionary<int, int>();
            {
                // A project without a price list Guid passes Guid.Empty to the cache lookup.
                ProjectPriceList = cacheManager.GetPriceListFromCache(ProjectTaskController.Project.PriceListGuid ?? System.Guid.Empty);
                EmployeeList = new Dictionary<int, EmployeeData>();
                SortedEmployeeList = new SortedDictionary<string, int>();
                // Every assignment of every entry in EmployeeAssignments is considered, not only
                // the current project's. The EmployeeList Add throws if the same employee id turns
                // up twice.
                foreach (var employee in ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments)
                {
                    foreach (var assignment in employee.Value)
                    {
                        if (InternalEmployeeIds.Contains(assignment.Value.EmployeeId))
                        {
                            // The employee is read from the cache and used without a check, so the
                            // id must be present there.
                            var employeeData = cacheManager.EmployeeCache.Get(assignment.Value.EmployeeId);
                            EmployeeList.Add(assignment.Value.EmployeeId, employeeData);
                            // The key is "LastName, FirstName", so the reference sheet lists
                            // employees alphabetically by last name. A name already present gets
                            // a counter appended ("Alt, Anna1"); the key itself is not written.
                            var employeeName = employeeData.LastName + ", " + employeeData.FirstName;
                            int i = 0;
                            while (SortedEmployeeList.ContainsKey(employeeName + (i == 0 ? "" : i.ToString())))
                            {
                                i++;
                            }
                            SortedEmployeeList.Add(employeeName + (i == 0 ? "" : i.ToString()), assignment.Value.EmployeeId);
                        }
                    }
                }
                // Enumerates in key order, so row numbers follow the alphabetical order of the
                // name keys.
                foreach (var assignment in SortedEmployeeList)
                {
                    j++;
                    EmployeeReferenceRows.Add(assignment.Value, j);
                }
                // Runs last because the TimeRecords sheet definition reads createPivot, which was
                // set above.
                CreateExcelProjectReportColumnsByTemplate(false);
            }
        }

        /// <summary>
        /// Builds formats (red fields when ShowRedFields is set), then the columns from the
        /// template, then three fresh sheet definitions. Sheets is replaced, so entities must be
        /// assigned after this call, as CreateReport does.
        /// </summary>
        public void CreateExcelProjectReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateFormats(OptionActive("ShowRedFields"));
            CreateColumnsFromTemplate(reapplyTemplate);
            // Define Sheets
            Sheets = new Dictionary<string, BaseReportSheet>();
            // Formulas in this class point at cells as 'Preise Kosten'!, the Title given here, so
            // the two texts must stay the same. The sheet is visible only when IncludeAssignments
            // holds, and its description carries the current date.
            Sheets.Add("Costs_Price", new BaseReportSheet { Name = "Costs_Price", Title = "Preise Kosten", Description = "Preise - Kosten Übersicht - " + DateTime.Now.ToShortDateString(), IsVisible = IncludeAssignments });
            // Visible when ShowTimeRecords is set. Pivot and stacked column chart both follow
            // createPivot, so the chart never appears without the pivot.
            Sheets.Add("TimeRecords", new BaseReportSheet
            {
                Name = "TimeRecords"
                    ,
                Title = "Buchungsreport"
                    ,
                Description = "Buchungsreport - " + DateTime.Now.ToShortDateString()
                    ,
            	IsVisible = OptionActive("ShowTimeRecords")
                    ,
            	CreatePivot = createPivot
                    ,
            	AddChart = createPivot
                    ,
            	ChartType = ExcelChartType.ColumnStacked
                    ,
            	ChartFontSize = 8
                    ,
            	PivotDiagramTitle = "Buchungsreport"
            });
            // Always visible and the first active sheet; its entities are the selected tasks.
            Sheets.Add("Tasks", new BaseReportSheet() { Name = "Tasks", Title = "Projektreport", Description = "Projektreport - " + DateTime.Now.ToShortDateString()
                , 
            	IsVisible = true
                , FirstActiveSheet = true
            });
        }

        /// <summary>
        /// Picks the value getter by entity type: a task, an entry of SortedEmployeeList, a string,
        /// or an entry of timeEntriesSorted. Any other type goes to the base class.
        /// </summary>
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            if (data is ProjectTask)
            {
                return GetExcelRowValue(column, data as ProjectTask);
            }
            else if (data is KeyValuePair<string, int>)
            {
                return GetExcelRowValue(column, null, (KeyValuePair<string, int>)data);
            }
            else if (data is string)
            {
                // With a string entity the task is null, so only columns that do not read the
                // task, such as the title cells, give a value.
                return GetExcelRowValue(column, null);
            }
            else if (data is KeyValuePair<string, TimeEntryListExtendedData>)
            {
                return GetExcelRowValueTime(column, ((KeyValuePair<string, TimeEntryListExtendedData>)data).Value);
            }
            return base.GetExcelRowValue(column, data);
        }

        /// <summary>
        /// returns the Excel value according to the column
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, KeyValuePair<string, int> assignment)
        {
            return GetExcelRowValue(column, null, assignment);
        }

        /// <summary>
        /// returns the Excel value according to the column
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, ProjectTask task)
        {
            // Task rows pass a default pair (Key null, Value 0), so the ReferenceTable columns
            // have no employee to read on this path.
            return GetExcelRowValue(column, task, new KeyValuePair<string, int>());
        }

        /// <summary>
        /// returns the Excel value according to the column
        /// </summary>
        public object GetExcelRowValueTime(ReportColumnTemplateView column, TimeEntryListExtendedData timeRecord)
        {
            // Maps a column name to a value of one time record. A name that no case handles
            // reaches the exception after the switch.
            switch (column.Name)
            {
                case "TimeRecordDateYear":
                    return timeRecord.Date.Year;
                case "TimeRecordDateMonth":
                    return timeRecord.Date.Month;
                case "TimeRecordDate":
                    return timeRecord.Date;

                case "TimeRecordTaskName":
                    return ProjectTaskController.GetTaskById(timeRecord.TaskId).Name;
                case "TimeRecordTaskType":
                    var task = ProjectTaskController.GetTaskById(timeRecord.TaskId);
                    // Task types map to two letter codes; any other type gives an empty string.
                    switch (task.TaskType)
                    {
                        case ProjectTaskType.Accompanying:
                            return "BV";
                        case ProjectTaskType.Normal:
                            return "IV";
                        case ProjectTaskType.Milestone:
                            return "MV";
                        case ProjectTaskType.Extern:
                            return "EV";
                        default:
                            return String.Empty;
                    }

                case "TimeRecordEmployee":
                    // The employee columns read the cached employee without a null check, so the
                    // record's employee must be in the cache.
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).UserName;

                case "TimeRecordEmployeeName":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).ToString();
                case "TimeRecordEmployeeNumber":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).Number;

                case "TimeRecordEmployeeShortCode":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).ShortCode;
                case "TimeRecordPositionShortCode":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).StellenKuerzel;

                case "TimeRecordEmployeeFreeField1":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).FreeField1;
                case "TimeRecordEmployeeFreeField2":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).FreeField2;
                case "TimeRecordEmployeeFreeField3":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).FreeField3;
                case "TimeRecordEmployeeFreeField4":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).FreeField4;
                case "TimeRecordEmployeeFreeField5":
                    return cacheManager.EmployeeCache.Get(timeRecord.EmployeeId).FreeField5;

                case "TimeRecordFromTime":
                    // A missing start or end time gives an empty string instead of a time.
                    return timeRecord.FromTime.HasValue ? timeRecord.FromTime.Value.ToShortTimeString() : String.Empty;
                case "TimeRecordToTime":
                    return timeRecord.ToTime.HasValue ? timeRecord.ToTime.Value.ToShortTimeString() : String.Empty;
                case "TimeRecordBreakTime":
                    // Formats the break as hh:mm by integer division. For integer minutes, 135
                    // gives 135 / 60 = 2 → "02" and 135 - 120 = 15 → "15", so "02:15".
                    return (timeRecord.BreakTime / 60).ToString().PadLeft(2, '0') + ":" + (timeRecord.BreakTime - timeRecord.BreakTime / 60 * 60).ToString().PadLeft(2, '0');

                case "TimeRecordDescription":
                    return timeRecord.Description;
                case "TimeRecordIsService":
                    return timeRecord.IsService ? "Ja" : "Nein";

                case "TimeRecordBranchName":
                    return cacheManager.BranchCache.Get(timeRecord.BranchId).Name;
                case "TimeRecordDepartmentName":
                    return cacheManager.DepartmentCache.Get(timeRecord.DepartmentId).Name;
                case "TimeRecordBranchActive":
                    return cacheManager.BranchCache.Get(timeRecord.BranchId).ItemActive ? "Ja" : "Nein";

                case "TimeRecordId":
                    return timeRecord.Id;
                case "TimeRecordCreateDate":
                    return timeRecord.CreateDate;

                case "TimeRecordActivityName":
                    var activityType = cacheManager.ActivityTypeCache.Get(timeRecord.ActivityType);
                    // An activity type missing from the cache gives the literal "K.A.".
                    return activityType != null ? activityType.Name : "K.A.";

                case "TimeRecordDurationHours":
                    // Minutes to hours, e.g. 450 → 7.5. The day column divides again by
                    // PrimeSettings.HoursPerDay, so 7.5 hours at 7.5 hours per day is 1.
                    return (decimal)timeRecord.Duration / 60m;
                case "TimeRecordDurationDays":
                    return (decimal)timeRecord.Duration / 60m / PrimeSettings.HoursPerDay;

                case "TimeRecordTaskNumber":
                    return ProjectTaskController.GetTaskById(timeRecord.TaskId).Number;
                case "TimeRecordTaskPriority":
                    return ProjectTaskController.GetTaskById(timeRecord.TaskId).Priority;

                case "TimeRecordPercent":
                    return timeRecord.Percent / 100;

                // These four columns return formula strings that multiply the record's hours by
                // the employee's rate, either as a literal or as a reference sheet cell.
                case "TimeRecordEmployeePricePlan":
                    return GetTimeRecordFormula(timeRecord, column.Name);
                case "TimeRecordEmployeePrice2Plan":
                    return GetTimeRecordFormula(timeRecord, column.Name);
                case "TimeRecordEmployeeCostsPlan":
                    return GetTimeRecordFormula(timeRecord, column.Name);
                case "TimeRecordEmployeeFullCostsPlan":
                    return GetTimeRecordFormula(timeRecord, column.Name);
                case "TimeRecordCustomerPricePlan":
                    // Hours times the customer's hourly rate, e.g. 90 minutes at 80 → 1.5 × 80 =
                    // 120.
                    return (((decimal)timeRecord.Minutes)/60)*ProjectTaskController.Customer.Stundensatz;
                case "TimeRecordActivityPricePlan":
                    var activityType1 = cacheManager.ActivityTypeCache.Get(timeRecord.ActivityType);
                    // An activity type missing from the cache counts as price 0, so the cell shows
                    // 0 rather than failing.
                    return (((decimal)timeRecord.Minutes) / 60) * (activityType1 != null ? activityType1.Price : 0);
                case "TimeRecordActivityCostsPlan":
                    var activityType2 = cacheManager.ActivityTypeCache.Get(timeRecord.ActivityType);
                    return (((decimal)timeRecord.Minutes)/60)*(activityType2 != null ? activityType2.Cost : 0);

                // The four price list columns share one search: the first item in the project
                // price list that has an assignment for the record's activity type gives the name
                // and hourly price. With no match the name stays empty and the price stays 0.
                case "TimeRecordPriceListPriceHour":
                case "TimeRecordPriceListPriceDay":
                case "TimeRecordPriceListPrice":
                case "TimeRecordPriceListActivity":
                    decimal price = 0;
                    string activityName = string.Empty;

                    for (var i = 0; i < ProjectPriceList.PriceListItems.Count; i++)
                    {
                        bool done = false;
                        for (var j = 0; j < ProjectPriceList.PriceListItems[i].PriceListItemAssignments.Count; j++)
                        {
                            if (ProjectPriceList.PriceListItems[i].PriceListItemAssignments[j].ActivityTypeGuid == timeRecord.ActivityType)
                            {
                                activityName = ProjectPriceList.PriceListItems[i].Name;
                                price = ProjectPriceList.PriceListItems[i].Price;
                                done = true;
                                break;
                            }
                        }
                        if (done)
                        {
                            break;
                        }
                    }
                    {
                        switch (column.Name)
                        {
                            case "TimeRecordPriceListActivity":
                                return activityName;
                            case "TimeRecordPriceListPriceHour":
                                return price;                            
                            case "TimeRecordPriceListPriceDay":
                                // Day price is hourly price times HoursPerDay, e.g. 100 × 8 = 800.
                                return price * HoursPerDay;
                            case  "TimeRecordPriceListPrice":
                                // Booked amount is hours times hourly price, e.g. 30 minutes at
                                // 100 → 0.5 × 100 = 50.
                                return ((decimal)timeRecord.Minutes) / 60 * price;                            
                            default:
                                return 0;
                        }
                    }

                case "TimeRecordProjectPrice":
                    return timeRecord.ProjectPrice;
                case "TimeRecordProjectPricePlan":
                    var minutes = ((decimal) timeRecord.Minutes)/60;
                    var hourlyWageRate = ProjectTaskController.Project.HourlyWageRate;
                    // Gives null instead of 0 when the project has no hourly rate.
                    return hourlyWageRate != null ? (decimal?) (minutes*hourlyWageRate) : null;

                case "TimeRecordCustomerPrice":
                    return timeRecord.CustomerPrice;

                case "TimeRecordEmployeePrice":
                    // The rate comes from the contract valid on the booking date; with no such
                    // contract GetContractValue gives 0.
                    return GetContractValue("Price1", timeRecord.EmployeeId, timeRecord.Date);

                case "TimeRecordEmployeeCosts":
                    return GetContractValue("Cost1", timeRecord.EmployeeId, timeRecord.Date);

                case "TimeRecordEmployeePrice2":
                    return GetContractValue("Price2", timeRecord.EmployeeId, timeRecord.Date);

                case "TimeRecordEmployeeFullCosts":
                    return GetContractValue("Cost2", timeRecord.EmployeeId, timeRecord.Date);


                case "TimeRecordActivityPrice":
                    return timeRecord.ActivityPrice;

                case "TimeRecordActivityCost":
                    return timeRecord.ActivityCost;
            }
            // No column matched; the message joins the text and the name with no space between
            // them.
            throw new System.Exception("did not find" + column.Name);
        }

        /// <summary>
        /// returns the Excel value according to the column
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, ProjectTask task, KeyValuePair<string, int> assignment)
        {
            // Only the column name is used for task and reference values, so the string overload
            // below does the work.
            return GetExcelRowValue(column.Name, task, assignment);
        }

        /// <summary>
        /// returns the Excel value according to the column name
        /// </summary>
        public object GetExcelRowValue(string name, ProjectTask task, KeyValuePair<string, int> assignment)
        {
            // Plan and booked efforts are in minutes, so money columns divide by this to get
            // hours.
            const int MinutenProStunde = 60;
            var field = name;
            switch (field)
            {
                case "CustomerTitle":
                    return "Kunde: " + ProjectTaskController.Customer.Bezeichnung;
                case "ProjectTitle":
                    // ProjectData must already be loaded by LoadFormData, since its Name is read
                    // here.
                    return "Projekt: " + ProjectTaskController.Project.Name + " (Status: " + ProjectData.Name + ")";
                case "ProjectNumberTitle":
                    return "ProjektNr.: " + ProjectTaskController.Project.Number;
                case "PriceListTitle":
                    // "K.A." when the root task or its price list is missing.
                    return "PL: " + (ProjectTaskController.RootTask != null && ProjectTaskController.RootTask.PriceList != null ? ProjectTaskController.RootTask.PriceList.Name : "K.A.");
                case "PlNumberTitle":
                    return "PL-Nr: " + "?";
                case "ReferenceTableEmployee":
                    // Reads EmployeeList, so the employee must have been added in LoadReportData;
                    // the sort key with its counter suffix is not used.
                    return EmployeeList[assignment.Value].LastName + ", " + EmployeeList[assignment.Value].FirstName;
                case "ReferenceTableEmployeePrice":
                    // The four rate columns read the employee's assignment in the loaded project,
                    // EmployeeAssignments[project id][employee id]. These are the cells that the
                    // 'Preise Kosten' formulas point at.
                    return ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[ProjectTaskController.Project.Id][assignment.Value].StundensatzExtern;
                case "ReferenceTableEmployeePrice2":
                    return ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[ProjectTaskController.Project.Id][assignment.Value].Steuerselbstkosten;
                case "ReferenceTableEmployeeCosts":
                    return ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[ProjectTaskController.Project.Id][assignment.Value].StundensatzIntern;
                case "ReferenceTableEmployeeFullCosts":
                    return ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[ProjectTaskController.Project.Id][assignment.Value].KumulierteKosten;
                case "Position":
                    return task.Position;
                case "TaskType":
                    return task.GetShortTaskTypeDescription();
                case "PspCode":
                    {
                        // An empty code becomes "0", and commas become dots, so "1,2,3" is written
                        // as "1.2.3".
                        string code = task.PspCode == string.Empty ? "0" : task.PspCode;
                        if (code.Contains(","))
                        {
                            code = code.Replace(",", ".");
                            return code;
                        }
                    return code;
                    }
                case "TaskPath":
                    {
                        // Walks up through Parent and puts each name in front with a trailing
                        // slash, then cuts the last slash. Task C under B under root A gives
                        // "A/B/C/", written as "A/B/C".
                        var sb = new StringBuilder();
                        ProjectTask tmpTask = task;
                        while (tmpTask != null)
                        {
                            sb.Insert(0, tmpTask.Name + "/");
                            tmpTask = tmpTask.Parent;
                        }
                        var retVal = sb.ToString();
                        return retVal.Substring(0, retVal.Length - 1);
                    }
                case "TaskName":
                    {
                        // Indents eight spaces for each level above 1, so a level 3 task gets 16
                        // spaces before its name.
                        string taskName = "";
                        int levelCounter = 1;
                        while (levelCounter < task.Level)
                        {
                            taskName += "        ";
                            levelCounter++;
                        }
                        return taskName + task.Name;
                    }
                case "Number":
                    return task.Number;
                case "StartDate":
                    return task.StartDate;
                case "FinishDate":
                    return task.FinishDate;
                case "Priority":
                    return task.Priority;
                case "LongName":
                    return string.IsNullOrEmpty(task.LongName) ? task.Name : task.LongName;
                case "Description":
                    return ProjectTaskController.GetTaskDescription(task).InternalData.Item1;
                case "Browserinformation":
                    return ProjectTaskController.GetTaskDescription(task).InternalData.Item2;

                case "Effort":
                    // A root that has children shows 0, so only its subtasks carry effort here.
                    // Otherwise minutes become days: 960 minutes at 8 hours per day → 16 hours → 2
                    // days.
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    return task.Effort / 60.0m / HoursPerDay;
                case "EffortHours":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    return task.Effort / 60.0m;

                case "Duration":
                    return task.Duration;

                case "PercentageOfCompletion":
                    return task.PercentageOfCompletion / 100;

                case "BookedPercent":
                    return (decimal)task.BookedPercent / 100;

                case "BookedEffort":
                    // The root uses BookedTimeInternal and other tasks BookedTime. Both are in
                    // minutes and become days the same way as Effort.
                    return (task.IsRoot ? task.BookedTimeInternal : task.BookedTime) / 60.0m / HoursPerDay;

                case "BookedEffortHours":
                    return (task.IsRoot ? task.BookedTimeInternal : task.BookedTime) / 60.0m;

                case "Activity":
                    // Joins activity names with ", ". Each time the text reaches the next multiple
                    // of 50 characters a line break is added, so a text of 52 characters gets "\n"
                    // and the next break waits for 100.
                    var activityNames = new StringBuilder();
                    var counter = 1;
                    foreach (var pair in task.Assignments.ActivityTypeAssignments)
                    {
                        if (activityNames.Length > 0)
                        {
                            activityNames.Append(", ");
                        }
                        activityNames.Append(cacheManager.ActivityTypeCache.Get(pair.ActivityTypeGuid).Name);
                        if (activityNames.Length >= counter * 50)
                        {
                            activityNames.Append("\n");
                            counter++;
                        }
                    }
                    return activityNames.ToString();
                case "EmployeeName":
                    // The employee text columns all go through GetAssignedEmployeesText, which
                    // picks the employee field by column name.
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeFreeField1":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeFreeField2":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeFreeField3":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeFreeField4":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeFreeField5":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeNumber":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeUserName":
                    return GetAssignedEmployeesText(task, field);
                case "PositionAbbreviation":
                    return GetAssignedEmployeesText(task, field);
                case "EmployeeAbreviation":
                    return GetAssignedEmployeesText(task, field);

                case "ProjectPrice":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Angebot
                    var plannedPrice = ProjectTaskController.Project.HourlyWageRate*task.Effort;
                    // The rate is nullable, so a missing rate gives null. Example: rate 90, effort
                    // 120 minutes → 10800 / 60 = 180.
                    return (plannedPrice != null ? plannedPrice/(decimal?)MinutenProStunde : null);

                case "ProjectPriceIs":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Ist Buchungen
                    var bookedPrice = ProjectTaskController.Project.HourlyWageRate * (task.IsRoot ? task.BookedTimeInternal : task.BookedTime);
                    // Same as ProjectPrice but with booked minutes, BookedTimeInternal for the
                    // root.
                    return (bookedPrice != null ? bookedPrice / (decimal?)MinutenProStunde : null);

                case "DiffProjectPrice":
                    // The Diff columns return a formula that subtracts the second column's cell
                    // from the first in the current row, so both columns must be in Columns.
                    return GetDiffValue("ProjectPrice", "ProjectPriceIs");
                case "DiffProjectPriceHistoric":
                    return GetDiffValue("ProjectPrice", "ProjectPriceIsHistoric");

                case "CustomerPrice":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Angebot
                    return ProjectTaskController.Customer.Stundensatz * task.Effort / MinutenProStunde;
                case "CustomerPriceIs":
                    // Ist Buchungen
                    return ProjectTaskController.Customer.Stundensatz * (task.IsRoot ? task.BookedTimeInternal : task.BookedTime) / MinutenProStunde;
                case "DiffCustomerPrice":
                    return GetDiffValue("CustomerPrice", "CustomerPriceIs");
                case "DiffCustomerPriceHistoric":
                    return GetDiffValue("CustomerPrice", "CustomerPriceIsHistoric");


                case "EmployeePrice":
                case "EmployeeCosts":
                case "EmployeePrice2":
                case "EmployeeFullCosts":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Angebot
                    return GetPlannedEmployeeFormula(task, field);
                case "EmployeePrice2Is":
                case "EmployeeFullCostsIs":
                case "EmployeePriceIs":
                case "EmployeeCostsIs":
                    // Ist Buchungen
                    return GetBookedEmployeeFormula(task, field);

                case "DiffEmployeePrice":
                    return GetDiffValue("EmployeePrice", "EmployeePriceIs");
                case "DiffEmployeePriceHistoric":
                    return GetDiffValue("EmployeePrice", "EmployeePriceIsHistoric");
                case "DiffEmployeePrice2":
                    return GetDiffValue("EmployeePrice2", "EmployeePrice2Is");
                case "DiffEmployeePrice2Historic":
                    return GetDiffValue("EmployeePrice2", "EmployeePrice2IsHistoric");
                case "DiffEmployeeCosts":
                    return GetDiffValue("EmployeeCosts", "EmployeeCostsIs");
                case "DiffEmployeeCostsHistoric":
                    return GetDiffValue("EmployeeCosts", "EmployeeCostsIsHistoric");
                case "DiffEmployeeFullCosts":
                    return GetDiffValue("EmployeeFullCosts", "EmployeeFullCostsIs");
                case "DiffEmployeeFullCostsHistoric":
                    return GetDiffValue("EmployeeFullCosts", "EmployeeFullCostsIsHistoric");

                case "Prices":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Angebot
                    return task.Price;
                case "PricesIs":
                    // Ist Buchungen
                    {
                        // Booked price computed from time records with the task's price rules;
                        // GetCosts with false picks prices.
                        return GetCosts(task, false);
                    }
                case "DiffPrice":
                    return GetDiffValue("Prices", "PricesIs");

                case "Costs":
                    if (task.IsRoot && task.ChildNodes.Count > 0)
                    {
                        return 0;
                    }
                    // Angebot
                    return task.Costs;
                case "CostsIs":
                    // Ist Buchungen
                    return GetCosts(task, true);
                case "DiffCosts":
                    return GetDiffValue("Costs", "CostsIs");

                case "ActivityCostIs":
                case "PriceListPriceIs":
                case "ActivityPriceIs":
                    // Sums per record hours times the activity type's price or cost, or the price
                    // list price, over the task and, from MaxDepth on, its subtree.
                    return GetBookedActivityValue(task, field);

                case "ActivityCostIsHistoric":
                case "ProjectPriceIsHistoric":
                case "EmployeeFullCostsIsHistoric":
                case "EmployeePrice2IsHistoric":
                case "ActivityPriceIsHistoric":
                case "CustomerPriceIsHistoric":
                case "EmployeePriceIsHistoric":
                case "EmployeeCostsIsHistoric":
                    // Sums the stored values of each booking. Employee rates are taken from the
                    // contract valid on the booking date and multiplied by the booked hours.
                    return GetHistoricValue(task, field);
                case "Active":
                    // These flags show "Ja" only when the value is exactly True, so default and
                    // false values both give "Nein".
                    return task.Active != DefaultableBooleans.True ? "Nein" : "Ja";
                case "WarnBeforeOverbooked":
                    return task.MissedMilestoneSent != true ? "Nein" : "Ja";
                case "WarnOverbooked":
                    return task.WarnOverBooked != DefaultableBooleans.True ? "Nein" : "Ja";
                case "DeactivateOverbooked":
                    return task.DisableOverBooked != DefaultableBooleans.True ? "Nein" : "Ja";
                case "EffortEstimated":
                    return task.EffortEstimated != DefaultableBooleans.True ? "Nein" : "Ja";
                case "Predecessor":
                    return task.GetSuccessorsString();
                case "DurationUnit":
                    return DurationFormatConverter.GetDurationUnitDescription(task.DurationUnit);
                case "TaskConstraint":
                    return ConstraintTypeConverter.ToDescription(task.Constraint);
                case "ConstraintDate":
                    return task.ConstraintDate;
                case "EarliestStartDate":
                    return task.EarliestStartDate;
                case "LatestStartDate":
                    return task.LatestStartDate;
                case "EarliestFinishDate":
                    return task.EarliestFinishDate;
                case "LatestFinishDate":
                    return task.LatestFinishDate;
            }
            throw new Exception("did not find" + field);
        }

        /// <summary>
        /// returns the value of the "IsHistoric" Column
        /// </summary>
        private decimal GetHistoricValue(ProjectTask task, string field)
        {
            // From MaxDepth on, a task first adds the sums of all its children by recursion, so a
            // level 3 task with MaxDepth 3 includes its whole subtree. Tasks above MaxDepth count
            // only their own records.
            decimal retVal = 0;
            if (task.Level >= MaxDepth)
            {
                for (int i = 0; i < task.ChildNodes.Count; i++)
                {
                    retVal += GetHistoricValue(task.ChildNodes[i], field);
                }
            }
            // The task's records of all kept employees are summed; a task without records adds
            // nothing.
            if (timeEntries.ContainsKey(task.Id))
            {
                foreach (var timeEntry in timeEntries[task.Id])
                {
                    foreach (var item in timeEntry.Value)
                    {
                        switch (field)
                        {
                            case "ActivityCostIsHistoric":
                                retVal += item.ActivityCost;
                                break;
                            case "ActivityPriceIsHistoric":
                                retVal += item.ActivityPrice;
                                break;
                            case "ProjectPriceIsHistoric":
                                retVal += item.ProjectPrice;
                                break;
                            case "CustomerPriceIsHistoric":
                                retVal += item.CustomerPrice;
                                break;
                            case "EmployeePriceIsHistoric":
                                retVal += GetContractValue("Price1", item.EmployeeId, item.Date) * (((decimal)item.Minutes) / 60);
                                break;
                            case "EmployeePrice2IsHistoric":
                                retVal += GetContractValue("Price2", item.EmployeeId, item.Date) * (((decimal)item.Minutes) / 60);
                                break;
                            case "EmployeeCostsIsHistoric":
                                retVal += GetContractValue("Cost1", item.EmployeeId, item.Date) * (((decimal)item.Minutes) / 60);
                                break;
                            case "EmployeeFullCostsIsHistoric":
                                retVal += GetContractValue("Cost2", item.EmployeeId, item.Date) * (((decimal)item.Minutes) / 60);
                                break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// returns diff of to fields
        /// </summary>
        private object GetDiffValue(string field1, string field2)
        {
            // get the column first
            string col1 = Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns[field1]).ColumnIndex + 1);
            // get the column second
            string col2 = Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns[field2]).ColumnIndex + 1);
            // build the excel style fm
            return (object)("=" + col1 + (RowCount + 1) + " - " + col2 + (RowCount + 1));
        }

        /// <summary>
        /// Booked costs or prices of a task. For each employee the minutes are added up and
        /// multiplied in hours by task.GetCostsToUse for that employee, using the project's cost or
        /// price calculation type. Example: 30 + 60 minutes at unit 100 → 1.5 × 100 = 150.
        /// </summary>
        private decimal GetCosts(ProjectTask task, bool isCosts)
        {
            decimal retVal = 0;
            if (task.Level >= MaxDepth)
            {
                for (int i = 0; i < task.ChildNodes.Count; i++)
                {
                    retVal += GetCosts(task.ChildNodes[i], isCosts);
                }
            }
            if (timeEntries.ContainsKey(task.Id))
            {
                foreach (var timeEntry in timeEntries[task.Id])
                {
                    int minutes = 0;
                    foreach (var item in timeEntry.Value)
                    {
                        minutes += item.Minutes;
                    }
                    // isCosts picks both the project setting (AutoCalcCostType or
                    // AutoCalcPriceType) and the flag passed on to GetCostsToUse.
                    var unitCosts = task.GetCostsToUse(timeEntry.Key, (PriceCostType)(isCosts ? task.Controller.Project.AutoCalcCostType : task.Controller.Project.AutoCalcPriceType), isCosts);
                    retVal += unitCosts * (((decimal)minutes) / 60);

                }
            }
            // A milestone whose mail was sent adds its full planned Costs or Price on top of any
            // booked amounts.
            if (task.TaskType == ProjectTaskType.Milestone)
            {
                if (task.MilestoneMailSent)
                {
                    retVal += isCosts ? task.Costs : task.Price;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds one text from the task's employee assignments, picking the employee field by the
        /// column name. An employee missing from the cache gives an empty value but still gets a
        /// separator.
        /// </summary>
        private string GetAssignedEmployeesText(ProjectTask task, string field)
        {
            var formula = string.Empty;
            var charactersInALineCounter = 1;
  
            foreach (var assignment in task.Assignments.EmployeeAssignments)
            {
                if (formula.Length > 0)
                {
                    formula += ", ";
                }

                var employee = cacheManager.EmployeeCache.Get(assignment.EmployeeId);
                string value = string.Empty;
                if (employee != null)
                {
                    switch (field)
                    {
                        case "PositionAbbreviation":
                            value = employee.StellenKuerzel;
                            break;
                        case "EmployeeUserName":
                            value = employee.UserName + " - " + employee.StellenKuerzel;
                            break;
                        case "EmployeeAbreviation":
                            value = employee.ShortCode + " - " + employee.StellenKuerzel;
                            break;
                        case "EmployeeName":
                            value = employee.FirstName + " " + employee.LastName + " - " + employee.StellenKuerzel;
                            break;
                        case "EmployeeNumber":
                            value = employee.Number;
                            break;
                        case "EmployeeFreeField1":
                            value = employee.FreeField1;
                            break;
                        case "EmployeeFreeField2":
                            value = employee.FreeField2;
                            break;
                        case "EmployeeFreeField3":
                            value = employee.FreeField3;
                            break;
                        case "EmployeeFreeField4":
                            value = employee.FreeField4;
                            break;
                        case "EmployeeFreeField5":
                            value = employee.FreeField5;
                            break;
                    }
                }

                // With ShowResponsibilities, "M" marks a responsible and "F" a completing
                // assignment. With ShowPercent the percent is added as "00.00", so 50 becomes
                // "50.00%", giving for example "(MF, 50.00%)".
                var responsibilities = string.Empty;
                if (OptionActive("ShowResponsibilities"))
                {
                    if (assignment.TaskResponsible == DefaultableBooleans.True)
                    {
                        responsibilities += "M";
                    }
                    if (assignment.TaskCompletion == DefaultableBooleans.True)
                    {
                        responsibilities += "F";
                    }
                }
                if (OptionActive("ShowPercent"))
                {
                    responsibilities = responsibilities + (responsibilities == String.Empty ? String.Empty : ", ") + assignment.Percent.ToString("00.00") + "%";
                }
                if (responsibilities != String.Empty)
                {
                    value = value + " (" + responsibilities + ")";
                }
                // The break is checked before the value is appended, so when the text has reached
                // the current multiple of 50 characters, "\n" comes after ", " and the next value
                // starts a new line.
                if (formula.Length >= charactersInALineCounter * 50)
                {
                    formula += "\n";
                    charactersInALineCounter++;
                }
                formula += value;
            }
            return formula;
        }

        /// <summary>
        /// Planned formula: for each assignment of an employee in InternalEmployeeIds, effort in
        /// hours times a rate. Example: effort 120 minutes and a rate of 45 give the term "2*45",
        /// or "2*'Preise Kosten'!" plus column and row when IncludeAssignments holds.
        /// </summary>
        private string GetPlannedEmployeeFormula(ProjectTask task, string field)
        {
            var formula = string.Empty;
            foreach (var assignment in task.Assignments.EmployeeAssignments)
            {
                if (InternalEmployeeIds.Contains(assignment.EmployeeId))
                {
                    if (formula.Length > 0)
                    {
                        formula += "+";
                    }

                    var costs = (string) null;
                    switch (field)
                    {
                        case "EmployeePrice2":
                            if (!IncludeAssignments)
                            {
                                costs = ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[
                                                              ProjectTaskController.Project.Id][assignment.EmployeeId].
                                    Steuerselbstkosten.ToString();
                            }
                            else
                            {
                                // The column comes from the reference column's index + 1 and the
                                // row from EmployeeReferenceRows, which must hold the employee; it
                                // has an entry for each employee in SortedEmployeeList.
                                costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice2"]).ColumnIndex + 1) + EmployeeReferenceRows[assignment.EmployeeId].ToString();
                            }
                            break;
                        case "EmployeeFullCosts":
                            if (!IncludeAssignments)
                            {
                                costs = ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[
                                                              ProjectTaskController.Project.Id][assignment.EmployeeId].
                                    KumulierteKosten.ToString();
                            }
                            else
                            {
                                costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeFullCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[assignment.EmployeeId].ToString();
                            }
                            break;
                        case "EmployeeCosts":
                            if (!IncludeAssignments)
                            {
                                costs = ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[
                                                              ProjectTaskController.Project.Id][assignment.EmployeeId].
                                    StundensatzIntern.ToString();
                            }
                            else
                            {
                                costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[assignment.EmployeeId].ToString();
                            }
                            break;
                        case "EmployeePrice":
                            if (!IncludeAssignments)
                            {
                                costs = ProjectTaskController.ProjectAssignmentsController.EmployeeAssignments[
                                                              ProjectTaskController.Project.Id][assignment.EmployeeId].
                                    StundensatzExtern.ToString();
                            }
                            else
                            {
                            	costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice"]).ColumnIndex + 1) + EmployeeReferenceRows[assignment.EmployeeId].ToString();
                            }
                            break;
                    }
                    if (costs != null)
                    {
                        formula += (assignment.Effort/60) + "*" + costs;
                    }
                }
            }
            // An empty result becomes "=0". Commas are replaced with dots because decimal ToString
            // may write a comma under the current culture, while the formula needs dots.
            return string.IsNullOrEmpty(formula) ? "=0" : "=" + formula.Replace(",", ".") + "";
        }


        /// <summary>
        /// Wraps the booked terms in a formula with "=" and dots.
        /// </summary>
        private string GetBookedEmployeeFormula(ProjectTask task, string field)
        {
            var formula = string.Empty;
            // formula is always empty at this point, so only the GetBookedEmployeeTerms result is used. An
            // empty result becomes "=0".
            formula += (formula != string.Empty ? " + " : string.Empty) + GetBookedEmployeeTerms(task, field);
            return string.IsNullOrEmpty(formula) ? "=0" : "=" + formula.Replace(",", ".") + "";
        }

        /// <summary>
        /// Booked formula terms of a task. From MaxDepth on, the children's terms are joined with "
        /// + ". Then, for each employee with records, the minutes are added up and written as hours
        /// times a rate, e.g. 45 + 45 minutes → "1.5*40".
        /// </summary>
        private string GetBookedEmployeeTerms(ProjectTask task, string field)
        {
            var formula = string.Empty;
            if (task.Level >= MaxDepth)
            {
                for (var i = 0; i < task.ChildNodes.Count; i++)
                {
                    formula += (formula != string.Empty ? " + " : string.Empty) + GetBookedEmployeeTerms(task.ChildNodes[i], field);
                }
            }
            if (this.timeEntries.ContainsKey(task.Id))
            {
                foreach (var timeEntry in timeEntries[task.Id])
                {
                    int minutes = 0;
                    foreach (var item in timeEntry.Value)
                    {
                        minutes += item.Minutes;
                    }

                    // Only employees still in InternalEmployeeIds get a term; the records were
                    // also filtered by this list when they were loaded.
                    if (InternalEmployeeIds.Contains(timeEntry.Key))
                    {
                        if (formula.Length > 0)
                        {
                            formula += "+";
                        }

                        var costs = (string)null;
                        switch (field)
                        {
                            case "EmployeePrice2Is":
                                if (!IncludeAssignments)
                                {
                                    costs = ProjectTaskController.ProjectAssignmentsController.
                                        EmployeeAssignments[ProjectTaskController.Project.Id][timeEntry.Key].
                                        Steuerselbstkosten.ToString();
                                }
                                else
                                {
                                    // Points at the employee's cell on the reference sheet, so
                                    // EmployeeReferenceRows must contain timeEntry.Key.
                                    costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice2"]).ColumnIndex + 1) + EmployeeReferenceRows[timeEntry.Key].ToString();
                                }
                                break;
                            case "EmployeeFullCostsIs":
                                if (!IncludeAssignments)
                                {
                                    costs = ProjectTaskController.ProjectAssignmentsController.
                                        EmployeeAssignments[ProjectTaskController.Project.Id][timeEntry.Key].
                                        KumulierteKosten.ToString();
                                }
                                else
                                {
                                    costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeFullCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[timeEntry.Key].ToString();
                                }
                                break;
                            case "EmployeeCostsIs":
                                if (!IncludeAssignments)
                                {
                                    costs = ProjectTaskController.ProjectAssignmentsController.
                                        EmployeeAssignments[ProjectTaskController.Project.Id][timeEntry.Key].
                                        StundensatzIntern.ToString();
                                }
                                else
                                {
                                    costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[timeEntry.Key].ToString();
                                }
                                break;
                            case "EmployeePriceIs":
                                if (!IncludeAssignments)
                                {
                                    costs = ProjectTaskController.ProjectAssignmentsController.
                                        EmployeeAssignments[ProjectTaskController.Project.Id][timeEntry.Key].
                                        StundensatzExtern.ToString();
                                }
                                else
                                {
                                    costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice"]).ColumnIndex + 1) + EmployeeReferenceRows[timeEntry.Key].ToString();
                                }
                                break;
                        }
                        if (costs != null)
                        {
                            formula += (((decimal)minutes)/60) + "*" + costs;
                        }
                    }
                }
            }
            return formula;
        }

        /// <summary>
        /// Wraps the single term of one record in a formula with "=" and dots, or "=0" when the
        /// term is empty.
        /// </summary>
        private string GetTimeRecordFormula(TimeEntryListExtendedData record, string field)
        {
            var formula = string.Empty;
            formula += (formula != string.Empty ? " + " : string.Empty) + GetTimeRecordTerms(record, field);
            return string.IsNullOrEmpty(formula) ? "=0" : "=" + formula.Replace(",", ".") + "";
        }

        /// <summary>
        /// One term per record: record hours times the employee's rate, e.g. 30 minutes → "0.5*"
        /// plus the rate or the reference cell. Employees not in InternalEmployeeIds give an empty
        /// term.
        /// </summary>
        private string GetTimeRecordTerms(TimeEntryListExtendedData record, string field)
        {
            string formula = string.Empty;
            var minutes = record.Minutes;

            if (InternalEmployeeIds.Contains(record.EmployeeId))
            {
                if (formula.Length > 0)
                {
                    formula += "+";
                }

                var costs = (string)null;
                switch (field)
                {
                    case "TimeRecordEmployeePricePlan":
                        if (!IncludeAssignments)
                        {
                            costs = ProjectTaskController.ProjectAssignmentsController.
                                EmployeeAssignments[ProjectTaskController.Project.Id][record.EmployeeId].
                                StundensatzExtern.ToString();
                        }
                        else
                        {
                            costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice"]).ColumnIndex + 1) + EmployeeReferenceRows[record.EmployeeId].ToString();
                        }
                        break;
                    case "TimeRecordEmployeePrice2Plan":
                        if (!IncludeAssignments)
                        {
                            costs = ProjectTaskController.ProjectAssignmentsController.
                                EmployeeAssignments[ProjectTaskController.Project.Id][record.EmployeeId].
                                Steuerselbstkosten.ToString();
                        }
                        else
                        {
                            costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeePrice2"]).ColumnIndex + 1) + EmployeeReferenceRows[record.EmployeeId].ToString();
                        }
                        break;
                    case "TimeRecordEmployeeCostsPlan":
                        if (!IncludeAssignments)
                        {
                            costs = ProjectTaskController.ProjectAssignmentsController.
                                EmployeeAssignments[ProjectTaskController.Project.Id][record.EmployeeId].
                                StundensatzIntern.ToString();
                        }
                        else
                        {
                            costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[record.EmployeeId].ToString();
                        }
                        break;
                    case "TimeRecordEmployeeFullCostsPlan":
                        if (!IncludeAssignments)
                        {
                            costs = ProjectTaskController.ProjectAssignmentsController.
                                EmployeeAssignments[ProjectTaskController.Project.Id][record.EmployeeId].
                                KumulierteKosten.ToString();
                        }
                        else
                        {
                            costs = "'Preise Kosten'!" + Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(((ReportColumnTemplate)Columns["ReferenceTableEmployeeFullCosts"]).ColumnIndex + 1) + EmployeeReferenceRows[record.EmployeeId].ToString();
                        }
                        break;
                }
                if (costs != null)
                {
                    formula += (((decimal)minutes) / 60) + "*" + costs;
                }
            }
            return formula;
        }

        /// <summary>
        /// From MaxDepth on, the children's sums are added first. The price list is found once per
        /// task, from the nearest task on the path to the root that has its own list.
        /// </summary>
        private decimal GetBookedActivityValue(ProjectTask task, string field)
        {
            decimal retVal = 0;
            if (task.Level >= MaxDepth)
            {
                for (int i = 0; i < task.ChildNodes.Count; i++)
                {
                    retVal += GetBookedActivityValue(task.ChildNodes[i], field);
                }
            }
            var defaultPriceList = GetPriceList(task);

            if (timeEntries.ContainsKey(task.Id))
            {
                foreach (var timeEntry in timeEntries[task.Id])
                {
                    foreach (var item in timeEntry.Value)
                    {
                        // A missing activity type counts as 0 for the activity price and cost
                        // columns.
                        ActivityTypeData activityTypeData = cacheManager.ActivityTypeCache.Get(item.ActivityType);
                        switch (field)
                        {
                            case "PriceListPriceIs":
                                decimal price = 0;

                                // The first price list item with an assignment for the record's
                                // activity type gives the hourly price; with no match the record
                                // adds 0.
                                for (var i = 0; i < defaultPriceList.PriceListItems.Count; i++)
                                {
                                    bool done = false;
                                    for (var j = 0; j < defaultPriceList.PriceListItems[i].PriceListItemAssignments.Count; j++)
                                    {
                                        if (defaultPriceList.PriceListItems[i].PriceListItemAssignments[j].ActivityTypeGuid == item.ActivityType)
                                        {
                                            price = defaultPriceList.PriceListItems[i].Price;
                                            done = true;
                                            break;
                                        }
                                    }
                                    if (done)
                                    {
                                        break;
                                    }
                                }
                                retVal += ((decimal) item.Minutes)/60*price;
                                break;
                            case "ActivityPriceIs":
                                retVal += ((decimal)item.Minutes) / 60 * (activityTypeData != null ? activityTypeData.Price : 0);
                                break;
                            case "ActivityCostIs":
                                retVal += ((decimal)item.Minutes) / 60 * (activityTypeData != null ? activityTypeData.Cost : 0);
                                break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Picks, among the employee's contracts, the one with the latest ValidFrom that is not
        /// after the date, in any list order. Example: contracts from day 10 and day 40 and a
        /// booking on day 25 give the day 10 contract. The key matches by suffix; with no contract
        /// or an unknown key the result is 0.
        /// </summary>
        public decimal GetContractValue(string key, int employeeId, DateTime date)
        {
            EmployeeContractSettingsData contractSettings = null;
            if (employeeContracts.ContainsKey(employeeId))
            {
                DateTime? lastDate = null;
                foreach (var data in employeeContracts[employeeId])
                {
                    // A contract is taken only if it starts later than the one chosen so far and
                    // not after the date, so the latest valid one wins.
                    if (!lastDate.HasValue || data.ValidFrom > lastDate.Value)
                    {
                        if (data.ValidFrom <= date)
                        {
                            contractSettings = data;
                            lastDate = data.ValidFrom;
                        }
                    }
                }
            }
            if (contractSettings != null)
            {
                if (key.EndsWith("Cost1"))
                {
                    return contractSettings.Cost1;
                }
                if (key.EndsWith("Cost2"))
                {
                    return contractSettings.Cost2;
                }
                if (key.EndsWith("Price1"))
                {
                    return contractSettings.Price1;
                }
                if (key.EndsWith("Price2"))
                {
                    return contractSettings.Price2;
                }
            }
            return 0.0M;
        }

        /// <summary>
        /// Walks up until a task with a PriceListGuid or the root is found. If that task's
        /// PriceList is null, the project price list is used.
        /// </summary>
        private PriceList GetPriceList(ProjectTask task)
        {
            while (!task.PriceListGuid.HasValue && !task.IsRoot) task = task.Parent;
            var listFormTask = task.PriceList;
            if (listFormTask == null) return ProjectPriceList;
            return listFormTask;
        }
        #endregion // functions
    }
}
