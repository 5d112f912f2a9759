/*
 * Forwards valid-booking-days queries to a remote service. Each method wraps one channel call in a
 * lambda, passes it to the inherited Invoke and returns Invoke's result unchanged. The class
 * declares no fields, so the calls need no set order.
 */
using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class ValidBookingDaysBaseServiceProxy : ClientProxyBase<IValidBookingDaysService>, IValidBookingDaysBaseService
    {

        public virtual BinarySerializableList<ValidBookingDaysData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        public virtual BinarySerializableList<ValidBookingDaysData> GetByEmployeeId(int employeeId)
        {
            return Invoke(channel => channel.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// The lambda captures both employeeId and day and forwards them as given. Nothing here
        /// checks them, and any time part on day is sent along too.
        /// </summary>
        public virtual ValidBookingDaysData GetByEmployeeIdDay(int employeeId, DateTime day)
        {
            return Invoke(channel => channel.GetByEmployeeIdDay(employeeId, day));
        }

    }
}
