using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for MandatorBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IMandatorBaseService
    {
        /// <summary>
        /// Gets all Mandator objects.
        /// </summary>
        /// <returns>List of MandatorData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<MandatorData> GetAll();
        /// <summary>
        /// Gets a Mandator with the given Name from the database.
        /// </summary>
        /// <param name="name">Name of Mandator.</param>
        /// <returns>MandatorData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        MandatorData GetByName(string name);
        /// <summary>
        /// Gets a Mandator with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of Mandator.</param>
        /// <returns>MandatorData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        MandatorData GetByGuid(Guid guid);
    }
}
