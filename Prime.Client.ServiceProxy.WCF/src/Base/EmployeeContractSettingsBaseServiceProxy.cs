/*
 * Proxy for employee contract settings that forwards each query through the inherited Invoke
 * helper. Each lambda casts the supplied service instance to IEmployeeContractSettingsBaseService,
 * and the result is returned unchanged. GetAll and GetByEmployeeId return lists, while GetById
 * returns one EmployeeContractSettingsData.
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
    public class EmployeeContractSettingsBaseServiceProxy : ClientProxyBase<IEmployeeContractSettingsService>, IEmployeeContractSettingsBaseService
    {
        public virtual BinarySerializableList<EmployeeContractSettingsData> GetAll()
        {
            return this.Invoke<BinarySerializableList<EmployeeContractSettingsData>>(service => ((IEmployeeContractSettingsBaseService)service).GetAll());
        }
        /// <summary>
        /// The employee lookup returns a list, so one employee can have several contract settings
        /// entries, each with its own Guid.
        /// </summary>
        public virtual BinarySerializableList<EmployeeContractSettingsData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke<BinarySerializableList<EmployeeContractSettingsData>>(service => ((IEmployeeContractSettingsBaseService)service).GetByEmployeeId(employeeId));
        }
        /// <summary>
        /// The key is the settings record's Guid, not the employee's int id.
        /// </summary>
        public virtual EmployeeContractSettingsData GetById(Guid id)
        {
            return this.Invoke<EmployeeContractSettingsData>(service => ((IEmployeeContractSettingsBaseService)service).GetById(id));
        }
    }
}
