/*
 * Builds a one-sheet booking summary for one employee over a period, with one row per time record
 * plus a grand-total row. CreateReport loads time records and distance/cost statistics, turns each
 * record into hours and a percentage share of the total, defines the template columns and the
 * "Bookings" sheet, and renders it. After the sheet is written,
 * GarritixReport2Controller_FinishedSheet fills the rows around the table with the title, the
 * header entries, kilometres, costs and a period/department/person label. The handler reads the
 * fields that CreateReport sets (headerDict, dateState, the dates, employeeId, gasData), and both
 * depend on Initialize having supplied the services and cache manager.
 */
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.GenericReporting.SpreadsheetGenerator;
using Prime.ListObjects;
using Prime.ServiceContracts;

namespace Prime.GenericReporting.Controller
{
    public class
        GarritixReport2Controller : BaseReportController
    {
        private IGasDayStatsService gasDayStatsService;
        private ITimeRecordListService timeRecordListService;
        private Employee userService;
        private ICacheManager cacheManager;
        /// <summary>
        /// Rows handed to the sheet; GetExcelRowValue receives each one and maps it to cells.
        /// </summary>
        private List<GarritixReport2Description> data;
        private Dictionary<string, string> headerDict;
        private DateTime dateFrom;
        private DateTime dateTo;
        /// <summary>
        /// Only the first selected employee is kept; it drives both the gas statistics and the name
        /// label in the finished-sheet handler.
        /// </summary>
        private int employeeId;
        private DatePartEnum dateState;
        private GasDayStatsData gasData;

        /// <summary>
        /// Erstellung des Garritix-Reports 2
        /// </summary>
        public void CreateReport(DatePartEnum dateState, DateTime dateFrom, DateTime dateTo, List<int> employees,
            List<int> projects, List<int> accountStates, List<int> accountProcesses, bool billed, bool unBilled,
            Dictionary<string, string> getHeaderDescription, bool onlyFinished)
        {
            // Percentage scale: every row's share is multiplied by it, and the total row shows it
            // directly as 100.
            int x = 100;
            this.dateState = dateState;
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            // With an empty list, employeeId keeps its earlier value, which is 0 on a fresh
            // instance.
            if (employees.Count > 0)
            {
                employeeId = employees[0];
            }
            gasData = gasDayStatsService.GetSumByDateRangeEmployeeId(dateFrom, dateTo, employeeId);
            var garritixReportMessageDatas = timeRecordListService.GetGarritixReportData(dateFrom, dateTo, employees,
                projects, accountStates, accountProcesses, billed, unBilled, onlyFinished);

            PreventFixation = true;
            DontCustomizeHeader = true;
            data = new List<GarritixReport2Description>();
            decimal fullValue = 0;
            // The total has to be complete before the row loop, because every row's percentage
            // divides by it.
            foreach (var item in garritixReportMessageDatas)
            {
                fullValue += item.Hours;
            }
            foreach (var m in garritixReportMessageDatas)
            {
                // Example: records of 90 and 30 give fullValue 120, so the first row gets Hours1 =
                // 1.5 and Hours2 = 90 / 120 * 100 = 75. If the records sum to zero, the decimal
                // division throws DivideByZeroException.
                data.Add(new GarritixReport2Description
                {
                    ProjectNumber1 = cacheManager.ProjectCache.Get(m.ProjectId).Number,
                    ProjectNumber2 = cacheManager.ProjectCache.Get(m.ProjectId).Number,
                    Hours1 = m.Hours / 60,
                    Hours2 = m.Hours / fullValue * x
                });
            }
            // The total row is always appended; with no records it shows 0 hours and 100.
            data.Add(new GarritixReport2Description
            {
                ProjectNumber1 = "Gesamtergebnis",
                ProjectNumber2 = string.Empty,
                Hours1 = fullValue / 60,
                Hours2 = x
            });

            Template = new ExcelOrganisationReportTemplateData();
            Template.Columns = new List<ReportColumnTemplateData>();
            Template.ColumnViews = new List<ReportColumnTemplateViewData>();
            Template.TemplateGuid = Guid.NewGuid();
            // Removing before adding keeps exactly one subscription when CreateReport runs again
            // on the same controller, so the footer is not written twice.
            FinishedSheet -= GarritixReport2Controller_FinishedSheet;
            FinishedSheet += GarritixReport2Controller_FinishedSheet;
            headerDict = getHeaderDescription;
            // The header count matches the last row the handler writes, which is entries + 6. With
            // 3 entries this loop adds Header0..Header6, and the two calls below add the rest.
            for (int i = 0; i < headerDict.Count + 4; i++)
            {
                AddHeader(Template.TemplateGuid, "Header" + i.ToString(), "Bookings");
            }
            // The name is built by string concatenation, not addition: with 3 entries it becomes
            // "Header32" and then "Header33", so it does not clash with the loop's names.
            AddHeader(Template.TemplateGuid, "Header" + headerDict.Count.ToString() + 2.ToString(), "Bookings");
            AddHeader(Template.TemplateGuid, "Header" + headerDict.Count.ToString() + 3.ToString(), "Bookings");

            ForceHeaders = true;
            // Column names must match the cases in GetExcelRowValue. The EmptyCol columns have no
            // case, so they fall to the default empty string and leave three blank columns between
            // hours and percentage.
            AddSimpleColumn(Template.TemplateGuid, "Project", "Zeilenbeschriftungen", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "Hours", "Summe von Hours", 0, "Bookings", "#,##0.00");
            AddSimpleColumn(Template.TemplateGuid, "EmptyCol1", "  ", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "EmptyCol2", "  ", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "EmptyCol3", "  ", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "Percent1", " ", 0, "Bookings","#,#0.0");
            AddSimpleColumn(Template.TemplateGuid, "PercentProject", " ", 0, "Bookings");

            CreateColumnsFromTemplate(true);

            Sheets = new Dictionary<string, BaseReportSheet>();
            Sheets.Add("Bookings",
                new BaseReportSheet
                {
                    Name = "Bookings",
                    Title = "SAP Rg Buch Fremde",
                    Description = "SAP Rg Buch Fremde",
                    FirstActiveSheet = true,
                    IsVisible = true,
                    CreatePivot = OptionActive("ShowPivot"),
                    AddChart = OptionActive("ShowPivot"),
                    ChartType = ExcelChartType.Pie,
                    ChartFontSize = 8
                });

            Sheets["Bookings"].Entities = data;

            // Every field the finished-sheet handler reads is assigned before this rendering call.
            CreateReport(true);
            FinalizeAndShow();
        }

        private void GarritixReport2Controller_FinishedSheet(Sheet sheet, BaseReportSheet baseSheet,
            SpreadsheetWriter writer)
        {
            int foot = 3;
            // Row 1 holds the sheet description as a title. Header entries start at row 3, leaving
            // row 2 empty, and foot ends one row past the last entry.
            CurrentSheet.Cell(1, 1).Value = baseSheet.Description;
            CurrentSheet.Cell(1, 1).FontSize = 14;
            CurrentSheet.Cell(1, 1).Bold = true;
            CurrentSheet.Cell(1, 1).AutoFitRow();
            foreach (var item in headerDict)
            {
                CurrentSheet.Cell(foot, 1).Value = item.Key;
                CurrentSheet.Cell(foot, 1).Bold = true;
                CurrentSheet.Cell(foot, 2).Value = item.Value;
                ++foot;
            }
            CurrentSheet.Range(foot + 5, 1, foot + 3, 8).Bold = true;


            // The label stays "Ungültiger Zeitraum" unless the range lies within one week in Week
            // mode or one calendar month in Month mode. Examples: week 7 gives the week-year
            // followed by "-07W", and month 3 gives the year followed by "-03M".
            var datesString = "Ungültiger Zeitraum";
            if (dateState == DatePartEnum.Week &&
                new WeekDay(dateFrom).GetWeekYear(dateFrom) == new WeekDay(dateTo).GetWeekYear(dateTo) &&
                new WeekDay(dateFrom).GetWeek(dateFrom) == new WeekDay(dateTo).GetWeek(dateTo))
            {
                datesString = new WeekDay(dateFrom).GetWeekYear(dateFrom) + "-" +
                              new WeekDay(dateFrom).GetWeek(dateFrom).ToString().PadLeft(2, '0') + "W";
            }
            if (dateState == DatePartEnum.Month && dateFrom.Year == dateTo.Year && dateFrom.Month == dateTo.Month)
            {
                datesString = dateFrom.Year + "-" + dateFrom.Month.ToString().PadLeft(2, '0') + "M";
            }
            // These two rows sit directly below the header entries and show the values from
            // gasData, loaded in CreateReport.
            CurrentSheet.Cell(foot + 1, 1).Value = "Gefahrene Km";
            CurrentSheet.Cell(foot + 1, 1).Bold = true;
            CurrentSheet.Cell(foot + 2, 1).Value = "Weitere Kosten EUR";
            CurrentSheet.Cell(foot + 2, 1).Bold = true;
            CurrentSheet.Cell(foot + 1, 2).Value = gasData.DrivenDistance;
            CurrentSheet.Cell(foot + 2, 2).Value = gasData.AdditionalCosts;
            CurrentSheet.Cell(foot + 1, 2).NumberFormat = "#,##0.00";
            CurrentSheet.Cell(foot + 2, 2).NumberFormat = "#,##0.00";
            // Appends "/Department/Last, First" for employeeId using three cache lookups.
            datesString += "/" + cacheManager.DepartmentCache.Get(cacheManager.EmployeeCache.Get(employeeId).DepartmentId).Name + "/" + cacheManager.EmployeeCache.Get(employeeId).LastName + ", " + cacheManager.EmployeeCache.Get(employeeId).FirstName;
            CurrentSheet.Cell(foot + 3, 7).Value = datesString;
            CurrentSheet.Cell(foot + 3, 7).Bold = true;
            // The end row simplifies to RowCount - 1, so column 1 is right-aligned from foot + 6
            // up to the row before RowCount.
            CurrentSheet.Range(foot + 6, 1, foot + RowCount - foot - 1, 1).AlignTextRight();
        }

        //Injection-function for general parameters
        public void Initialize(
            ICacheManager cacheManager,
            Employee initializedUserService,
            ITimeRecordListService initializedTimeRecordListService,
            IGasDayStatsService initializedGasDayStatsService)
        {
            // Must run before CreateReport or LoadCommonData, since both dereference these fields.
            this.cacheManager = cacheManager;
            gasDayStatsService = initializedGasDayStatsService;
            userService = initializedUserService;
            timeRecordListService = initializedTimeRecordListService;
        }

        //Sets privileges, PrimeSettings and Employee
        public void LoadCommonData(Employee employee)
        {
            Employee = employee;
            // Needs cacheManager and userService from Initialize.
            PrimeSettings = cacheManager.PrimeSettings;
            EmployeePrivileges = userService.Privileges;
            DeterminePrivileges();
        }

        //Class, that is used for the content
        public class GarritixReport2Description
        {
            /// <summary>
            /// One sheet row. Hours1 is the record's value divided by 60, and Hours2 is its
            /// percentage share. ProjectNumber2 repeats the project number for the column after the
            /// percentage and is empty on the total row.
            /// </summary>
            public string ProjectNumber1 { get; set; }
            public decimal Hours1 { get; set; }
            public decimal? Hours2 { get; set; }
            public string ProjectNumber2 { get; set; }
        }

        //Returns the contents of the defined columns
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            // Null or string rows give empty cells. Any other object is cast, and an object of
            // another type throws InvalidCastException.
            if (data == null || data is string)
            {
                return string.Empty;
            }

            var dataLine = (GarritixReport2Description)data;
            // Hours uses format "#,##0.00" and Percent1 uses "#,#0.0", as set in CreateReport.
            switch (column.Name)
            {
                case "Project":
                    return dataLine.ProjectNumber1;
                case "Hours":
                    return dataLine.Hours1;
                case "Percent1":
                    return dataLine.Hours2;
                case "PercentProject":
                    return dataLine.ProjectNumber2;
                default:
                    return string.Empty;
            }
        }

        public override List<string> GetAllSheetTitles()
        {
            return base.GetAllSheetTitles();
        }
    }
}
