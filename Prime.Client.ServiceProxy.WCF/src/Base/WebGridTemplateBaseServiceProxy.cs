/*
 * Forwards grid-template queries to a remote service through the inherited Invoke, one channel
 * call per method, and returns the results unchanged. No fields are declared here.
 */
using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough]
    public class WebGridTemplateBaseServiceProxy : ClientProxyBase<IWebGridTemplateService>, IWebGridTemplateBaseService
    {

        public virtual BinarySerializableList<WebGridTemplateData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        /// <summary>
        /// Returns one template object for the Guid, which the lambda captures and forwards
        /// unchanged.
        /// </summary>
        public virtual WebGridTemplateData GetByTemplateId(Guid templateId)
        {
            return Invoke(channel => channel.GetByTemplateId(templateId));
        }

    }
}
