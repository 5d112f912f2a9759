/*
 * Client proxy for the day rule contracts. Everything except BatchUpdate comes from the inherited
 * base proxy, and this class adds only that one forwarding method.
 */
namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	using System.Diagnostics;

	using Prime.Common;
    using Prime.Client.ServiceProxy;
    using Prime.ServiceContracts;
	using Prime.DataObjects;
	using Prime.Data;
	using Prime.Data.Reference;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging.Binary;
	using Prime.Messaging;
	using Prime.ListObjects;
	
	[DebuggerStepThrough ]
	public class DayRuleServiceProxy : Prime.Client.ServiceProxy.WCF.Base.DayRuleBaseServiceProxy, Prime.ServiceContracts.IDayRuleService, Prime.ServiceContracts.Base.IDayRuleBaseService
	{
		/// <summary>
		/// Hands Invoke a delegate that calls the service's BatchUpdate with the message unchanged,
		/// then returns Invoke's result as is.
		/// </summary>
		public BatchUpdateResult<DayRuleData> BatchUpdate(BatchUpdateRequestBinarySerializable<DayRuleData> message)
		{
			return Invoke(service => service.BatchUpdate(message));
		}
	}
}
