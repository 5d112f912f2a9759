/*
 * A client proxy for the generic property service. Each method captures its arguments in an
 * anonymous delegate, and the delegate casts the supplied service to the base contract and calls
 * the matching method. The method passes the delegate to the inherited Invoke and returns what
 * Invoke yields. Two readers filter by different int parameters, and one fetches by id. The class
 * keeps no fields, so the methods can be called in any order.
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
    /// The base type uses the service contract from Prime.ServiceContracts, while callers see only
    /// the base contract. DebuggerStepThrough makes the debugger step over these wrappers.
    /// </summary>
    [DebuggerStepThrough]
    public class GenericPropertyBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IGenericPropertyService>, Prime.ServiceContracts.Base.IGenericPropertyBaseService
    {
    
    
        /// <summary>
        /// Virtual for overriding. The explicit cast reaches GetAll through the base contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData>>(delegate (Prime.ServiceContracts.IGenericPropertyService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// propertyCategoryId is forwarded unchanged, and this proxy does no range check.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData> GetByPropertyCategoryId(int propertyCategoryId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData>>(delegate (Prime.ServiceContracts.IGenericPropertyService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyBaseService)(service)).GetByPropertyCategoryId(propertyCategoryId);
            }
            );
        }
    
    
        /// <summary>
        /// The name uses PropertyLists in the plural, unlike the parameter names in the list value
        /// proxy. Because both filters take an int, calling the wrong one still compiles.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData> GetByPropertyListsId(int propertyListsId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyData>>(delegate (Prime.ServiceContracts.IGenericPropertyService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyBaseService)(service)).GetByPropertyListsId(propertyListsId);
            }
            );
        }
    
    
        /// <summary>
        /// Returns one record rather than a list. The id is captured and sent as given.
        /// </summary>
        public virtual Prime.DataObjects.GenericPropertyData GetById(int id)
        {
            return this.Invoke<Prime.DataObjects.GenericPropertyData>(delegate (Prime.ServiceContracts.IGenericPropertyService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
