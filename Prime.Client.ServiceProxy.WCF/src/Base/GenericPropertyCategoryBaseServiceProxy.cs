/*
 * A client proxy for the generic property category service. Its two readers each pass the
 * inherited Invoke a delegate that casts the service to the base contract and calls the same-named
 * method, and they return Invoke's result.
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
    /// DebuggerStepThrough hides these wrappers from stepping. Only the base contract's GetAll and
    /// GetById are implemented.
    /// </summary>
    [DebuggerStepThrough]
    public class GenericPropertyCategoryBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IGenericPropertyCategoryService>, Prime.ServiceContracts.Base.IGenericPropertyCategoryBaseService
    {
    
    
        /// <summary>
        /// The delegate captures nothing. The cast throws InvalidCastException if the supplied
        /// instance lacks the base contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyCategoryData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.GenericPropertyCategoryData>>(delegate (Prime.ServiceContracts.IGenericPropertyCategoryService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyCategoryBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// The id is captured by the closure and forwarded unchanged.
        /// </summary>
        public virtual Prime.DataObjects.GenericPropertyCategoryData GetById(int id)
        {
            return this.Invoke<Prime.DataObjects.GenericPropertyCategoryData>(delegate (Prime.ServiceContracts.IGenericPropertyCategoryService service)
            {
                return ((Prime.ServiceContracts.Base.IGenericPropertyCategoryBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
