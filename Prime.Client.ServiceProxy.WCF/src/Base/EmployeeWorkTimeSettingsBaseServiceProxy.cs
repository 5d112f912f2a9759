/*
 * Client-side proxy for employee work time settings. The list queries take an int employee id,
 * while the single lookup takes a Guid. Calls go through the inherited Invoke, and its result is
 * returned unchanged.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeeWorkTimeSettingsBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeeWorkTimeSettingsService>, IEmployeeWorkTimeSettingsBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeWorkTimeSettingsData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeWorkTimeSettingsData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// The key here is a Guid, not the int employee id used by GetByEmployeeId, so callers need
        /// the record's own id.
        /// </summary>
        public virtual Prime.DataObjects.EmployeeWorkTimeSettingsData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
