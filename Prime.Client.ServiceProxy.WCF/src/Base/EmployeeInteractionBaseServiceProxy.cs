/*
 * Client-side proxy for employee interaction data. Each method wraps the matching call on the
 * service contract in a lambda and hands it to the inherited Invoke. Whatever Invoke yields is
 * returned as is.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// The debugger steps over these one-line forwarders instead of into them.
    /// </summary>
    [DebuggerStepThrough()]
    public class EmployeeInteractionBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeeInteractionService>, IEmployeeInteractionBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeInteractionData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// The employee id reaches the service unchanged, and no range check happens here.
        /// </summary>
        public virtual Prime.DataObjects.EmployeeInteractionData GetByEmployeeId(int employeeId)
        {
            return this.Invoke(service => service.GetByEmployeeId(employeeId));
        }
    }
}
