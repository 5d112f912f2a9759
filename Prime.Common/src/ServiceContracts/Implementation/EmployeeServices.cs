/*
 * Declares nine empty WCF service contracts for employee-related entities, so each entity's
 * endpoint can be bound to its own contract name while the operations come from the matching base
 * contract. Every contract carries the same attributes: ProtectionLevel.None demands no signing or
 * encryption from the binding, and SessionMode.Allowed lets the contract run over bindings with or
 * without sessions. The contract name and namespace appear in the service metadata, so renaming an
 * interface or changing its namespace changes what clients generated from it expect.
 */
using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of per-employee settings, favourites, privileges and work times.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeBookingFavoriteService : IEmployeeBookingFavoriteBaseService
    {
    }

    /// <summary>
    /// An operation declared on this interface instead of its base would take this contract's
    /// namespace and name in its action, unlike the inherited ones.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeContractSettingsService : IEmployeeContractSettingsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeHolidaySettingsService : IEmployeeHolidaySettingsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeInteractionService : IEmployeeInteractionBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeNumberDetailsService : IEmployeeNumberDetailsBaseService
    {
    }

    /// <summary>
    /// Derives from its base contract alone, so its set of operations changes only when that base
    /// contract changes.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeePrivilegeAssignmentService : IEmployeePrivilegeAssignmentBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeePrivilegeTemplateService : IEmployeePrivilegeTemplateBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeWorkTimeSettingsService : IEmployeeWorkTimeSettingsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEmployeeWorkTimesService : IEmployeeWorkTimesBaseService
    {
    }
}
