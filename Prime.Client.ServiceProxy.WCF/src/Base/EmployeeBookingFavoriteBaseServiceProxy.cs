/*
 * Proxy for employee booking favorites that passes each query to the remote service through the
 * inherited Invoke helper. Each method wraps one call in a lambda that casts the service instance
 * to IEmployeeBookingFavoriteBaseService and calls the matching operation with the captured
 * arguments. Filters by activity type, employee or pay scale return a BinarySerializableList of
 * EmployeeBookingFavoriteData. GetById returns one record.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [System.Diagnostics.DebuggerStepThrough()]
    public class EmployeeBookingFavoriteBaseServiceProxy : ClientProxyBase<IEmployeeBookingFavoriteService>, IEmployeeBookingFavoriteBaseService
    {
        public virtual BinarySerializableList<EmployeeBookingFavoriteData> GetAll()
        {
            return this.Invoke<BinarySerializableList<EmployeeBookingFavoriteData>>(service => ((IEmployeeBookingFavoriteBaseService)service).GetAll());
        }
        public virtual BinarySerializableList<EmployeeBookingFavoriteData> GetByActivityType(Guid activityType)
        {
            return this.Invoke<BinarySerializableList<EmployeeBookingFavoriteData>>(service => ((IEmployeeBookingFavoriteBaseService)service).GetByActivityType(activityType));
        }
        public virtual BinarySerializableList<EmployeeBookingFavoriteData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<BinarySerializableList<EmployeeBookingFavoriteData>>(service => ((IEmployeeBookingFavoriteBaseService)service).GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// payScaleId is an int key while activityType is a Guid, so callers must pass each filter
        /// in its own key type.
        /// </summary>
        public virtual BinarySerializableList<EmployeeBookingFavoriteData> GetByPayScaleId(int payScaleId)
        {
            return this.Invoke<BinarySerializableList<EmployeeBookingFavoriteData>>(service => ((IEmployeeBookingFavoriteBaseService)service).GetByPayScaleId(payScaleId));
        }
        /// <summary>
        /// The favorite's own key is a Guid, unlike the int employee id it is filtered by, so
        /// GetById cannot take an employee id.
        /// </summary>
        public virtual EmployeeBookingFavoriteData GetById(Guid id)
        {
            return this.Invoke<EmployeeBookingFavoriteData>(service => ((IEmployeeBookingFavoriteBaseService)service).GetById(id));
        }
    }
}
