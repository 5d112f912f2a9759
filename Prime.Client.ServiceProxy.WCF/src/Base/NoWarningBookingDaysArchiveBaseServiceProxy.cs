/*
 * Client-side proxy over INoWarningBookingDaysArchiveService. Its three reads have the same names
 * and parameters as those in NoWarningBookingDaysBaseServiceProxy, but they call the archive
 * contract and return archive data objects.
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
	public class NoWarningBookingDaysArchiveBaseServiceProxy : ClientProxyBase<INoWarningBookingDaysArchiveService>, INoWarningBookingDaysArchiveBaseService
	{
        public virtual BinarySerializableList<NoWarningBookingDaysArchiveData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<NoWarningBookingDaysArchiveData> GetByEmployeeId(Int32 employeeId)
        {
            return Invoke(service => service.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// The DateTime is forwarded as given, so the client does not truncate it to the date part.
        /// </summary>
        public virtual NoWarningBookingDaysArchiveData GetByEmployeeIdDay(Int32 employeeId, DateTime day)
        {
            return Invoke(service => service.GetByEmployeeIdDay(employeeId, day));
        }
	}
}
