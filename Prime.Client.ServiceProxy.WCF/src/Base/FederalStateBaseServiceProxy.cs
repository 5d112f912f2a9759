/*
 * A client proxy for the federal state service. It offers three readers, each sending an anonymous
 * delegate through the inherited Invoke and returning its result. The delegate casts the supplied
 * service to the base contract before calling it. No state is kept here.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Prime.ServiceContracts.Implementation;


using Prime.Messaging.Binary;
using Prime.DataObjects;



namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough hides these wrappers from stepping. Only the base contract's members are
    /// implemented.
    /// </summary>
    [DebuggerStepThrough]
    public class FederalStateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IFederalStateService>, Prime.ServiceContracts.Base.IFederalStateBaseService
    {
    
    
        /// <summary>
        /// The explicit cast reaches GetAll through the base contract. It throws
        /// InvalidCastException if the supplied instance does not implement that contract.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FederalStateData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.FederalStateData>>(delegate (Prime.ServiceContracts.Implementation.IFederalStateService service)
            {
                return ((Prime.ServiceContracts.Base.IFederalStateBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// bundesland is forwarded exactly as given, including null, case and whitespace, because
        /// this proxy applies no matching rules.
        /// </summary>
        public virtual Prime.DataObjects.FederalStateData GetByBundesland(string bundesland)
        {
            return this.Invoke<Prime.DataObjects.FederalStateData>(delegate (Prime.ServiceContracts.Implementation.IFederalStateService service)
            {
                return ((Prime.ServiceContracts.Base.IFederalStateBaseService)(service)).GetByBundesland(bundesland);
            }
            );
        }
    
    
        /// <summary>
        /// Looks up by an int key, unlike the Guid keys used by the template proxies. The value is
        /// captured and forwarded unchanged.
        /// </summary>
        public virtual Prime.DataObjects.FederalStateData GetById(int id)
        {
            return this.Invoke<Prime.DataObjects.FederalStateData>(delegate (Prime.ServiceContracts.Implementation.IFederalStateService service)
            {
                return ((Prime.ServiceContracts.Base.IFederalStateBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
