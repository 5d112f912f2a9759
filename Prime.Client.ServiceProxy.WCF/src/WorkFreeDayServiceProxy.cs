/*
 * Client-side proxy for work-free days: the two reads and BatchUpdate each pass the same-named
 * service call through the inherited Invoke. BatchUpdate sends its request of TupleDateTimeInt
 * entries unchanged and gets back only a bool.
 */
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class WorkFreeDayServiceProxy : WorkFreeDayBaseServiceProxy, IWorkFreeDayService
	{
		public BinarySerializableList<WorkFreeDayData> GetByEmployeeId(int employeeId)
		{
			return Invoke(service => service.GetByEmployeeId(employeeId));
		}

		public BinarySerializableList<WorkFreeDayData> GetAll()
		{
			return Invoke(service => service.GetAll());
		}
		
		public bool BatchUpdate(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> request)
		{
			return Invoke(service => service.BatchUpdate(request));
		}
	}
}
