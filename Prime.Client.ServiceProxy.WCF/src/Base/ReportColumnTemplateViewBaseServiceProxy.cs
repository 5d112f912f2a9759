/*
 * Proxies report column template view queries to a remote service by handing each call to the
 * inherited Invoke as a lambda over the contract; results pass back unchanged and nothing is
 * cached here.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    /// <summary>
    /// Marked so the debugger steps over these thin forwarding methods rather than into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class ReportColumnTemplateViewBaseServiceProxy : ClientProxyBase<IReportColumnTemplateViewService>, IReportColumnTemplateViewBaseService
    {
        public virtual BinarySerializableList<ReportColumnTemplateViewData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<ReportColumnTemplateViewData> GetByReportColumnTemplateGuid(Guid reportColumnTemplateGuid)
        {
            // The lambda captures the argument, so the Guid passed here reaches the service call
            // when Invoke runs it.
            return this.Invoke(service => service.GetByReportColumnTemplateGuid(reportColumnTemplateGuid));
        }
        
        public virtual BinarySerializableList<ReportColumnTemplateViewData> GetByTemplateGuid(Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }
        
        public virtual ReportColumnTemplateViewData GetById(Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
