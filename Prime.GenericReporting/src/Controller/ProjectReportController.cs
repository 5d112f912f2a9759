/*
 * Builds an Excel project report from project details fetched through the project service.
 * Initialize stores the services and settings, LoadCommonData fills the phase and category lookups
 * from the cache, and CreateReport then loads the data, rebuilds the three sheet definitions,
 * attaches each sheet's row objects and hands off to the flag-only CreateReport overload. Each
 * cell comes from GetExcelRowValue, which dispatches on the row object's type and either computes
 * a number or, when the ShowFormulas option is active, returns an Excel formula that points at
 * other columns of the same row. Initialize must run before LoadCommonData and CreateReport,
 * because both read the service and cache fields it sets. ProjectReportMessageData, set by
 * LoadReportData, is the state shared by the value and employee-name helpers.
 */
using System;
using System.Collections.Generic;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.GenericReporting.Sheets;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.ServiceContracts;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;
using Prime.DataContracts;
using System.Linq.Expressions;
using Prime.GenericReporting.SpreadsheetGenerator.Components;
using Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.Controller
{
    /// <summary>
    /// Supplies project data, sheet definitions and per-column cell values on top of
    /// BaseReportController, whose Columns, Sheets and OptionActive members it reads throughout.
    /// </summary>
    public class ProjectReportController:BaseReportController
    {
        /// <summary>
        /// Category lookup by Id, filled by LoadCommonData and read only by the ShowCategory column
        /// for projects whose customer has Id 1.
        /// </summary>
        private IDictionary<int, CategoryData> categories;
        /// <summary>
        /// Set by Initialize and still null before it runs, so every cache lookup in this class
        /// depends on Initialize having been called.
        /// </summary>
        private ICacheManager cacheManager;
        /// <summary>
        /// Set by Initialize and used only by LoadReportData to fetch the project details.
        /// </summary>
        private IProjectService projectService;

        /// <summary>
        /// Phase lookup by Id, filled by LoadCommonData; the State column indexes it with the
        /// project's Status. When Ids repeat, the first phase returned by the cache is kept.
        /// </summary>
        public IDictionary<int, ProjektPhaseData> ProjectPhases { get; set; }
        /// <summary>
        /// Recomputed on every column build: true only when PrimeSettings.EntryPercent is set and
        /// the option "UseFgr" is not active. It decides the FgR value, the FgR formula and the
        /// blue header cell.
        /// </summary>
        public bool UseFgr { get; set; }

        /// <summary>
        /// Project ids handed unchanged to the project service in LoadReportData.
        /// </summary>
        public List<int> Projects { get; set; }
        /// <summary>
        /// Set only when the CustomerDescription column is visible; otherwise it keeps whatever
        /// value it had before.
        /// </summary>
        public string CustomerString { get; set; }
        /// <summary>
        /// Runs with the current writer and sheet and with activateFirstVisible false.
        /// </summary>
        public void CreateReport()
        {
            CreateReport(null, null, false);
        }

        /// <summary>
        /// A null writer or sheet keeps the one already assigned, so callers can reuse the existing
        /// writer and sheet.
        /// </summary>
        public void CreateReport(SpreadsheetWriter writer, Sheet activeSheet, bool activateFirstVisible)
        {
            if (writer != null)
            {
                SpreadsheetWriter = writer;
            }
            if (activeSheet != null)
            {
                CurrentSheet = activeSheet;
            }
            

            // Must come before the sheet assignments below: LoadReportData rebuilds the Sheets
            // dictionary, so any entities set earlier would be lost.
            LoadReportData();

            

			// One entry per distinct employee of each project; these are the rows of the
			// Assignment sheet. The list stays empty when the ShowAssignmentRegister option is
			// off.
			var assignments = new List<KeyValuePair<ProjectDetailsMessageData, int>>();

			if (OptionActive("ShowAssignmentRegister"))
			{
				// For each project, maps a unique display name to an employee id. ContainsValue
				// uses it to skip ids already seen, and ContainsKey uses it to keep names
				// distinct.
				Dictionary<ProjectDetailsMessageData, Dictionary<string, int>> projectAssignements = new Dictionary<ProjectDetailsMessageData, Dictionary<string, int>>();

				foreach (var project in ProjectReportMessageData.Details.Values)
				{
					if (!projectAssignements.ContainsKey(project))
					{
						projectAssignements.Add(project, new Dictionary<string, int>());
					}

					// First pass: project-level assignments. Employees who also have task dates
					// are left to the second pass, so project-only employees come first in the
					// rows.
					foreach (var employee in project.ProjectEmployeeAssignments)
					{
						if (!(project.TaskEmployeeAssignmentsDictionary.ContainsKey(employee.MitarbeiterId))
							&& !(projectAssignements[project].ContainsValue(employee.MitarbeiterId)))
						{
                            string employeeName = GetEmployeeName(employee.MitarbeiterId);

                            // Appends a counter until the name is free. Three employees all named
                            // "Doe, Jane" get the keys "Doe, Jane", "Doe, Jane1" and "Doe, Jane2".
                            // Only the employee id goes into the row list.
                            int i = 0;
                            while (projectAssignements[project].ContainsKey(employeeName + (i == 0 ? "" : i.ToString())))
                            {
                                i++;
                            }

                            projectAssignements[project].Add(employeeName + (i == 0 ? "" : i.ToString()), employee.MitarbeiterId);
						    assignments.Add(new KeyValuePair<ProjectDetailsMessageData, int>(project, employee.MitarbeiterId));
						}
					}

					// Second pass: task-level assignments. The ContainsValue check adds each
					// employee id once, even when it appears in several task assignments.
					foreach (var employeeTask in project.TaskEmployeeAssignments)
					{
						if (!(projectAssignements[project].ContainsValue(employeeTask.EmployeeId)))
						{
                            string employeeName = GetEmployeeName(employeeTask.EmployeeId);

						    int i = 0;
                            while (projectAssignements[project].ContainsKey(employeeName + (i == 0 ? "" : i.ToString())))
						    {
						        i++;
						    }

                            projectAssignements[project].Add(employeeName + (i == 0 ? "" : i.ToString()), employeeTask.EmployeeId);
                            assignments.Add(new KeyValuePair<ProjectDetailsMessageData, int>(project, employeeTask.EmployeeId));
						}
					}
				}
			}

            // The Project sheet opens first only when the template shows the project register and
            // the caller did not ask for the first visible sheet to be activated.
            Sheets["Project"].FirstActiveSheet = !activateFirstVisible && ((ExcelProjectReportTemplateData)Template).ShowProjectRegister;
            Sheets["Project"].Entities = ProjectReportMessageData.Details.Values;
		    // The State sheet lists the same project details as the Project sheet, one row per
		    // project.
		    Sheets["State"].Entities = ProjectReportMessageData.Details.Values;

		    // Replaces the FirstActiveSheet value set when the sheets were built with the same
		    // expression the Project sheet uses.
		    Sheets["State"].FirstActiveSheet = !activateFirstVisible && ((ExcelProjectReportTemplateData)Template).ShowProjectRegister;
			// Assignment rows are KeyValuePair objects; GetExcelRowValue picks out this type and
			// passes the pair's employee id through.
			Sheets["Assignment"].Entities = assignments;
			// Removing first and then adding keeps a single subscription when CreateReport runs
			// several times, because removing a handler that is not attached does nothing.
			FinishedSheet -= ExcelProjectReportFinishedSheet;
            FinishedSheet += ExcelProjectReportFinishedSheet;
            // Hands the prepared sheets to the overload that takes only the activation flag.
            CreateReport(activateFirstVisible);
        }



        /// <summary>
        /// Colours one cell blue (RGB 0, 0, 192), and only on the sheet named "Project" when UseFgr
        /// is set and the FgRp or FgR column is visible. The cell is in the row after HeaderRow, in
        /// the FgRp column when UseFgRpFirst is active and in the FgRgk column otherwise. It writes
        /// through CurrentSheet, not the sheet argument. As elsewhere in this class, the code adds
        /// 1 to ColumnIndex when addressing a cell.
        /// </summary>
        public  void ExcelProjectReportFinishedSheet(Sheet sheet, BaseReportSheet baseSheet, SpreadsheetWriter writer)
        {
            if (UseFgr)
            {
                if (
                    Columns["FgRp"].ExcelVisible ||
                    Columns["FgR"].ExcelVisible)
                {
                    if (baseSheet.Name == "Project")
                    {
                        CurrentSheet.Cell(HeaderRow + 1, 
                            (OptionActive("UseFgRpFirst")
                            ? Columns["FgRp"].ColumnIndex
                            : Columns["FgRgk"].ColumnIndex)
                            + 1).FontColor = System.Drawing.Color.FromArgb(0, 0, 192).ToArgb();
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// Null until LoadReportData runs; GetEmployeeName and GetEmployeeString read
        /// EmployeeAssignmentNames from it, so they need the data to be loaded first.
        /// </summary>
        public ProjectReportMessageData ProjectReportMessageData { get; set; }

        #endregion

        #region Load

        /// <summary>
        /// Only stores its arguments; it makes no calls, so it has no order requirement of its own.
        /// </summary>
        public void Initialize(
            PrimeSettings initializedPrimeSettings,
            EmployeePrivileges initializedEmployeePrivileges,
            IProjectService initializedProjectService,
            ICacheManager initializedCacheManager)
        {
            projectService = initializedProjectService;
            cacheManager = initializedCacheManager;
            PrimeSettings = initializedPrimeSettings;
            EmployeePrivileges = initializedEmployeePrivileges;
        }

        /// <summary>
        /// Cache reads need Initialize to have run. Phase Ids that repeat are skipped, but
        /// categories uses Add, which throws ArgumentException if the cache returns the same
        /// category Id twice. Employee is assigned before DeterminePrivileges runs.
        /// </summary>
        public void LoadCommonData(Employee employee)
        {
            ProjectPhases = new Dictionary<int, ProjektPhaseData>();
            foreach (var projectPhase in cacheManager.ProjectPhaseCache.GetAll())
            {
                if (!ProjectPhases.ContainsKey(projectPhase.Id))
                {
                    ProjectPhases.Add(projectPhase.Id, projectPhase);
                }
            }

            categories = new Dictionary<int, CategoryData>();
            Employee = employee;
            foreach (var category in cacheManager.CategoryCache.GetAll())
            {
                categories.Add(category.Id, category);
            }
            DeterminePrivileges();
        }

        public void LoadFormData()
        {
        }

        /// <summary>
        /// Each boolean argument is an OR over the visibility of the columns, or the activity of
        /// the options, that need one part of the data, so the service is asked only for what the
        /// report will show. Columns is read here before CreateExcelProjectReportColumnsByTemplate
        /// runs at the end of this method.
        /// </summary>
        public void LoadReportData()
        {
            ProjectReportMessageData = projectService.GetProjectDetailsMessageDataByProjectIds(
                Projects,
                
                Columns["StartDate"].ExcelVisible || Columns["EndDate"].ExcelVisible ||
                Columns["PlannedEffort"].ExcelVisible || Columns["PlannedEffortHours"].ExcelVisible ||
                Columns["BookedEffort"].ExcelVisible || Columns["BookedEffortHours"].ExcelVisible ||
                Columns["DirectBookings"].ExcelVisible || Columns["DirectBookingsHours"].ExcelVisible ||
                Columns["EffortDiff"].ExcelVisible || Columns["EffortDiffHours"].ExcelVisible ||
                Columns["FgRp"].ExcelVisible || Columns["FgR"].ExcelVisible || Columns["Offset"].ExcelVisible ||
                Columns["PlannedCosts"].ExcelVisible || Columns["PlannedPrice"].ExcelVisible,

                Columns["FirstBooking"].ExcelVisible || Columns["LastBooking"].ExcelVisible,

                Columns["State"].ExcelVisible || Columns["OfferedEffort"].ExcelVisible ||
                Columns["OfferedPrice"].ExcelVisible ||
                OptionActive("ShowAssignmentRegister") || Columns["ShowStateRegister"].ExcelVisible,
                Columns["BookedEffort"].ExcelVisible || Columns["BookedEffortHours"].ExcelVisible ||
                Columns["EffortDiff"].ExcelVisible || Columns["EffortDiffHours"].ExcelVisible ||
                Columns["FgRp"].ExcelVisible|| 
                Columns["FgR"].ExcelVisible,
                OptionActive("ShowAssignmentRegister") || 
                Columns["ResponsibleEmployees"].ExcelVisible || Columns["ResponsibleEmployeesUsernames"].ExcelVisible ||
                Columns["AssignedEmployees"].ExcelVisible || Columns["AssignedEmployeesUsernames"].ExcelVisible,

                OptionActive("ShowAssignmentRegister"),

                Columns["ShowArea"].ExcelVisible && (WithIntern || WithProducts)
                || Columns["ShowCategory"].ExcelVisible && WithCategories
                ||Columns["CustomerDescription"].ExcelVisible
                || Columns["CustomerNickName"].ExcelVisible,

                Columns["ActualPrices"].ExcelVisible && ViewPrices && TasksUseCostsPrices
                || Columns["ActualCosts"].ExcelVisible && ViewCosts && TasksUseCostsPrices
                );

            // Sorts the loaded projects' customers into three kinds: product and not hidden,
            // non-product and not hidden, and hidden (a hidden product counts only as hidden). The
            // kinds found decide the CustomerString label.
            if (Columns["CustomerDescription"].ExcelVisible)
            {
                var withCustomer = false;
                var withProduct = false;
                var withIntern = false;

                foreach (var detail in ProjectReportMessageData.Details.Values)
                {
                    if (cacheManager.CustomerCache.Get(detail.Project.CustomerId).CustomerIsProduct && !cacheManager.CustomerCache.Get(detail.Project.CustomerId).IsHidden)
                    {
                        withProduct = true;
                    }
                    if (!cacheManager.CustomerCache.Get(detail.Project.CustomerId).CustomerIsProduct && !cacheManager.CustomerCache.Get(detail.Project.CustomerId).IsHidden)
                    {
                        withCustomer = true;
                    }
                    if (cacheManager.CustomerCache.Get(detail.Project.CustomerId).IsHidden)
                    {
                        withIntern = true;
                    }

                    // Once all three kinds have been seen the result cannot change, so the loop
                    // stops early.
                    if (withCustomer && withIntern && withProduct) { break; }
                }

                // Labels are joined with " / " in a fixed order. Products plus hidden customers
                // give "Produkt / Internes Projekt"; all three kinds give "Kunde / Produkt /
                // Internes Projekt".
                CustomerString = string.Empty;

                if (withCustomer)
                {
                    CustomerString = "Kunde";
                }
                if (withProduct)
                {
                    CustomerString = CustomerString + (CustomerString == string.Empty ? string.Empty : " / ") + "Produkt";
                }
                if (withIntern)
                {
                    CustomerString = CustomerString + (CustomerString == string.Empty ? string.Empty : " / ") + "Internes Projekt";
                }

                // With no project details at all, no flag is set and the label falls back to
                // "Kunde".
                if (CustomerString == string.Empty)
                {
                    CustomerString = "Kunde";
                }
            }

            // Builds the formats, columns and sheets only after the data is loaded; the false
            // argument goes to CreateColumnsFromTemplate as reapplyTemplate.
            CreateExcelProjectReportColumnsByTemplate(false);
        }

        #endregion

        #region Excel

        /// <summary>
        /// Replaces Sheets with a new dictionary holding exactly the keys "Project", "State" and
        /// "Assignment", which CreateReport indexes directly. Because it is a new dictionary, any
        /// entities set on the previous one are gone.
        /// </summary>
        public void CreateExcelProjectReportColumnsByTemplate(bool reapplyTemplate)
        {
            CreateFormats(OptionActive("ShowRedFields"));
            // For example, EntryPercent true with the UseFgr option off gives true; if either
            // condition fails, the result is false.
            UseFgr = PrimeSettings.EntryPercent && !OptionActive("UseFgr");

            CreateColumnsFromTemplate(reapplyTemplate);

            Sheets = new Dictionary<string, BaseReportSheet>();
            // The description carries the current date in short format. Visibility and
            // first-active state follow the template's ShowProjectRegister, and both the pivot and
            // the stacked bar chart follow ShowPivotPlannedActual.
            Sheets.Add("Project", new BaseReportSheet {
                Name = "Project",
                Title = "Projekte",
                Description = "Projektübersicht - " + DateTime.Now.ToShortDateString(),
                FirstActiveSheet = ((ExcelProjectReportTemplateData)Template).ShowProjectRegister,
                IsVisible = ((ExcelProjectReportTemplateData)Template).ShowProjectRegister,
                CreatePivot = ((ExcelProjectReportTemplateData)Template).ShowPivotPlannedActual,
                AddChart = ((ExcelProjectReportTemplateData)Template).ShowPivotPlannedActual,
                ChartType = ExcelChartType.BarStacked,
                ChartFontSize = 8
            });
            // Visible when the ShowStateRegister option is active; it opens first only when the
            // project register is hidden.
            Sheets.Add("State", new BaseReportSheet
            {
                Name = "State",
                Title = "Status",
                Description = "Statustübersicht  - " + DateTime.Now.ToShortDateString(),
                FirstActiveSheet = ! ((ExcelProjectReportTemplateData)Template).ShowProjectRegister && OptionActive("ShowStateRegister"),
                IsVisible = OptionActive("ShowStateRegister"),
                CreatePivot = false,
                AddChart = false,
                ChartType = -1,
                ChartFontSize = -1
            });
			// Visible only with the ShowAssignmentRegister option; FirstActiveSheet is left at its
			// default.
			Sheets.Add("Assignment", new BaseReportSheet
			{
				Name = "Assignment",
				Title = "Zuweisungen",
				Description = "Zuweisungs�bersicht  - " + DateTime.Now.ToShortDateString(),
				IsVisible = OptionActive("ShowAssignmentRegister"),
				CreatePivot = false,
				AddChart = false,
				ChartType = -1,
				ChartFontSize = -1
			});
	    }

        /// <summary>
        /// Routes each row object by its runtime type. Project rows pass employee id -1, assignment
        /// pairs pass their employee id, and strings pass a null project with id 0. Any other type
        /// goes to the base implementation. With a null project, only columns that never read the
        /// project, such as ReportTitle, can resolve.
        /// </summary>
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            if (data is ProjectDetailsMessageData)
            {
                return GetExcelRowValue(column, data as ProjectDetailsMessageData, -1, string.Empty);
            }

            // Matches the boxed KeyValuePair entities of the Assignment sheet.
            if (data is KeyValuePair<ProjectDetailsMessageData, int>)
            {

                KeyValuePair<ProjectDetailsMessageData, int> assign = (KeyValuePair<ProjectDetailsMessageData, int>)data;

				return GetExcelRowValue(column, assign.Key, assign.Value, string.Empty);
            }
	        if (data is string)
	        {
				return GetExcelRowValue(column, null, 0, (string)data);
	        }
            return base.GetExcelRowValue(column, data);
        }

        /// <summary>
        /// Divisor applied to FgrgSum, Fgrg and Probability before they are shown or used in the
        /// estimates.
        /// </summary>
        const int Factor = 100;

        /// <summary>
        /// First derives the estimate values for a non-null project, then chooses a value by column
        /// name. Unknown names throw. Under ShowFormulas, many columns return a formula that points
        /// at other columns of the same row, so those columns must exist in Columns.
        /// </summary>
        public object GetExcelRowValue(ReportColumnTemplateView column, ProjectDetailsMessageData project, int employeeId, string value)
        {
            // These zero defaults are what the computed columns return when the project is null.
            decimal timeQuotionPlanedActual = 0;
            decimal tempFgr = 0;
            decimal? tempFgrp = 0;
            decimal tempFgrk = 0;
            decimal tempOffset = 0;
            decimal tempEstimatedTotal = 0;
            decimal tempEstimatedTotalRest = 0;
            decimal tempEstimatedTotalDiff = 0;

            if (project != null)
            {
                //Zeitquote (Pt)
                timeQuotionPlanedActual = (project.ProjectTask != null && project.ProjectTask.Effort > 0 ? (Decimal)project.TotalBookedTime / project.ProjectTask.Effort : 0);

                //FgRp
                tempFgrp =  project.FgrgSum / Factor;

                // The task's own Fgrg wins only when UseFgRpFirst is active, UseFgr is set and the
                // task has a value. Otherwise the project sum is used, and booked over planned
                // only when that sum is null.
                if (this.OptionActive("UseFgRpFirst") && this.UseFgr && project.ProjectTask != null && project.ProjectTask.Fgrg != null)
                {
                    tempFgr = project.ProjectTask.Fgrg.Value / Factor;
                }
                else
                {
                    tempFgr = tempFgrp ?? timeQuotionPlanedActual;
                }

                // Caps the fraction at 1; there is no lower bound.
                tempFgr = (tempFgr > 1 ? 1 : tempFgr);

                // With planned effort and bookings, the value is quota / fraction - 1, or -1 when
                // the fraction is 0. With planned effort and no bookings, it is the fraction
                // itself (0 if not positive). Without planned effort, it is 1 - fraction when
                // something is booked, else 0. Example: effort 600, booked 300 and fraction 0.4
                // give 0.5 / 0.4 - 1 = 0.25.
                tempFgrk = (project.ProjectTask != null && project.ProjectTask.Effort > 0 ?
                    (project.TotalBookedTime > 0 ? (tempFgr > 0 ? timeQuotionPlanedActual / tempFgr : 0)-1 : (tempFgr > 0 ? tempFgr : (Decimal)0)
                     ) :
                    (project.TotalBookedTime > 0 ? 1-tempFgr : 0)
                );

                tempEstimatedTotal = ( project.ProjectTask != null ? project.ProjectTask.Effort : 0 );

                // If both are zero, the result is 0. With planned effort, no bookings and a
                // fraction, it is effort minus effort times the fraction. With planned effort
                // otherwise, it is effort times (1 + offset). Without effort, it is booked /
                // fraction, or just booked. Continuing the example, 600 + 600 * 0.25 = 750; with
                // no effort, booked 300 and fraction 0.6 give 500.
                tempEstimatedTotalRest = 
                    (tempEstimatedTotal + project.TotalBookedTime == 0) ? 0 :
                    (
                       (tempEstimatedTotal > 0 && project.TotalBookedTime == 0 && tempFgr > 0) ? tempEstimatedTotal - (tempEstimatedTotal * tempFgr) :
                       (tempEstimatedTotal > 0) ? tempEstimatedTotal + (tempEstimatedTotal * tempFgrk) : 
                       (tempFgr > 0) ? (Decimal)project.TotalBookedTime / tempFgr : project.TotalBookedTime
                    );

                // Remaining estimate, never below 0; in the example, 750 - 300 = 450.
                tempEstimatedTotalDiff =   tempEstimatedTotalRest - project.TotalBookedTime;
                tempEstimatedTotalDiff = (tempEstimatedTotalDiff < 0 ? 0 : tempEstimatedTotalDiff );
                
                // Planned minus estimated total, which can be negative: 600 - 750 = -150 in the
                // example.
                tempOffset = (project.ProjectTask != null ? project.ProjectTask.Effort : 0) - tempEstimatedTotalRest;
            }

            switch (column.Name)
            {

                case "ReportTitle":
                    // Reads the description of the sheet being written, so every row of a sheet
                    // shows the same title text.
                    return Sheets[ActiveSheet].Description;


                case "ShowArea":
                    // Product customers show "Produkt"; other customers show "Intern" when their
                    // Id is 1 and "Kunde" otherwise.
                    return (!cacheManager.CustomerCache.Get(project.Project.CustomerId).CustomerIsProduct) ? (cacheManager.CustomerCache.Get(project.Project.CustomerId).Id != 1 ? "Kunde" : "Intern") : "Produkt";

                case "ShowCategory":

                    // For customer Id 1 with a project category, the category comes from the local
                    // categories lookup, whose indexer throws if the Id is missing. Otherwise the
                    // customer's category is fetched through the cache. When none is found, the
                    // fallback is "K.A.", or "Intern" for customer Id 1.
                    CategoryData category = null;
                    if (
                        cacheManager.CustomerCache.Get(project.Project.CustomerId).Id == 1
                        && project.Project.CategoryId != null)
                    {
                        category = categories[project.Project.CategoryId.Value];
                    }
                    else
                    {
                        var categoryId = cacheManager.CustomerCache.Get(project.Project.CustomerId).CategoryId;
                        category = cacheManager.CategoryCache.Get(categoryId);
                    }
                    return (category != null ? category.Name : (cacheManager.CustomerCache.Get(project.Project.CustomerId).Id != 1 ? "K.A." : "Intern"));

                case "CustomerDescription":
                    return cacheManager.CustomerCache.Get(project.Project.CustomerId).Bezeichnung;
                case "CustomerNickName":
                    return cacheManager.CustomerCache.Get(project.Project.CustomerId).Kuerzel;
                case "Description":
                    return project.Project.Name;
                case "Number":
                    return project.Project.Number;
                case "State":
                    // Status must be a key of ProjectPhases, so LoadCommonData has to have run.
                    return (project.Project != null ? ProjectPhases[project.Project.Status].Bezeichnung : string.Empty);


                case "EmployeeName":
                    // Gives "First Last", while GetEmployeeName gives "Last, First". Project rows
                    // pass -1, so these columns resolve only on assignment rows.
                    return ProjectReportMessageData.EmployeeAssignmentNames[employeeId]["FirstName"] + " " + ProjectReportMessageData.EmployeeAssignmentNames[employeeId]["LastName"]; // Name
                case "EmployeeUserName":
                    return ProjectReportMessageData.EmployeeAssignmentNames[employeeId]["UserName"]; // Username

                // Shows the earlier of the project start and the employee's task start (entry 0).
                // If the project has no start but the employee has task dates, the task start is
                // used. Example: project start 1 March and task start 15 February give 15
                // February.
                case "From":
                    return
                            project.Project.StartDate != null || !project.TaskEmployeeAssignmentsDictionary.ContainsKey(employeeId) ?
                            (project.TaskEmployeeAssignmentsDictionary.ContainsKey(employeeId) && project.TaskEmployeeAssignmentsDictionary[employeeId][0] != null && project.TaskEmployeeAssignmentsDictionary[employeeId][0].Value < project.Project.StartDate.Value ? project.TaskEmployeeAssignmentsDictionary[employeeId][0] : project.Project.StartDate) :
                            project.TaskEmployeeAssignmentsDictionary[employeeId][0] as object;

                // The same rule mirrored: the later of the project finish and the employee's task
                // finish (entry 1), or the task finish alone when the project has none.
                case "To":
                    return
                            project.Project.FinishDate != null || !project.TaskEmployeeAssignmentsDictionary.ContainsKey(employeeId) ?
                            (project.TaskEmployeeAssignmentsDictionary.ContainsKey(employeeId) && project.TaskEmployeeAssignmentsDictionary[employeeId][1] != null && project.Project.FinishDate != null && project.TaskEmployeeAssignmentsDictionary[employeeId][1].Value > project.Project.FinishDate ? project.TaskEmployeeAssignmentsDictionary[employeeId][1] : project.Project.FinishDate) :
                            project.TaskEmployeeAssignmentsDictionary[employeeId][1] as object;

                case "Active":
                    return project.Project.IsActive ? "ja" : "nein";
                case "Posibility":
                    return (project.Project != null ? project.Project.Probability / Factor : 0);

                // Each column reads one fixed key from 0 to 10. The Count check treats the entries
                // as consecutive from 0 and returns null when there are too few.
                case "AskedForAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 0) ? project.ProjectStatesDictionary[0].Date : (DateTime?)null;
                case "OfferedTill":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 1) ? project.ProjectStatesDictionary[1].Date : (DateTime?)null;
                case "OfferedAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 2) ? project.ProjectStatesDictionary[2].Date : (DateTime?)null;
                case "OrderGivenAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 3) ? project.ProjectStatesDictionary[3].Date : (DateTime?)null;
                case "ProcessingSince":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 4) ? project.ProjectStatesDictionary[4].Date : (DateTime?)null;
                case "FinishedTill":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 5) ? project.ProjectStatesDictionary[5].Date : (DateTime?)null;
                case "FinishedAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 6) ? project.ProjectStatesDictionary[6].Date : (DateTime?)null;
                case "ChargedAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 7) ? project.ProjectStatesDictionary[7].Date : (DateTime?)null;
                case "GuaranteedTill":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 8) ? project.ProjectStatesDictionary[8].Date : (DateTime?)null;
                case "DiscontinuedAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 9) ? project.ProjectStatesDictionary[9].Date : (DateTime?)null;
                case "CanceledAt":
                    return (project.ProjectStatesDictionary != null && project.ProjectStatesDictionary.Count > 10) ? project.ProjectStatesDictionary[10].Date : (DateTime?)null;

                case "StartDate":
                    return project.ProjectTask == null ? (DateTime?)null : project.ProjectTask.StartDate;
                case "EndDate":
                    return project.ProjectTask == null ? (DateTime?)null : project.ProjectTask.FinishDate;

                case "FirstBooking":
                    return project.MinTimeRecord;
                case "LastBooking":
                    return project.MaxTimeRecord;

                case "OfferedEffort":
                    // Divides minutes by 60 to get hours, then by HoursPerDay to get days: 960
                    // minutes with 8 hours per day gives 16 hours, or 2 days. Booked times are
                    // cast to Decimal before dividing; offered and planned efforts are not. Every
                    // booked value is 0 when the project has no task.
                    return project.Project != null ? project.Project.EffortOffer / 60 / HoursPerDay : 0;
                case "OfferedEffortHours":
                    return project.Project != null ? project.Project.EffortOffer / 60 : 0;
                case "PlannedEffort":
                    return project.ProjectTask != null ? project.ProjectTask.Effort / 60 / HoursPerDay : 0;
                case "PlannedEffortHours":
                    return project.ProjectTask != null ? project.ProjectTask.Effort / 60 : 0;
                case "BookedEffort":
                    return project.ProjectTask != null ? (Decimal)project.TotalBookedTime / 60 / HoursPerDay : 0;
                case "BookedEffortHours":
                    return project.ProjectTask != null ? (Decimal)project.TotalBookedTime / 60 : 0;
                case "DirectBookings":
                    return project.ProjectTask != null ? (Decimal)project.ProjectTask.BookedTime / 60 / HoursPerDay : 0;
                case "DirectBookingsHours":
                    return project.ProjectTask != null ? (Decimal)project.ProjectTask.BookedTime / 60 : 0;

                case "EffortDiff":
                    // The formula subtracts booked from planned in the same row: {0} is RowIndex +
                    // 1, and {1} and {2} are GetExcelColumn results for the two columns'
                    // ColumnIndex + 1. The computed path does the same subtraction in days.
                    return OptionActive("ShowFormulas") ? String.Format("={1}{0}-{2}{0}",
                        column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffort"].ColumnIndex + 1))
                        : project.ProjectTask != null ? (project.ProjectTask.Effort - (Decimal)project.TotalBookedTime) / 60 / HoursPerDay : 0;

                case "EffortDiffHours":
                    return OptionActive("ShowFormulas") ? String.Format("={1}{0}-{2}{0}",
                        column.RowIndex + 1,                        
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffortHours"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffortHours"].ColumnIndex + 1))
                        : project.ProjectTask != null ? (project.ProjectTask.Effort - (Decimal)project.TotalBookedTime) / 60 : 0;

                case "FgRp":
                    // A task whose Fgrg is null yields null, not 0.
                    return project.ProjectTask == null ? 0 : project.ProjectTask.Fgrg / Factor;
                case "FgRk":
                    // The formula divides booked by planned when planned is non-zero, using the
                    // hours columns when ShowHours is active and the day columns otherwise. The
                    // computed path returns the precomputed quota.
                    return OptionActive("ShowFormulas") ? String.Format("=if({2}{0},{1}{0}/{2}{0},0)",
                        column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(OptionActive("ShowHours") ? Columns["BookedEffortHours"].ColumnIndex + 1 : Columns["BookedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(OptionActive("ShowHours") ? Columns["PlannedEffortHours"].ColumnIndex + 1 : Columns["PlannedEffort"].ColumnIndex + 1)
                        ) : project.ProjectTask != null ? timeQuotionPlanedActual : 0;
                case "FgRgk":
                    return project.ProjectTask == null ? 0 : tempFgrp;

                case "FgR":
                    // The formula tries the sources in priority order, taking the first non-zero
                    // one: FgRp, then FgRgk, then FgRk when UseFgRpFirst and UseFgr apply; FgRgk,
                    // then FgRk under UseFgr alone; otherwise FgRk. It then caps the result with
                    // Min(…,1), matching the computed tempFgr.
                    if (OptionActive("ShowFormulas"))
                    {
                        string tempadd = (OptionActive("UseFgRpFirst") && UseFgr) ? String.Format("if({1}{0},{1}{0},if({2}{0},{2}{0},{3}{0}))",
                            column.RowIndex + 1,
                            Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRp"].ColumnIndex + 1),
                            Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRgk"].ColumnIndex + 1),
                            Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRk"].ColumnIndex + 1)
                            )
                            :
                            UseFgr ? String.Format("if({1}{0},{1}{0},{2}{0})",
                                column.RowIndex + 1,
                                Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRgk"].ColumnIndex + 1),
                                Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRk"].ColumnIndex + 1)
                                ) : String.Format("{1}{0}",
                                column.RowIndex + 1,
                                Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRk"].ColumnIndex + 1));
                        return "=Min(" + tempadd + ",1)";
                    }
                    else
                    {
                        return tempFgr;
                    }


                case "Offset":
                    // Mirrors the tempFgrk rules in Excel, with {3} the FgRk column and {4} the
                    // FgR column. For planned and booked, a ColumnIndex of 0 switches to the
                    // matching hours column.
                    return OptionActive("ShowFormulas") ? String.Format(
                        "=If({1}{0}, If({2}{0},({3}{0}/{4}{0})-1,If({4}{0},{4}{0},0)),If({2}{0},1-{4}{0},0))",
                          column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffort"].ColumnIndex == 0 ? Columns["PlannedEffortHours"].ColumnIndex + 1 : Columns["PlannedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffort"].ColumnIndex == 0 ? Columns["BookedEffortHours"].ColumnIndex + 1 : Columns["BookedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgRk"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgR"].ColumnIndex + 1)
                        ) : tempFgrk;

                case "PrognoseTotal":
                    // Mirrors tempEstimatedTotalRest as nested Ifs: {1} planned, {2} booked, {3}
                    // FgR and {4} Offset. The computed path converts the estimate to days.
                    return OptionActive("ShowFormulas") ? String.Format("=If({1}{0}+{2}{0}=0,0,If(And({1}{0},{2}{0}=0,{3}{0}),{1}{0}-({1}{0}*{3}{0}),If({1}{0},{1}{0}+{1}{0}*{4}{0},If({3}{0},{2}{0}/{3}{0},{2}{0}))))",
                        column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgR"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["Offset"].ColumnIndex + 1)
                        ) : tempEstimatedTotalRest / 60 / HoursPerDay;

                case "PrognoseTotalHours":
                    // The same formula built on the hours columns; the computed path divides by 60
                    // only.
                    return OptionActive("ShowFormulas") ? String.Format("=If({1}{0}+{2}{0}=0,0,If(And({1}{0},{2}{0}=0,{3}{0}),{1}{0}-({1}{0}*{3}{0}),If({1}{0},{1}{0}+{1}{0}*{4}{0},If({3}{0},{2}{0}/{3}{0},{2}{0}))))",
                        column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffortHours"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffortHours"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["FgR"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["Offset"].ColumnIndex + 1)
                        ) : tempEstimatedTotalRest / 60;

                case "PrognoseRest":
                    // Max(total - booked, 0) matches the zero clamp on tempEstimatedTotalDiff.
                    return OptionActive("ShowFormulas") ? String.Format("=Max({1}{0} - {2}{0},0)", column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PrognoseTotal"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffort"].ColumnIndex + 1)
                        ) : tempEstimatedTotalDiff / 60 / HoursPerDay ;

                case "PrognoseRestHours":
                    return OptionActive("ShowFormulas") ? String.Format("=Max({1}{0} - {2}{0},0)", column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PrognoseTotalHours"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["BookedEffortHours"].ColumnIndex + 1)
                        ) : tempEstimatedTotalDiff / 60;

                case "PrognoseDiff":
                    // Planned minus the estimated total matches tempOffset, so the result can be
                    // negative.
                    return OptionActive("ShowFormulas") ? String.Format("={1}{0}-{2}{0}", column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffort"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PrognoseTotal"].ColumnIndex + 1)
                        ) : tempOffset / 60 / HoursPerDay;

                case "PrognoseDiffHours":
                    return OptionActive("ShowFormulas") ? String.Format("={1}{0}-{2}{0}", column.RowIndex + 1,
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PlannedEffortHours"].ColumnIndex + 1),
                        Prime.GenericReporting.Sheets.ExcelHelper.GetExcelColumn(Columns["PrognoseTotalHours"].ColumnIndex + 1)
                        ) : tempOffset / 60;

                case "HourlyWageRate":
                    // Turns the hourly rate into a day rate: 100 per hour with 8 hours per day
                    // gives 800.
                    return project.Project.Stundensatz * HoursPerDay;

                case "HourlyWageRateHours":
                    return project.Project.Stundensatz;

                case "OfferedPrice":
                    return project.Project != null ? project.Project.PriceOffer : 0;

                case "PlannedCosts":
                    return project.ProjectTask != null ? project.ProjectTask.Costs : 0;

                case "PlannedPrice":
                    return project.ProjectTask != null ? project.ProjectTask.Price : 0;

                case "ActualPrices":
                    return project.ActualPrices;

                case "ActualCosts":
                    return project.ActualCosts;


                case "ResponsibleEmployees":
                    // The four employee columns differ only in whether they keep role-1 employees
                    // alone and whether they use user names.
                    return GetEmployeeString(project, true, false);

                case "ResponsibleEmployeesUsernames":
                    return GetEmployeeString(project, true, true);

                case "AssignedEmployees":
                    return GetEmployeeString(project, false, false);

                case "AssignedEmployeesUsernames":
                    return GetEmployeeString(project, false, true);


                case "CreatedAt":
                    return project.Project.CreateDate;
                case "CreatedBy":
                    // Resolves the stored creator and changer through the cache manager's employee
                    // description.
                    return cacheManager.GetEmployeeDescription(project.Project.CreatedBy);
                case "ChangedAt":
                    return project.Project.ChangeDate;
                case "ChangedBy":
                    return cacheManager.GetEmployeeDescription(project.Project.ChangedBy);

                case "DelegatedBy":
                    return project.Project.VermitteltVon;
                case "Note":
                    return project.Project.Notice;
                case "BlueAntId":
                    return project.Project.BlueAntId;

                default:
                    // Every column name reaching this overload must have a case above; any other
                    // name stops the report with this exception.
                    throw new Exception("did not find" + column.Name);
            }
        }

        /// <summary>
        /// Lists the project's employees once each, separated by "; ", keeping only active,
        /// non-deleted entries (and with responsible, only Rolle 1). Names get the same numeric
        /// suffixes as the assignment rows. A line break follows the entry that brings the text to
        /// at least 50, 100, 150… characters.
        /// </summary>
        private string GetEmployeeString(ProjectDetailsMessageData project, bool responsible, bool username)
        {
            string assignment = string.Empty;
            int rows = 1;
            var processedEmployeeList = new Dictionary<string, int>();
            var processedProjectEmployees = new Dictionary<int, ProjectRefEmployeeData>();
            // The ContainsValue check keeps the first assignment per employee id, so the Add into
            // processedProjectEmployees cannot hit a duplicate key.
            foreach (var assign in project.ProjectEmployeeAssignments)
            {
                if (!processedEmployeeList.ContainsValue(assign.MitarbeiterId))
                {
                    var employeeName = username ? ProjectReportMessageData.EmployeeAssignmentNames[assign.MitarbeiterId]["UserName"] : GetEmployeeName(assign.MitarbeiterId);

                    int i = 0;
                    while (processedEmployeeList.ContainsKey(employeeName + (i == 0 ? "" : i.ToString())))
                    {
                        i++;
                    }

                    processedEmployeeList.Add(employeeName + (i == 0 ? "" : i.ToString()), assign.MitarbeiterId);
                    processedProjectEmployees.Add(assign.MitarbeiterId, assign);
                }
            }

            foreach (var assign in processedEmployeeList)
            {
                var refEmployee = processedProjectEmployees[assign.Value];
                if ((refEmployee.Aktiv && !refEmployee.Deleted))
                {
                    string empName = assign.Key;
                    if (responsible)
                    {
                        if (refEmployee.Rolle != 1)
                        {
                            continue;
                        }
                    }

                    assignment += empName + "; ";

                    // Example: when the text reaches 52 characters, "\n" is appended and the next
                    // break waits for 100, counting everything written so far, newlines included.
                    if (assignment.Length >= rows * 50)
                    {
                        assignment += "\n";
                        rows++;
                    }
                }
            }

            //clean the string form *junk* chars
            if (assignment.EndsWith("\n")) { assignment = assignment.Substring(0, assignment.Length - 2); }
            // These trims remove the trailing separator. "A; B; " becomes "A; B". After a final
            // wrap, the newline check has already turned "A; B; \n" into "A; B;", and the last
            // check drops the ";".
            if (assignment.EndsWith("; ")) { assignment = assignment.Substring(0, assignment.Length - 2); }
            if (assignment.EndsWith(";")) { assignment = assignment.Substring(0, assignment.Length - 1); }

            return assignment;
        }

		/// <summary>
		/// Gives "Last, First" and needs an entry for the id with LastName and FirstName keys. It
		/// serves both the name keys in CreateReport and GetEmployeeString's non-username lists.
		/// </summary>
		public string GetEmployeeName(int employeeId)
		{
			return ProjectReportMessageData.EmployeeAssignmentNames[employeeId]["LastName"] + ", " + ProjectReportMessageData.EmployeeAssignmentNames[employeeId]["FirstName"]; // Name
		}

        #endregion
    }
}
