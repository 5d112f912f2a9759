/*
 * Client-side proxy for INoWarningBookingDaysService offering a full list, a per-employee list and
 * a single lookup by employee and day. Each is delegated to the inherited Invoke helper, with its
 * arguments passed through unchanged.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class NoWarningBookingDaysBaseServiceProxy : ClientProxyBase<INoWarningBookingDaysService>, INoWarningBookingDaysBaseService
	{
        public virtual BinarySerializableList<NoWarningBookingDaysData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<NoWarningBookingDaysData> GetByEmployeeId(Int32 employeeId)
        {
            return Invoke(service => service.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// As in the archive proxy, day is not truncated here, so any time-of-day part is sent
        /// along.
        /// </summary>
        public virtual NoWarningBookingDaysData GetByEmployeeIdDay(Int32 employeeId, DateTime day)
        {
            return Invoke(service => service.GetByEmployeeIdDay(employeeId, day));
        }
	}
}
