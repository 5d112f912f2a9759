/*
 * Client proxy exposing only GetAll for generic property lists, which forwards the call through
 * the inherited Invoke and returns its list as received.
 */
using System.Diagnostics;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class GenericPropertyListServiceProxy : GenericPropertyListBaseServiceProxy, IGenericPropertyListService
    {
        public BinarySerializableList<GenericPropertyListData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }
    }
}
