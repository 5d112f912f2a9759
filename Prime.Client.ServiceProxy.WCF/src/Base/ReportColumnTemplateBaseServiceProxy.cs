/*
 * Forwards report column template queries to a remote service: each method passes the inherited
 * Invoke a lambda that calls the contract operation of the same name, and returns its result
 * unchanged with no state of its own.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;

    [System.Diagnostics.DebuggerStepThrough()]
    public class ReportColumnTemplateBaseServiceProxy : ClientProxyBase<IReportColumnTemplateService>, IReportColumnTemplateBaseService
    {
        public virtual BinarySerializableList<ReportColumnTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<ReportColumnTemplateData> GetByTemplateGuid(Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }
        
        /// <summary>
        /// Unlike the two list queries, yields a single data object for the given id.
        /// </summary>
        public virtual ReportColumnTemplateData GetById(Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
