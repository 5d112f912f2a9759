/*
 * Adds to IGenericPropertyCategoryBaseService a single WCF read that lists the generic property
 * categories belonging to a form, selected by its int form id.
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
    public interface IGenericPropertyCategoryService : IGenericPropertyCategoryBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyCategoryData> GetByFormId(int formId);
    }
}
