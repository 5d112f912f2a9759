/*
 * Forwards web-grid column-template queries to a remote service. Each method wraps one channel
 * call in a lambda for the inherited Invoke and returns its result unchanged. The class declares
 * no fields.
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
    public class WebGridColumnTemplateBaseServiceProxy : ClientProxyBase<IWebGridColumnTemplateService>, IWebGridColumnTemplateBaseService
    {

        public virtual BinarySerializableList<WebGridColumnTemplateData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        public virtual BinarySerializableList<WebGridColumnTemplateData> GetByTemplateId(Guid templateId)
        {
            return Invoke(channel => channel.GetByTemplateId(templateId));
        }

        /// <summary>
        /// columnKey goes to the channel exactly as given, null or empty included, since this
        /// method does not check it; the result is a single item rather than a list.
        /// </summary>
        public virtual WebGridColumnTemplateData GetByTemplateIdColumnKey(Guid templateId, string columnKey)
        {
            return Invoke(channel => channel.GetByTemplateIdColumnKey(templateId, columnKey));
        }

    }
}
