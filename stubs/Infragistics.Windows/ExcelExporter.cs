// Stand-in for the Infragistics WPF data presenter Excel exporter, written from this repository's callers.
// It fills the workbook of the stand-in stubs/Infragistics.Documents.Excel.
using System;
using System.Linq;
using System.Windows;
using Infragistics.Documents.Excel;

namespace Infragistics.Windows.DataPresenter.ExcelExporter
{
    /// <summary>Writes the records of a presenter to a new worksheet: a header row of field labels, then one row per record in view.</summary>
    public class DataPresenterExcelExporter
    {
        public Worksheet Export(DataPresenterBase dataPresenter, Workbook workbook)
        {
            var sheet = workbook.Worksheets.Add("Sheet" + (workbook.Worksheets.Count + 1));
            var layout = dataPresenter.DefaultFieldLayout;
            if (layout == null) return sheet;
            var fields = layout.Fields.Where(f => f.Visibility == Visibility.Visible).OrderBy(f => f.Row).ThenBy(f => f.Column).ToList();
            for (var c = 0; c < fields.Count; c++) sheet.SetCellValue(0, c, Convert.ToString(fields[c].Label ?? fields[c].Name));
            var row = 1;
            foreach (var record in dataPresenter.Records.OfType<DataRecord>().Where(r => !r.IsAddRecord && r.IsFilteredOut != true))
            {
                for (var c = 0; c < fields.Count; c++) sheet.SetCellValue(row, c, record.Cells[fields[c]].Value);
                row++;
            }
            return sheet;
        }
    }
}
