/*
 * Declares a WCF contract for reading travel categories, either all of them or one by int id.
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
    public interface ITravelCategoryBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelCategoryData> GetAll();

        /// <summary>
        /// ITravelCostBaseService.GetByCategoryId filters travel costs by an int of this same key
        /// type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelCategoryData GetById( int id);
    }
}
