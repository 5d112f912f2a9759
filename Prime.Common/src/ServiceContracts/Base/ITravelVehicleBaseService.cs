/*
 * Declares a WCF contract for reading travel vehicles, either all of them or one by int id.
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
    public interface ITravelVehicleBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelVehicleData> GetAll();

        /// <summary>
        /// ITravelCostBaseService.GetByVehicleId filters costs by an int of this same key type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelVehicleData GetById( int id);
    }
}
