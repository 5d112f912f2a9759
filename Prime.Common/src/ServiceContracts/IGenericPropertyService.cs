/*
 * Adds to IGenericPropertyBaseService two reads: all project generics bundled into one
 * GenericCategoryMessage, and the generic properties of one category by id. Together with the
 * category and value contracts, these cover forms, categories, properties and values.
 */
using System.Net.Security;
using System.ServiceModel;
using Prime.Data.Reference;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IGenericPropertyService : IGenericPropertyBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GenericCategoryMessage GetAllProjectGenerics();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyData> GetByCategoryId(int categoryId);
    }
}
