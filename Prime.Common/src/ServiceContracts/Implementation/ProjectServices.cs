using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of project details, phases, time points, links and assignments.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface ICustomerNumberDetailsService : ICustomerNumberDetailsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectEmployeeActivityTypeService : IProjectEmployeeActivityTypeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectNumberDetailsService : IProjectNumberDetailsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectRefEmployeeService : IProjectRefEmployeeBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IProjectStatusDatesService : IProjectStatusDatesBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IProjectTaskLinkService : IProjectTaskLinkBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IProjektPhaseService : IProjektPhaseBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IProjektZeitpunkteService : IProjektZeitpunkteBaseService
    {
    }
}
