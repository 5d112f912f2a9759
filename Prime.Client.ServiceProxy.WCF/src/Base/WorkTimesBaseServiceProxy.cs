/*
 * Forwards work-times queries to a remote service. Each method wraps one channel call in a lambda
 * for the inherited Invoke and returns its result unchanged, and the class declares no fields.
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
    public class WorkTimesBaseServiceProxy : ClientProxyBase<IWorkTimesService>, IWorkTimesBaseService
    {

        public virtual BinarySerializableList<WorkTimesData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        public virtual BinarySerializableList<WorkTimesData> GetByEmployeeId(int employeeId)
        {
            return Invoke(channel => channel.GetByEmployeeId(employeeId));
        }

        public virtual WorkTimesData GetByGuid(Guid guid)
        {
            // Returns a single record for the Guid, while GetByEmployeeId returns a list; guid is
            // forwarded without checks.
            return Invoke(channel => channel.GetByGuid(guid));
        }

    }
}
