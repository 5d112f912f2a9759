/*
 * WCF contract whose single operation returns the update settings; service errors reach clients as
 * PrimeServiceFault faults.
 */
namespace Prime.ServiceContracts
{
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;

    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPrimeUpdateService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PrimeUpdateData GetUpdateSettings();
    }
}
