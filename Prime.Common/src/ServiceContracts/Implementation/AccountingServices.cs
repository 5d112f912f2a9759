using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts.Implementation
{
    // The per-entity service contracts of navision and EuroFibu positions, the Navision sync and its log, accounting settings.
    // Each adds no operation of its own: every operation is declared by its base contract, whose
    // namespace and name make the SOAP action; the namespace here is the base contract's.
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timetracking.example")]
    public interface IAccountingSettingsService : IAccountingSettingsBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
    public interface IEuroFibuPositionService : IEuroFibuPositionBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface INavisionPositionService : INavisionPositionBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface INavisionSyncService : INavisionSyncBaseService
    {
    }

    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface INavisionSyncLogService : INavisionSyncLogBaseService
    {
    }
}
