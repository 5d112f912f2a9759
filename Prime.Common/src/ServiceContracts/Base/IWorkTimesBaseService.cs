/*
 * Declares a WCF contract for reading work times records: all of them, those for one employee id,
 * or one record by Guid.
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
    public interface IWorkTimesBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WorkTimesData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WorkTimesData> GetByEmployeeId( int employeeId);

        /// <summary>
        /// Clients call the single-record lookup as GetByGuid. The operation name comes from the
        /// method name, so renaming the method breaks existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WorkTimesData GetByGuid( Guid guid);
    }
}
