/*
 * Client-side proxy for the pay scale service with two reads, all records or one record by Int32
 * id. Both are forwarded to IPayScaleService through the inherited Invoke helper.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class PayScaleBaseServiceProxy : ClientProxyBase<IPayScaleService>, IPayScaleBaseService
	{
        public virtual BinarySerializableList<PayScaleData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual PayScaleData GetById(Int32 id)
        {
            return Invoke(service => service.GetById(id));
        }
	}
}
