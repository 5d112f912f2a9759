using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PayScaleBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPayScaleBaseService
    {
        /// <summary>
        /// Gets all PayScale objects.
        /// </summary>
        /// <returns>List of PayScaleData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PayScaleData> GetAll();
        /// <summary>
        /// Gets a PayScale with the given ID from the database.
        /// </summary>
        /// <param name="id">Id of PayScale.</param>
        /// <returns>PayScaleData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PayScaleData GetById(int id);
    }
}
