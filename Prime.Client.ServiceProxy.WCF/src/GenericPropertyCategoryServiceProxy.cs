/*
 * Read-only client proxy for generic property categories: GetAll and GetByFormId each forward one
 * lambda to the inherited Invoke and return its list unchanged, with formId passed as given.
 */
using System.Diagnostics;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class GenericPropertyCategoryServiceProxy : GenericPropertyCategoryBaseServiceProxy, IGenericPropertyCategoryService
    {
        public BinarySerializableList<GenericPropertyCategoryData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public BinarySerializableList<GenericPropertyCategoryData> GetByFormId(int formId)
        {
            return Invoke(service => service.GetByFormId(formId));
        }
    }
}
