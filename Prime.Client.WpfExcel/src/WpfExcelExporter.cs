/*
 * Copies a XamDataPresenter grid into an Excel workbook, asks the user where to save it, then
 * offers to open the saved file. Errors while exporting, saving or opening are shown in a warning
 * box instead of being passed to the caller.
 */
using System;
using System.Diagnostics;
using System.Windows;
using Infragistics.Documents.Excel;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.ExcelExporter;
using Microsoft.Win32;

namespace Prime.Client.WpfExcel
{
    public static class WpfExcelExporter
    {
        /// <summary>
        /// fileName only prefills the save dialog; the file is written to whatever path the user
        /// confirms.
        /// </summary>
        public static void ExportToExcel(this XamDataPresenter grid, string fileName)
        {
            try
            {
                var exporter = new DataPresenterExcelExporter();
                var workbook = new Workbook();

                // The export runs before the dialog, so cancelling the dialog throws away the
                // filled workbook.
                exporter.Export(grid, workbook);


                var dialog = new SaveFileDialog {FileName = fileName, DefaultExt = "xls"};
                var showDialog = dialog.ShowDialog();
                // ShowDialog returns a nullable bool; null or false means the user cancelled, so
                // nothing is saved or reported.
                if (showDialog != null && (bool) showDialog)
                {
                    using (var stream = dialog.OpenFile())
                    {
                        workbook.Save(stream);
                        stream.Close();
                    }

                    var showMessage = MessageBox.Show("Erfolgreich exportiert!" + Environment.NewLine +
                                                      "Möchten Sie sich das Ergebnis anzeigen lassen?", "Excel Export",
                        MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (showMessage == MessageBoxResult.Yes)
                    {
                        // This inner catch reports a failure to launch the file on its own,
                        // because the save has already succeeded.
                        try
                        {
                            var process = new Process();
                            process.StartInfo.FileName = dialog.FileName;
                            process.Start();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), "Fehler!", MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Fehler!", MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }
        }
    }
}
