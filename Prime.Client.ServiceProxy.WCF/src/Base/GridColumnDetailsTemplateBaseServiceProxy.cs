/*
 * Client-side proxy for the grid column details template service. Each public method wraps one
 * call to the same-named IGridColumnDetailsTemplateService operation in the inherited Invoke
 * helper and returns its result directly, adding no caching, validation or state of its own.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough makes step-into skip these one-line forwarding methods.
    /// </summary>
    [DebuggerStepThrough()]
	public class GridColumnDetailsTemplateBaseServiceProxy : ClientProxyBase<IGridColumnDetailsTemplateService>, IGridColumnDetailsTemplateBaseService
	{
        public virtual BinarySerializableList<GridColumnDetailsTemplateData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<GridColumnDetailsTemplateData> GetByGridTemplateId(Guid gridTemplateId)
        {
            return Invoke(service => service.GetByGridTemplateId(gridTemplateId));
        }

        public virtual GridColumnDetailsTemplateData GetById(Guid id)
        {
            return Invoke(service => service.GetById(id));
        }
	}
}
