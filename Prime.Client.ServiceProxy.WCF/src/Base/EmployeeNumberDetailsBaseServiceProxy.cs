/*
 * Client-side proxy offering only the list-all query for employee number details. GetAll builds a
 * lambda that calls the contract's GetAll and returns the result of the inherited Invoke, with no
 * filtering here.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeeNumberDetailsBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeeNumberDetailsService>, IEmployeeNumberDetailsBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeeNumberDetailsData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
    }
}
