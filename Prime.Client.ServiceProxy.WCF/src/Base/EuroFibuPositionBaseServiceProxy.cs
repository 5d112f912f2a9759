/*
 * Client-side proxy for EuroFibuPosition records. It lists all records or fetches one by Guid, and
 * both calls are delegated through the inherited Invoke.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EuroFibuPositionBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEuroFibuPositionService>, IEuroFibuPositionBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EuroFibuPositionData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// The Guid is captured by the lambda and sent to the service as given. This layer treats
        /// no value specially.
        /// </summary>
        public virtual Prime.DataObjects.EuroFibuPositionData GetByGuid(System.Guid guid)
        {
            return this.Invoke(service => service.GetByGuid(guid));
        }
    }
}
