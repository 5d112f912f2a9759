/*
 * Describes a report-template combo box: which buttons and editor it shows, the template type, its
 * default id and the selected template, plus loading and a details-changed signal.
 */
using System;
using Prime.ClientInterfaces;

namespace Prime.Client.Controls {
    public interface IPrimeTemplateComboBox {

        void RaiseTemplateDetailsChanged(bool  b);

        bool ShowButtonsSave { get; set; }
        bool ShowButtonApply { get; set; }
        bool ShowButtons { get; set; }
        object CustomEditorControl { get; set; }

        bool UsePopUpEditor { get; set; }

        string TemplateType { get; set; }

        bool MayChangeGlobalTemplate { get; set; }

        Guid? DefaultId { get; set; }

        IReportTemplate SelectedReportTemplate { get; }

        void LoadData();
    }
}
