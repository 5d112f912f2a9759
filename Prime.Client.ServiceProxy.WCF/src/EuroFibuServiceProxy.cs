/*
 * Client-side proxy for the EuroFibu contract. Unlike the other proxies here, it derives straight
 * from ClientProxyBase<IEuroFibuService>. Both methods forward through its Invoke, and the batch
 * update returns nothing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class EuroFibuServiceProxy : ClientProxyBase<IEuroFibuService>, IEuroFibuService
    {
       
        public List<EuroFibuPositionData> GetAllInvalid(bool includeIgnored)
        {
            return Invoke(service => service.GetAllInvalid(includeIgnored));
        }

        public void EuroFibuPositionUpdateInvalid(BatchUpdateRequestBinarySerializable<EuroFibuPositionData> euroFibuPositionUpdateMessage)
        {
            Invoke(service => service.EuroFibuPositionUpdateInvalid(euroFibuPositionUpdateMessage));
        }
    }
}
