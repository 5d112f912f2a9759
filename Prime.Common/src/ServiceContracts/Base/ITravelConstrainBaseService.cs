/*
 * Declares a WCF contract for reading travel constrain records: all of them, those for one country
 * id, or one record by its int id.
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
    public interface ITravelConstrainBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConstrainData> GetAll();

        /// <summary>
        /// Takes an int country id, the same key type that ITravelCountryBaseService.GetById uses.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConstrainData> GetByCountryId( int countryId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelConstrainData GetById( int id);
    }
}
