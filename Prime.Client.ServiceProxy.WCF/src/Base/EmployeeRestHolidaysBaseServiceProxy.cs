/*
 * Client-side proxy for per-employee rest holiday records. Unlike its siblings, its generic
 * argument is IEmployeeRestHolidaysService taken directly from Prime.ServiceContracts, not from
 * the Implementation namespace. Each method forwards through the inherited Invoke.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeeRestHolidaysBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.IEmployeeRestHolidaysService>, IEmployeeRestHolidaysBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeRestHolidaysData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeRestHolidaysData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// Takes the employee id and the year together and returns one record, whereas
        /// GetByEmployeeId returns a list. The year is passed on without any check.
        /// </summary>
        public virtual Prime.DataObjects.EmployeeRestHolidaysData GetByEmployeeIdYear(int employeeId, int year)
        {
            return this.Invoke(service => service.GetByEmployeeIdYear(employeeId, year));
        }
    }
}
