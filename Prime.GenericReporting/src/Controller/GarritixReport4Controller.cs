/*
 * Builds a "Bookings" sheet with one row per project record showing project and hours, followed by
 * a total row. CreateReport fetches the records, sums their hours, appends a total record marked
 * with ProjectId -1, defines two columns and one sheet, and renders. GetExcelRowValue converts
 * each record into cells and recognises the -1 marker so that the total row gets a blank project
 * cell. The finished-sheet handler writes the title and the header entries above the table.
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
        GarritixReport4Controller : BaseReportController
    {
        private ITimeRecordListService timeRecordListService;
        private Employee userService;
        private List<GarritixReport2MessageData> data;
        public List<int> Employees { get; set; }
        public List<int> Projects { get; set; }

        private Dictionary<string, string> headerDict;
        private ICacheManager cacheManager;

        public void CreateReport(DateTime dateFrom, DateTime dateTo, List<int> employees, List<int> projects,
            List<int> accountStates, List<int> accountProcesses, bool billed, bool notBilled,
            Dictionary<string, string> getHeaderDescription, bool onlyFinished)
        {
            headerDict = getHeaderDescription;
            Employees = employees;
            Projects = projects;
            // Removing before adding keeps one subscription across repeated calls on the same
            // controller.
            FinishedSheet -= GarritixReport2Controller_FinishedSheet;
            FinishedSheet += GarritixReport2Controller_FinishedSheet;
            data = timeRecordListService.GetGarritixReportData(dateFrom, dateTo, employees, projects, accountStates,
                accountProcesses, billed, notBilled, onlyFinished);
            // The sum is taken before the marker row is appended, so the total is not counted into
            // itself. With no records, the total row still appears, showing 0.
            decimal fullValue = 0;
            foreach (var item in data)
            {
                fullValue += item.Hours;
            }
            // ProjectId -1 is the marker GetExcelRowValue checks. The row is added to the list
            // returned by the service.
            data.Add(new GarritixReport2MessageData { Hours = fullValue, ProjectId = -1 });

            PreventFixation = true;
            DontCustomizeHeader = true;

            Template = new ExcelOrganisationReportTemplateData();
            Template.Columns = new List<ReportColumnTemplateData>();
            Template.ColumnViews = new List<ReportColumnTemplateViewData>();
            Template.TemplateGuid = Guid.NewGuid();
            ForceHeaders = true;

            // The count + 2 headers cover the title row, the empty row 2, and one row per header
            // entry.
            for (int i = 0; i < headerDict.Count + 2; i++)
            {
                AddHeader(Template.TemplateGuid, "Header" + i.ToString(), "Bookings");
            }

            // Column names must match the cases in GetExcelRowValue.
            AddSimpleColumn(Template.TemplateGuid, "Project", "Projekt", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "Hours", "Stunden direkt", 0, "Bookings", "#,##0.00");

            CreateColumnsFromTemplate(true);

            Sheets = new Dictionary<string, BaseReportSheet>();
            Sheets.Add("Bookings",
                new BaseReportSheet
                {
                    Name = "Bookings",
                    Title = "Auswertung für HSE",
                    Description = "Auswertung für HSE",
                    FirstActiveSheet = true,
                    IsVisible = true,
                    CreatePivot = OptionActive("ShowPivot"),
                    AddChart = OptionActive("ShowPivot"),
                    ChartType = ExcelChartType.Pie,
                    ChartFontSize = 8
                });

            Sheets["Bookings"].Entities = data;

            CreateReport(true);
            FinalizeAndShow();
        }

        private void GarritixReport2Controller_FinishedSheet(Sheet sheet, BaseReportSheet baseSheet,
            SpreadsheetWriter writer)
        {
            // Starting at 3 leaves row 2 empty; after the loop, foot points one row past the last
            // entry.
            int foot = 3;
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
            // Bolds row foot + 1 across both defined columns.
            CurrentSheet.Range(foot + 1, 1, foot + 1, 2).Bold = true;
        }

        //Injection-function for general parameters
        public void Initialize(
            ICacheManager cacheManager,
            Employee initializedUserService,
            ITimeRecordListService initializedTimeRecordListService)
        {
            this.cacheManager = cacheManager;
            userService = initializedUserService;
            timeRecordListService = initializedTimeRecordListService;
        }

        //Sets privileges, PrimeSettings and Employee
        public void LoadCommonData(Employee employee)
        {
            Employee = employee;
            PrimeSettings = cacheManager.PrimeSettings;
            EmployeePrivileges = userService.Privileges;
            DeterminePrivileges();
        }

        //Returns the contents of the defined columns
        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            // Null or string rows give empty cells; other objects are cast to
            // GarritixReport2MessageData.
            if (data == null || data is string)
            {
                return string.Empty;
            }

            var dataLine = (GarritixReport2MessageData)data;
            switch (column.Name)
            {
                case "Project":
                    // The total row's marker has no project, so it is answered before any cache
                    // lookup.
                    if (dataLine.ProjectId == -1)
                    {
                        return "";
                    }
                    // Joins the project number and name with a space.
                    return cacheManager.ProjectCache.Get(dataLine.ProjectId).Number + " " +
                           cacheManager.ProjectCache.Get(dataLine.ProjectId).Name;
                case "Hours":
                    // The stored value is divided by 60, so 90 becomes 1.5; the total row is
                    // converted the same way.
                    return dataLine.Hours / 60;
            }

            // Any other column name is resolved by the base controller.
            return base.GetExcelRowValue(column, data);
        }

        public override List<string> GetAllSheetTitles()
        {
            return base.GetAllSheetTitles();
        }
    }
}
