/*
 * Client-side proxy for the grid template service. Each method forwards its arguments to the
 * same-named IGridTemplateService operation through the inherited Invoke helper and returns the
 * result as received.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class GridTemplateBaseServiceProxy : ClientProxyBase<IGridTemplateService>, IGridTemplateBaseService
	{
        public virtual BinarySerializableList<GridTemplateData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Because the return type is a list, one template Guid can yield several grid templates.
        /// </summary>
        public virtual BinarySerializableList<GridTemplateData> GetByTemplateGuid(Guid templateGuid)
        {
            return Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        public virtual GridTemplateData GetById(Guid id)
        {
            return Invoke(service => service.GetById(id));
        }
	}
}
