/*
 * Client-side proxy for pay scales: CanDelete and BatchUpdate each wrap the same-named service
 * call in a lambda for the inherited Invoke, passing arguments and returning results unchanged.
 */
using System.ServiceModel.Channels;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class PayScaleServiceProxy : PayScaleBaseServiceProxy, IPayScaleService
	{
		public ChangeInformation CanDelete(int payScaleId)
		{
			return Invoke(service => service.CanDelete(payScaleId));
		}
		
		public BatchUpdateResult<PayScaleData> BatchUpdate(BatchUpdateRequestBinarySerializable<PayScaleData> updateRequest)
		{
			return Invoke(service => service.BatchUpdate(updateRequest));
		}
	}
}
