using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class WebGridTodoTemplateBaseServiceProxy : ClientProxyBase<IWebGridTodoTemplateService>, IWebGridTodoTemplateBaseService
    {

        public virtual BinarySerializableList<WebGridTodoTemplateData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        /// <summary>
        /// Returns one item rather than a list, and passes templateId through without checking it.
        /// </summary>
        public virtual WebGridTodoTemplateData GetByTemplateId(Guid templateId)
        {
            return Invoke(channel => channel.GetByTemplateId(templateId));
        }

    }
}
