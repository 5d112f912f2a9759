using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GasDayStatsBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGasDayStatsBaseService
    {
        /// <summary>
        /// Gets all GasDayStats objects.
        /// </summary>
        /// <returns>List of GasDayStatsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GasDayStatsData> GetAll();
        /// <summary>
        /// Gets all GasDayStats objects of one employee.
        /// </summary>
        /// <param name="employeeId">EmployeeId of GasDayStats.</param>
        /// <returns>List of GasDayStatsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GasDayStatsData> GetByEmployeeId(int employeeId);
        /// <summary>
        /// Gets a GasDayStats with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of GasDayStats.</param>
        /// <returns>GasDayStatsData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GasDayStatsData GetByGuid(Guid guid);
    }
}
