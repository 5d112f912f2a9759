/*
 * Client-side proxy for employee privilege assignments, queried by employee id, by destination
 * employee id, or by both. Every method passes its arguments through a lambda to the inherited
 * Invoke and returns that result. The proxy itself keeps no fields.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeePrivilegeAssignmentBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeePrivilegeAssignmentService>, IEmployeePrivilegeAssignmentBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeePrivilegeAssignmentData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeePrivilegeAssignmentData> GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }

        /// <summary>
        /// This has the same shape as GetByEmployeeId but is keyed on the destination id. Both
        /// return lists.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeePrivilegeAssignmentData> GetByDestinationEmployeeId(int destinationEmployeeId)
        {
            return this.Invoke(service => service.GetByDestinationEmployeeId(destinationEmployeeId));
        }

        /// <summary>
        /// Unlike the two lookups above, this takes both ids and returns a single object rather
        /// than a list. Both values are captured by the lambda exactly as given.
        /// </summary>
        public virtual Prime.DataObjects.EmployeePrivilegeAssignmentData GetByEmployeeIdDestinationEmployeeId(int employeeId, int destinationEmployeeId)
        {
            return this.Invoke(service => service.GetByEmployeeIdDestinationEmployeeId(employeeId, destinationEmployeeId));
        }
    }
}
