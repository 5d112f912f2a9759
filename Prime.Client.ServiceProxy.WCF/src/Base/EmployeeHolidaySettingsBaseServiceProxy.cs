/*
 * Proxy for employee holiday settings that forwards each query through the inherited Invoke
 * helper. Each lambda casts the supplied service instance to IEmployeeHolidaySettingsBaseService
 * and returns the service's result as is. Lookups by employee return a list, and GetById returns a
 * single EmployeeHolidaySettingsData.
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
    public class EmployeeHolidaySettingsBaseServiceProxy : ClientProxyBase<IEmployeeHolidaySettingsService>, IEmployeeHolidaySettingsBaseService
    {
        public virtual BinarySerializableList<EmployeeHolidaySettingsData> GetAll()
        {
            return this.Invoke<BinarySerializableList<EmployeeHolidaySettingsData>>(service => ((IEmployeeHolidaySettingsBaseService)service).GetAll());
        }
        /// <summary>
        /// An employee can map to several holiday settings records, so callers get a list and must
        /// choose among the entries themselves.
        /// </summary>
        public virtual BinarySerializableList<EmployeeHolidaySettingsData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<BinarySerializableList<EmployeeHolidaySettingsData>>(service => ((IEmployeeHolidaySettingsBaseService)service).GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// GetById takes the record's Guid key, while employees are addressed by int id in the
        /// lookup above.
        /// </summary>
        public virtual EmployeeHolidaySettingsData GetById(Guid id)
        {
            return this.Invoke<EmployeeHolidaySettingsData>(service => ((IEmployeeHolidaySettingsBaseService)service).GetById(id));
        }
    }
}
