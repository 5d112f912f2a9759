/*
 * Read-only client proxy for generic property list values: GetAll and GetByPropertyListId each
 * wrap one contract call in a lambda for the inherited Invoke and return its list unchanged.
 */
using System.Diagnostics;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class GenericPropertyListValueServiceProxy : GenericPropertyListValueBaseServiceProxy, IGenericPropertyListValueService
    {
        public BinarySerializableList<GenericPropertyListValueData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public BinarySerializableList<GenericPropertyListValueData> GetByPropertyListId(int propertyListId)
        {
            return Invoke(service => service.GetByPropertyListId(propertyListId));
        }
    }
}
