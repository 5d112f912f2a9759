/*
 * Implements the template-editor contract for the year and employee variants of the time record
 * summary report on this form, so a template editor can create a default template, push template
 * data into the form, and read the form's current settings back into a template. Both variants
 * follow one pattern: CreateDefault builds a "Standard" template seeded with default columns,
 * column views and pivot settings fetched for the current user, while the apply methods delegate
 * to ApplyCurrentTemplate and ApplyCurrentState. Any exception in these paths is passed to
 * Globals.HandleException and the form is then closed.
 */
using System;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace Prime.Client.Forms.Reporting
{
	public partial class FormTimeRecordSummary : BaseReport,
		ITemplateEditorControl<ExcelTimeRecordSummaryMonthReportTemplateData>,
		ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>,
		ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>
	{
        #region ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData> method

        /// <summary>
        /// The accessors are empty, so handlers added here are dropped and never invoked; editors
        /// cannot observe changes to the year template through this event.
        /// </summary>
        event TemplateDetailsChangedDelegate ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>.TemplateDetailsChanged
        {
            add { }
            remove { }
        }

        Template<ExcelTimeRecordSummaryYearReportTemplateData> ITemplateEditorControl<ExcelTimeRecordSummaryYearReportTemplateData>.
            CreateDefault()
        {
            var template = new Template<ExcelTimeRecordSummaryYearReportTemplateData>();
            try
            {
                template.Id = Guid.NewGuid();
                // do not translate this template name as it will appear in the Reporting Studio
                template.Name = "Standard";
                // UserId stays null; the current user's Id is used only below, to look up the
                // default columns.
                template.UserId = null;
                template.TemplateItem = new ExcelTimeRecordSummaryYearReportTemplateData();

                // The key string selects the year report's stored defaults. Only Columns,
                // ColumnViews and PivotTableSettings are copied from the returned ReportTemplate
                // into the new template item.
                ReportTemplate reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelTimeRecordSummaryYearReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebService.WebServiceCache.TemplateService);
                template.TemplateItem.Columns = reportTemplate.Columns;
                template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;
                template.TemplateItem.PivotTableSettings = reportTemplate.PivotTableSettings;
            }
            catch (Exception ex)
            {
                // After the error is handled and the form closes, execution still reaches the
                // return below. The caller then receives the template as far as it was built, for
                // example with an Id and Name but no default columns if the lookup threw.
                Globals.HandleException(ex);
                Close();
            }
            return template;
        }

        public void ApplyTemplateData(
            ExcelTimeRecordSummaryYearReportTemplateData templateItem)
        {
            try
            {
                // Template data reaches the form only through this call. ApplyTemplateToControl
                // does nothing for this report.
                ApplyCurrentTemplate(templateItem, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        public void ApplyCurrentStateToTemplate(ExcelTimeRecordSummaryYearReportTemplateData templateItem)
        {
            try
            {
                // Copies the form's present settings into the supplied templateItem, which the
                // caller owns and later persists or edits.
                ApplyCurrentState(templateItem);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Has no effect; the sortForClient argument is ignored.
        /// </summary>
        public void ApplyTemplateToControl(
            ExcelTimeRecordSummaryYearReportTemplateData templateItem, bool sortForClient)
        {
            // Do Nothing
        }
        #endregion
        #region ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData> Members

        /// <summary>
        /// Same empty accessors as the year variant, so employee template changes are never raised
        /// either.
        /// </summary>
        event TemplateDetailsChangedDelegate ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>.TemplateDetailsChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Mirrors the year CreateDefault and differs only in the template type and the defaults
        /// key passed to ApplyDefaultColumnsForReport.
        /// </summary>
        Template<ExcelTimeRecordSummaryEmployeeReportTemplateData> ITemplateEditorControl<ExcelTimeRecordSummaryEmployeeReportTemplateData>.
            CreateDefault()
        {
            var template = new Template<ExcelTimeRecordSummaryEmployeeReportTemplateData>();
            try
            {
                template.Id = Guid.NewGuid();
                // do not translate this template name as it will appear in the Reporting Studio
                template.Name = "Standard";
                template.UserId = null;
                template.TemplateItem = new ExcelTimeRecordSummaryEmployeeReportTemplateData();

                ReportTemplate reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelTimeRecordSummaryEmployeeReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebService.WebServiceCache.TemplateService);
                template.TemplateItem.Columns = reportTemplate.Columns;
                template.TemplateItem.ColumnViews = reportTemplate.ColumnViews;
                template.TemplateItem.PivotTableSettings = reportTemplate.PivotTableSettings;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
            return template;
        }

        public void ApplyTemplateData(
            ExcelTimeRecordSummaryEmployeeReportTemplateData templateItem)
        {
            try
            {
                // Shares ApplyCurrentTemplate with the year variant and passes the same true flag,
                // so both report kinds are applied to the form in the same way.
                ApplyCurrentTemplate(templateItem, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        public void ApplyCurrentStateToTemplate(ExcelTimeRecordSummaryEmployeeReportTemplateData templateItem)
        {
            try
            {
                ApplyCurrentState(templateItem);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Close();
            }
        }

        /// <summary>
        /// Has no effect, matching the year variant.
        /// </summary>
        public void ApplyTemplateToControl(
            ExcelTimeRecordSummaryEmployeeReportTemplateData templateItem, bool sortForClient)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no container, so it is checked
            // first. It is released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in every case, whether disposing is true or false.
            base.Dispose(disposing);
        }
	}
}
