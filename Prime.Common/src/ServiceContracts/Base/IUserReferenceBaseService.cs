/*
 * Declares a WCF contract for reading user reference records, either all of them or one by int id.
 */
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IUserReferenceBaseService
    {
        /// <summary>
        /// Returns every record unfiltered in a single reply, so the reply grows with the number of
        /// records.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<UserReferenceData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UserReferenceData GetById( int id);
    }
}
