/*
 * Client-side proxy for holiday data: both methods send the call through the inherited Invoke and
 * return the service's BinarySerializableList unchanged, one filtered by the given id and the
 * other unfiltered.
 */
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class HolidayServiceProxy : HolidayBaseServiceProxy, IHolidayService
	{
		public BinarySerializableList<HolidayData> GetAllHolidaysByFederaStateId(int bundesLandId)
		{
			return Invoke(service => service.GetAllHolidaysByFederaStateId(bundesLandId));
		}
		
		public BinarySerializableList<HolidayData> GetAllHolidays()
		{
			return Invoke(service => service.GetAllHolidays());
		}
	}
}
