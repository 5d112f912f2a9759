/*
 * Builds a single-sheet Excel report from rows that the time-record list service returns.
 * Initialize must run first, because CreateReport and LoadCommonData read the cache manager and
 * the other injected services. CreateReport sets up a template with six columns, adds the sheet
 * and generates it. During generation the base class calls GetExcelRowValue once per cell. When
 * the sheet is done, the FinishedSheet handler writes a title, the header key/value pairs and an
 * autofilter above the data.
 */
using System;
using System.Collections.Generic;

using Prime.Entities;
using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.ListObjects;
using Prime.GenericReporting.SpreadsheetGenerator;

namespace Prime.GenericReporting.Controller
{    
    public class GarritixReport1Controller: BaseReportController
    {
        Employee userService;

        public List<int> Employees { get; set; }
        public List<int> Projects { get; set; }

        ICacheManager cacheManager;
        List<GarritixReportMessageData> data;
        Dictionary<string, string> headerDict;
        ITimeRecordListService timeRecordListService;

        /// <summary>
        /// Stores the filters, fetches the rows and builds the whole workbook in one call. The
        /// header descriptions it receives decide how many placeholder header rows are reserved and
        /// what the FinishedSheet handler writes into them.
        /// </summary>
        public void CreateReport(DateTime dateFrom, DateTime dateTo, List<Int32> employees, List<Int32> projects, List<int> accountStates, List<int> accountProcesses, bool billed, bool unBilled, Dictionary<string, string> getHeaderDescription, bool onlyFinished)
        { 
            Employees = employees;
            Projects = projects;

            data = timeRecordListService.GetGarritixReport4Data(dateFrom, dateTo, employees, projects, accountStates, accountProcesses, billed, unBilled, onlyFinished);

            PreventFixation = true;
            DontCustomizeHeader = true;
            ForceHeaders = true;

            Template = new ExcelOrganisationReportTemplateData();
            Template.Columns = new List<ReportColumnTemplateData>();
            Template.ColumnViews = new List<ReportColumnTemplateViewData>();
            Template.TemplateGuid = Guid.NewGuid();

            // The handler is removed before it is added, so calling CreateReport again on the same
            // instance does not make the handler run twice per sheet.
            FinishedSheet -= GarritixReport2Controller_FinishedSheet;
            FinishedSheet += GarritixReport2Controller_FinishedSheet;

            headerDict = getHeaderDescription;

            // This reserves one row per header pair plus two more, for the title in row 1 and the
            // blank row 2. With three pairs, five header rows are added.
            for (int i = 0; i < headerDict.Count + 2; i++)
                AddHeader(Template.TemplateGuid, "Header" + i, "Bookings");

            AddSimpleColumn(Template.TemplateGuid, "FreeField4", cacheManager.PrimeSettings.EmployeeFreeField4, 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "FreeField1", cacheManager.PrimeSettings.EmployeeFreeField1, 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "Project", "Projekt", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "Hours", "Stunden", 0, "Bookings", "#,##0.00");
            AddSimpleColumn(Template.TemplateGuid, "EmptyCol", "  ", 0, "Bookings");
            AddSimpleColumn(Template.TemplateGuid, "SumRow", "Text", 0, "Bookings");

            // The columns must exist before the sheet is generated, because GetExcelRowValue is
            // resolved per column name.
            CreateColumnsFromTemplate(true);

            Sheets = new Dictionary<string, BaseReportSheet>();
            Sheets.Add("Bookings", new BaseReportSheet { Name = "Bookings", Title = "SAP für NWG Mitarbeiter", Description = "SAP für NWG Mitarbeiter", FirstActiveSheet = true, IsVisible = true, CreatePivot = OptionActive("ShowPivot"), AddChart = OptionActive("ShowPivot"), ChartType = ExcelChartType.Column3DStacked, ChartFontSize = 8 });
            Sheets["Bookings"].Entities = data;
            CreateReport(true);
            FinalizeAndShow();
        }

        /// <summary>
        /// Runs after the sheet is written. It overwrites the reserved header area and writes the
        /// header pairs starting at row 3.
        /// </summary>
        void GarritixReport2Controller_FinishedSheet(GenericReporting.SpreadsheetGenerator.Sheet sheet, BaseReportSheet baseSheet, GenericReporting.SpreadsheetGenerator.SpreadsheetWriter writer)
        {
            int row = 3;
            CurrentSheet.Cell(1, 1).Value = baseSheet.Description;
            CurrentSheet.Cell(1, 1).FontSize = 14;
            CurrentSheet.Cell(1, 1).Bold = true;
            CurrentSheet.Cell(1,1).AutoFitRow();
            foreach(KeyValuePair<string,string> pair in headerDict)
            {
                CurrentSheet.Cell(row, 1).Value = pair.Key;
                CurrentSheet.Cell(row, 1).Bold = true;
                CurrentSheet.Cell(row, 2).Value = pair.Value;
                row++;
            }
            // After the loop, row is 3 plus the number of pairs. One row is skipped and the next
            // row, across the six report columns, is bolded and autofiltered. With two pairs in
            // rows 3 and 4, that is row 6.
            CurrentSheet.Range(row + 1, 1, row + 1, 6).Bold = true;
            CurrentSheet.Range(row+1,1,row+1,6).AutoFilter();
        }

        public void Initialize(ICacheManager cacheManager, Employee initializedUserService, ITimeRecordListService initializedTimeRecordListService)
        {
            this.cacheManager = cacheManager;
            this.userService = initializedUserService;
            this.timeRecordListService= initializedTimeRecordListService;
        }

        /// <summary>
        /// Depends on Initialize, because it reads the cache manager and the user service set
        /// there.
        /// </summary>
        public void LoadCommonData(Employee employee)
        {
            Employee = employee;
            PrimeSettings = cacheManager.PrimeSettings;
            EmployeePrivileges = userService.Privileges;
            DeterminePrivileges();
        }

        public override object GetExcelRowValue(ReportColumnTemplateView column, object data)
        {
            
            // Null and string rows give an empty cell. Only rows of the report data type are cast
            // below.
            if (data == null || data is string)
                return string.Empty;
            GarritixReportMessageData row = (GarritixReportMessageData)data;
            switch (column.Name)
            {
                case "FreeField4":
                    return cacheManager.EmployeeCache.Get(row.EmployeeId).FreeField4;
                case "FreeField1":
                    return cacheManager.EmployeeCache.Get(row.EmployeeId).FreeField1;
                case "Project":
                    return cacheManager.ProjectCache.Get(row.ProjectId).Number;
                case "Hours":
                    // Divides the stored value by 60 as a decimal, so 90 becomes 1.50 in the
                    // "#,##0.00" format.
                    return row.Hours/60M;
                case "EmptyCol":
                    return "  ";
                case "SumRow":
                    // The year, the week padded to two digits, the department name and the
                    // employee's name are joined. Year 2023, week 5 gives
                    // "2023W05/<department>/<last>, <first>".
                    return row.Year.ToString() + "W" + row.Week.ToString().PadLeft(2, '0') + "/" +
                             cacheManager.DepartmentCache.Get(cacheManager.EmployeeCache.Get(row.EmployeeId).DepartmentId).
                                 Name +
                             "/" + cacheManager.EmployeeCache.Get(row.EmployeeId).LastName + ", " +
                             cacheManager.EmployeeCache.Get(row.EmployeeId).FirstName;
                default:
                    // Column names not handled here fall back to the base controller.
                    return base.GetExcelRowValue(column, data);
            }
        }

        public override List<string> GetAllSheetTitles()
        {
            return base.GetAllSheetTitles();
        }
    }
}
