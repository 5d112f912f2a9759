/*
 * Unfinished booking day queries: each query is passed as a lambda over the
 * IUnfinishedBookingDaysService contract to the inherited Invoke, and the result is returned
 * unchanged.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using Messaging;

    [DebuggerStepThrough()]
    public class UnfinishedBookingDaysBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.Implementation.IUnfinishedBookingDaysService>, global::Prime.ServiceContracts.Base.IUnfinishedBookingDaysBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<UnfinishedBookingDaysData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<UnfinishedBookingDaysData>>(service => service.GetAll());
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<UnfinishedBookingDaysData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<UnfinishedBookingDaysData>>(service => service.GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// Looks up one entry by employee and day; the DateTime is passed as given, so any
        /// time-of-day part or Kind is not stripped here.
        /// </summary>
        public virtual UnfinishedBookingDaysData GetByEmployeeIdDay(int employeeId, System.DateTime day)
        {
            return this.Invoke<UnfinishedBookingDaysData>(service => service.GetByEmployeeIdDay(employeeId, day));
        }
    }
}
