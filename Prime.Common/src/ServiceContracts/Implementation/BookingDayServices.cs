using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of finished, unfinished, valid and no-warning booking days and the finish-day requests.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IFinishDayRequestWorkflowService : IFinishDayRequestWorkflowBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IFinishedBookingDaysService : IFinishedBookingDaysBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IFinishedBookingDaysArchiveService : IFinishedBookingDaysArchiveBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface INoWarningBookingDaysService : INoWarningBookingDaysBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface INoWarningBookingDaysArchiveService : INoWarningBookingDaysArchiveBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IUnfinishedBookingDaysService : IUnfinishedBookingDaysBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IValidBookingDaysService : IValidBookingDaysBaseService
    {
    }
}
