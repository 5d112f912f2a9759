/*
 * User reference lookups with the same GetAll and GetById pair as the other lookup proxies, each
 * wrapping one IUserReferenceService call in a lambda for the inherited Invoke.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    /// <summary>
    /// DebuggerStepThrough keeps the debugger from stopping inside these members.
    /// </summary>
    [DebuggerStepThrough()]
    public class UserReferenceBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.IUserReferenceService>, global::Prime.ServiceContracts.Base.IUserReferenceBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<UserReferenceData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<UserReferenceData>>(service => service.GetAll());
        }
        public virtual UserReferenceData GetById(int id)
        {
            return this.Invoke<UserReferenceData>(service => service.GetById(id));
        }
    }
}
