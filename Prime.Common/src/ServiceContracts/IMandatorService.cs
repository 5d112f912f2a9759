using System.Net.Security;
using System.ServiceModel;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Adds no operation of its own: every operation is declared by IMandatorBaseService, whose namespace
    /// and name make the SOAP action.
    /// </summary>
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://prime.de")]
    public interface IMandatorService : IMandatorBaseService
    {
    }
}
