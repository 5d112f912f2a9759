/*
 * Declares ten empty WCF service contracts, one for each kind of stored Excel report template,
 * each inheriting all its operations from the matching base contract. All ten carry the attributes
 * of the other contract files: no message protection is demanded of the binding, and sessions are
 * allowed but not required. The first seven contracts share one namespace, and the last three, for
 * the time record summary templates, share another. The namespace is part of the contract identity
 * in the metadata, so changing it changes the contract that clients see.
 */
using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of stored templates of the Excel reports.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelAbsenceReportTemplateService : IExcelAbsenceReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelEmployeeReportTemplateService : IExcelEmployeeReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelOrganisationReportTemplateService : IExcelOrganisationReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelPlanningReportTemplateService : IExcelPlanningReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelProjectReportTemplateService : IExcelProjectReportTemplateBaseService
    {
    }

    /// <summary>
    /// The interface name is used as it stands, since it is the contract name that clients see.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelRessourcesReportTemplateService : IExcelRessourcesReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IExcelTimeRecordReportTemplateService : IExcelTimeRecordReportTemplateBaseService
    {
    }

    /// <summary>
    /// From here on the namespace differs from the seven contracts above, and clients generated
    /// against this contract use this namespace for the contract itself.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IExcelTimeRecordSummaryEmployeeReportTemplateService : IExcelTimeRecordSummaryEmployeeReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IExcelTimeRecordSummaryMonthReportTemplateService : IExcelTimeRecordSummaryMonthReportTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IExcelTimeRecordSummaryYearReportTemplateService : IExcelTimeRecordSummaryYearReportTemplateBaseService
    {
    }
}
