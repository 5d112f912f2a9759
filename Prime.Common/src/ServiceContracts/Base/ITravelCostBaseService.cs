/*
 * Declares a WCF contract for reading travel cost records. Callers can get all of them, or a list
 * filtered by customer, project, project task, travel, category or vehicle, or one cost by its
 * Guid.
 */
using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// SessionMode.Allowed lets a binding use sessions without requiring them; every operation here
    /// takes all of its input as arguments.
    /// </summary>
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface ITravelCostBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByCustomerId( int customerId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByProjectId( int projectId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByProjectTaskGuid( Guid projectTaskGuid);

        /// <summary>
        /// Takes a Guid, the same type as the key of ITravelBaseService.GetById, so a travel's id
        /// can be passed straight through.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByTravelId( Guid travelId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByCategoryId( int categoryId);

        /// <summary>
        /// Vehicle ids are ints, the key type that ITravelVehicleBaseService.GetById uses.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCostData> GetByVehicleId( int vehicleId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelCostData GetById( Guid id);
    }
}
