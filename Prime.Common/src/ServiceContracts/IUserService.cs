/*
 * Declares the WCF contract for user information and license details. Both operations raise
 * ProtectionLevel to EncryptAndSign over the contract's None, so the binding must sign and encrypt
 * their messages or WCF refuses to open the service.
 */
using System.Net.Security;
using System.ServiceModel;

using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IUserService
    {
        [OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign)]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeData GetUserInfo(string userName);
        [OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign)]
        [FaultContract(typeof(PrimeServiceFault))]
        LicenseDetails GetPrimeLicenseDetails();
    }
}
