/*
 * Reads and writes the generic property values of a form, with no base service behind it.
 */
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IGenericPropertyValueService
    {
        /// <summary>
        /// valueId is typed object, so its runtime type must be one the data contract serializer
        /// knows, such as a primitive.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<GenericPropertyValueData> GetByFormIdAndValueId(int formId, object valueId);

        /// <summary>
        /// Changed and new values travel as separate lists within one call, tied to a form type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool UpdateValues(int formType, 
                            List<GenericPropertyValueData> toBeChanged, 
                            List<GenericPropertyValueData> toBeInserted);
    }
}
