using System;
using System.Windows;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Reporting;

namespace Prime.Client.Windows
{
	/// <summary>
	/// Interaction logic for PrintPreview.xaml
	/// </summary>
	public partial class PrintPreview : Window
	{
		public PrintPreview()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Generates the provided grid preview.
		/// </summary>
		/// <param name="dataGrid">The grid.</param>
		public void GenerateGridPreview(XamDataPresenter dataGrid)
		{
			try
			{
				// The grid becomes the report's only section. Failures are handled here instead of
				// reaching the caller.
				var report = new Report();
				var section = new EmbeddedVisualReportSection(dataGrid);
				report.Sections.Add(section);
				reportPreview.GeneratePreview(report, false, false);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
	}
}
