/*
 * Declares the category operations a WCF client can call beyond ICategoryBaseService: fetching the
 * default internal category, applying a batch of category changes in one request, and checking
 * whether a category may be deleted.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface ICategoryService : ICategoryBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        CategoryData GetDefaultInternalCategory();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<CategoryData> BatchUpdate(BatchUpdateRequestBinarySerializable<CategoryData> data);

        /// <summary>
        /// This only reports whether deletion is possible, and this interface declares no Delete of
        /// its own.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int id);
    }
}
