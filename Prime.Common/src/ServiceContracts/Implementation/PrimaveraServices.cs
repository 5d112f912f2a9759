/*
 * Declares thirteen empty WCF service contracts for the Primavera objects and for the mappings
 * that link them. The objects include activities, projects, resource assignments, work breakdown
 * structures, financial periods, versions, change set details and period actuals, and each
 * contract takes all its operations from its base contract. Every contract asks the binding for no
 * message protection and allows sessions without requiring them. The first two contracts carry one
 * namespace and the other eleven another. Since the contract namespace appears in the service
 * metadata, changing it changes the contract that generated clients are built against.
 */
using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of the Primavera objects and their mappings.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IPrimaveraActivityService : IPrimaveraActivityBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IPrimaveraActivityMappingService : IPrimaveraActivityMappingBaseService
    {
    }

    /// <summary>
    /// From here to the end of the file, all contracts share the second namespace.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraActivityPeriodActualService : IPrimaveraActivityPeriodActualBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraChangeSetDetailService : IPrimaveraChangeSetDetailBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraFinancialPeriodService : IPrimaveraFinancialPeriodBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraProjectService : IPrimaveraProjectBaseService
    {
    }

    /// <summary>
    /// Each mapped Primavera object has a mapping contract that is separate from the contract of
    /// the object itself, as with activities above.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraProjectMappingService : IPrimaveraProjectMappingBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraResourceAssignmentService : IPrimaveraResourceAssignmentBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraResourceAssignmentMappingService : IPrimaveraResourceAssignmentMappingBaseService
    {
    }

    /// <summary>
    /// Activities and resource assignments both have period actual contracts, each bound to its own
    /// base contract.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraResourceAssignmentPeriodActualService : IPrimaveraResourceAssignmentPeriodActualBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraVersionService : IPrimaveraVersionBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraWorkBreakDownStructureMappingService : IPrimaveraWorkBreakDownStructureMappingBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IPrimaveraWorkBreakdownStructureService : IPrimaveraWorkBreakdownStructureBaseService
    {
    }
}
