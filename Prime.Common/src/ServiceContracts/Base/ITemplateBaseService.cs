/*
 * Declares a WCF contract for reading template records: all of them, a list filtered by a user's
 * int id, or one record by its Guid.
 */
using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// These attribute values are part of the wire contract, so clients and bindings must match any
    /// change to them.
    /// </summary>
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface ITemplateBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TemplateData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TemplateData> GetByUserId( int userId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TemplateData GetById( Guid id);
    }
}
