using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of time entries, their archive and log, assignments, work times, absence workflows and todos.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
    public interface IAbsenceWorkflowService : IAbsenceWorkflowBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IProtokollService : IProtokollBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface ITempZeiteintragService : ITempZeiteintragBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface ITodoService : ITodoBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IWorkTimesService : IWorkTimesBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.example")]
    public interface IZeitEintragService : IZeitEintragBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.example")]
    public interface IZeitEintragArchivService : IZeitEintragArchivBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.example")]
    public interface IZeitEintragProtokollService : IZeitEintragProtokollBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.example")]
    public interface IZuordnungenService : IZuordnungenBaseService
    {
    }
}
