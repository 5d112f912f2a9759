/*
 * Client-side proxy for employee privilege templates. It can list all of them, list them by
 * mitarbeiterId, or fetch one by id. Each method wraps the contract call in a lambda for the
 * inherited Invoke and passes its result back.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class EmployeePrivilegeTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IEmployeePrivilegeTemplateService>, IEmployeePrivilegeTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeePrivilegeTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Returns a list keyed on mitarbeiterId, while GetById below returns a single object.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.EmployeePrivilegeTemplateData> GetByMitarbeiterId(int mitarbeiterId)
        {
            return this.Invoke(service => service.GetByMitarbeiterId(mitarbeiterId));
        }

        /// <summary>
        /// The id is an int here, whereas several sibling proxies key this lookup on a Guid.
        /// </summary>
        public virtual Prime.DataObjects.EmployeePrivilegeTemplateData GetById(int id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
