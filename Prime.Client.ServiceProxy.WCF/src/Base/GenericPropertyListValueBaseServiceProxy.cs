/*
 * A client proxy for the generic property list value service. Each reader captures its arguments
 * in a delegate that casts the supplied service to the base contract and calls the same-named
 * method, and the inherited Invoke runs that delegate and supplies the return value. One reader
 * needs two int keys. The class has no fields.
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
    /// DebuggerStepThrough keeps the debugger out of these wrappers. The class implements only the
    /// base contract's readers.
    /// </summary>
    [DebuggerStepThrough]
    public class GenericPropertyListValueBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IGenericPropertyListValueService>, Prime.ServiceContracts.Base.IGenericPropertyListValueBaseService
    {
    
    
        /// <summary>
        /// The explicit cast selects GetAll as declared on the base contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListValueData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListValueData>>(delegate (Prime.ServiceContracts.IGenericPropertyListValueService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyListValueBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// propertyListId is forwarded unchanged, and this proxy does no range check.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListValueData> GetByPropertyListId(int propertyListId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyListValueData>>(delegate (Prime.ServiceContracts.IGenericPropertyListValueService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyListValueBaseService)(service)).GetByPropertyListId(propertyListId);
            }
            );
        }
    
    
        /// <summary>
        /// The argument order must match the service method's: propertyListId first, then id. Both
        /// are int, so swapping them, for example passing (7, 3) instead of (3, 7), compiles but
        /// asks for a different record.
        /// </summary>
        public virtual Prime.DataObjects.GenericPropertyListValueData GetByPropertyListIdId(int propertyListId, int id)
        {
            return this.Invoke<Prime.DataObjects.GenericPropertyListValueData>(delegate (Prime.ServiceContracts.IGenericPropertyListValueService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyListValueBaseService)(service)).GetByPropertyListIdId(propertyListId, id);
            }
            );
        }
    }
}
