/*
 * Plain container grouping a report's column view templates, column templates and pivot table
 * settings templates; each list is null until set.
 */
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Common
{
	public class ReportTemplate
	{
		public List<ReportColumnTemplateViewData> ColumnViews { get; set; }

		public List<ReportColumnTemplateData> Columns { get; set; }

		public List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
	}
}
