/*
 * Client-side proxy for employee work times. It offers a list-all query and a per-employee lookup,
 * and each wraps the matching contract call in a lambda for the inherited Invoke.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeeWorkTimesBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeeWorkTimesService>, IEmployeeWorkTimesBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeWorkTimesData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Returns a single object per employee id, unlike the list that GetByEmployeeId returns in
        /// the work time settings proxy.
        /// </summary>
        public virtual Prime.DataObjects.EmployeeWorkTimesData GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
    }
}
