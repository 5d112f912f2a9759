/*
 * Exposes two WCF operations for EuroFibu position records the service treats as invalid: reading
 * them, optionally including ignored ones, and sending a batch of position changes. Unlike most
 * contracts here, it extends no base service and returns a plain List.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IEuroFibuService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void EuroFibuPositionUpdateInvalid(BatchUpdateRequestBinarySerializable<EuroFibuPositionData> euroFibuPositionUpdateMessage);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<EuroFibuPositionData> GetAllInvalid(bool includeIgnored);
    }
}
