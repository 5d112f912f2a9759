using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for FederalStateBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IFederalStateBaseService
    {
        /// <summary>
        /// Gets all FederalState objects.
        /// </summary>
        /// <returns>List of FederalStateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FederalStateData> GetAll();
        /// <summary>
        /// Gets a FederalState with the given Bundesland from the database.
        /// </summary>
        /// <param name="bundesland">Bundesland of FederalState.</param>
        /// <returns>FederalStateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FederalStateData GetByBundesland(string bundesland);
        /// <summary>
        /// Gets a FederalState with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of FederalState.</param>
        /// <returns>FederalStateData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FederalStateData GetById(int id);
    }
}
