/*
 * Declares a WCF contract for reading travel records. Callers can get all of them, or a list
 * filtered by customer, employee, project, project task Guid or country, or one travel by its
 * Guid.
 */
using System;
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
    public interface ITravelBaseService
    {
        /// <summary>
        /// Returns every travel record with no filter, in one response.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetByCustomerId( int customerId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetByEmployeeId( int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetByProjectId( int projectId);

        /// <summary>
        /// This is the only filter here that takes a Guid; the other filters take int ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetByProjectTaskGuid( Guid projectTaskGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelData> GetByCountryId( int countryId);

        /// <summary>
        /// ITravelCostBaseService.GetByTravelId also takes a Guid, the same type as this key.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelData GetById( Guid id);
    }
}
