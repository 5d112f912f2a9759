using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of grid, pivot, report column and web grid templates.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IGridColumnDetailsTemplateService : IGridColumnDetailsTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IGridTemplateService : IGridTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IPivotTableSettingsTemplateService : IPivotTableSettingsTemplateBaseService
    {
    }

    /// <summary>
    /// The report column template and its view have separate contracts, so each can be configured
    /// as an endpoint contract of its own.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IReportColumnTemplateService : IReportColumnTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IReportColumnTemplateViewService : IReportColumnTemplateViewBaseService
    {
    }

    /// <summary>
    /// The third namespace begins here and covers this contract and every contract below it in the
    /// file.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface ITimeRecordAccountingTemplateService : ITimeRecordAccountingTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridColumnTemplateService : IWebGridColumnTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridReportAbsencesTemplateService : IWebGridReportAbsencesTemplateBaseService
    {
    }

    /// <summary>
    /// The web grid report contracts for absences, month, tree, week and year have the same shape,
    /// and each is bound to its own base contract.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridReportMonthTemplateService : IWebGridReportMonthTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridReportTreeTemplateService : IWebGridReportTreeTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridReportWeekTemplateService : IWebGridReportWeekTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridReportYearTemplateService : IWebGridReportYearTemplateBaseService
    {
    }

    /// <summary>
    /// The general web grid template contract, separate from the per-report ones above.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridTemplateService : IWebGridTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridTodoTemplateService : IWebGridTodoTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWebGridTravelTemplateService : IWebGridTravelTemplateBaseService
    {
    }
}
