using Prime.DataObjects;
using System;
using System.Collections.Generic;

namespace Prime.ClientInterfaces
{
    /// <summary>
    /// Report layout stored under TemplateGuid, with column definitions and column views.
    /// </summary>
    public interface IReportTemplate
    {
        /// <summary>
        /// Identifies the template when saving and loading.
        /// </summary>
        Guid TemplateGuid { get; set; }

        List<ReportColumnTemplateData> Columns { get; set; }

        /// <summary>
        /// View data is kept apart from the column definitions in Columns.
        /// </summary>
        List<ReportColumnTemplateViewData> ColumnViews { get; set; }

        /// <summary>
        /// The PivotTable is not automatically saved when attetmpting to save the
        /// report template, because it's primary stored in the session.
        /// As such PivotTableSettings is directly added to the object during the serialization
        /// </summary>
        List<PivotTableSettingsTemplateData> PivotTableSettings { get; set; }
    }
}
