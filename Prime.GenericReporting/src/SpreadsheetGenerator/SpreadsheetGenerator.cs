/*
 * Defines the abstract Sheet that a concrete spreadsheet back end implements, plus a small manual
 * test. A Sheet tracks a current row and caches Range objects by their corner coordinates, so
 * repeated Cell or Range calls for the same block return the same object. The abstract
 * Range(CRange) does the real lookup on a cache miss. The static Create methods go through
 * SpreadsheetWriter and return its first page.
 */
using Prime;
using Prime.Common;
using Prime.Entities;
using System;
using System.Collections.Generic;
using System.Dynamic;
using Excel = Microsoft.Office.Interop.Excel;

namespace Prime.GenericReporting.SpreadsheetGenerator
{
    public abstract class Sheet
    {
        public abstract string Name { get; set; }

        public abstract Range Range(CRange range);

        public abstract void SetStandardOutlineFormat();

        /// <summary>
        /// Created on first use in GetRange; holds one Range per distinct block of coordinates for
        /// the lifetime of the sheet.
        /// </summary>
        private Dictionary<String, Range> cells;

        /// <summary>
        /// Starts at 1 unless the startRow constructor sets it.
        /// </summary>
        private int curRow = 1;
        public int CurrentRow { get { return curRow; } set { curRow = value; } }

        public abstract void Activate();

        public abstract void CreatePivotTable(String name, object source, object destination);

        public abstract string SetPivotOptions(Prime.DataObjects.PivotTableSettingsTemplateData options, string pivotSheetName);

        public abstract void SetSheetHidden(string pivot);

        public abstract void RemoveSubTotals(string pivotSheetName, string excelTitle);

        public abstract void UpdatePivotSettings(string pivotName, ReportColumnTemplateView value, string baseField, string caption);

        public abstract void PivotTableColDataFieldOrientation(string pivotName);

        public abstract void PivotTableColDataFieldOptions(string pivotSheetName, int pivotFieldPosition, PivotFieldType pivotFieldType);

        public abstract void AutoSize(string pivotSheetName, ReportColumnTemplateView value, string getExcelTitle);

        public abstract void SetSource(string big, string pivotSheetName);

        protected Sheet() { }
        protected Sheet(Int32 startRow) { curRow = startRow; }

        public static Sheet Create(String name) { return Create(name, 1); }
        public static Sheet Create(String name, Int32 startRow) { return SpreadsheetWriter.Create(name, startRow).FirstPage; }
        public virtual Range Cell(Int32 row, Int32 col) { return GetRange(row, col, row, col); }

        public virtual Range Range(Int32 startRow, Int32 startCol, Int32 endRow, Int32 endCol) { return GetRange(startRow, startCol, endRow, endCol); }

        private Range GetRange(Int32 startRow, Int32 startCol, Int32 endRow, Int32 endCol)
        {
            if (cells == null) { cells = new Dictionary<String, Range>(); }
            // Key example: rows 1 to 3 and columns 2 to 4 give "000001;000002;000003;000004". A
            // single cell has the same start and end, so Cell(1,2) and Range(1,2,1,2) share one
            // entry.
            String range = startRow.ToString("000000") + ";" + startCol.ToString("000000") + ";" + endRow.ToString("000000") + ";" + endCol.ToString("000000");
            if (!cells.ContainsKey(range)) { cells.Add(range, this.Range(new CRange(startRow, startCol, endRow, endCol))); }
            return cells[range];
        }
    }

    public static class SpreadsheetTest
    {
        /// <summary>
        /// Adds a second page with a title in its first cell and fills a 5 by 5 block of the first
        /// page with "row|col" strings such as "2|3". It then sorts that block descending and shows
        /// the workbook.
        /// </summary>
        public static void test()
        {
            SpreadsheetWriter spreadsheet = SpreadsheetWriter.Create();
            spreadsheet.CreateNextPage("test 2");
            spreadsheet[1].Cell(1, 1).Value = "test 2";
            String[,] data = new String[5, 5];
            for (int row = 0; row < 5; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    data[row, col] = row.ToString() + "|" + col.ToString();
                }
            }
            spreadsheet[0].Range(1, 1, 5, 5).Value = data;
            spreadsheet[0].Range(1, 1, 5, 5).SortDesc();

            spreadsheet.Visible = true;
        }
    }
}
