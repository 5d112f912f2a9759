/*
 * Declares a WCF contract for reading web settings records: all of them, one by employee id, or
 * one by its own Guid.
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
    public interface IWebSettingsBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebSettingsData> GetAll();

        /// <summary>
        /// Returns one item for an employee id, not a list, unlike most employee filters in the
        /// other contracts.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebSettingsData GetByEmployeeId( int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WebSettingsData GetById( Guid id);
    }
}
