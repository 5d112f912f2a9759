/*
 * Forwards tree-report grid-template queries to a remote service through the inherited Invoke, one
 * channel call per method, and returns the results unchanged. No fields are declared here.
 */
using System;
using System.Diagnostics;

using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// The methods are virtual, so a derived proxy can replace any single call while the others
    /// still forward through Invoke.
    /// </summary>
    [DebuggerStepThrough]
    public class WebGridReportTreeTemplateBaseServiceProxy : ClientProxyBase<IWebGridReportTreeTemplateService>, IWebGridReportTreeTemplateBaseService
    {

        public virtual BinarySerializableList<WebGridReportTreeTemplateData> GetAll()
        {
            return Invoke(channel => channel.GetAll());
        }

        public virtual WebGridReportTreeTemplateData GetByTemplateId(Guid templateId)
        {
            return Invoke(channel => channel.GetByTemplateId(templateId));
        }

    }
}
