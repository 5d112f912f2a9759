/*
 * A client proxy for the generic property list service. Each of its two readers gives the
 * inherited Invoke a delegate that casts the supplied service to the base contract and calls the
 * matching method, then returns what Invoke yields. The class declares no fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Prime.ServiceContracts;


using Prime.Messaging.Binary;
using Prime.DataObjects;



namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger skip these methods. Callers see only the base
    /// contract.
    /// </summary>
    [DebuggerStepThrough]
    public class GenericPropertyListBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IGenericPropertyListService>, Prime.ServiceContracts.Base.IGenericPropertyListBaseService
    {
    
    
        /// <summary>
        /// Virtual, so a derived proxy can replace it. The delegate captures nothing.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListData>>(delegate (Prime.ServiceContracts.IGenericPropertyListService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyListBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// Returns one record. The id is forwarded without checks.
        /// </summary>
        public virtual Prime.DataObjects.GenericPropertyListData GetById(int id)
        {
            return this.Invoke<Prime.DataObjects.GenericPropertyListData>(delegate (Prime.ServiceContracts.IGenericPropertyListService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyListBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
