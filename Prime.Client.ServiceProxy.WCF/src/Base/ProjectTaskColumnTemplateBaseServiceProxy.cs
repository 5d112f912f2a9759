/*
 * Client proxy for the IProjectTaskColumnTemplateService contract. Each call is forwarded through
 * the inherited Invoke with a lambda that runs the same-named service operation, and its result is
 * returned unchanged.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class ProjectTaskColumnTemplateBaseServiceProxy: ClientProxyBase<IProjectTaskColumnTemplateService>, IProjectTaskColumnTemplateBaseService {
    
        public virtual BinarySerializableList<ProjectTaskColumnTemplateData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual BinarySerializableList<ProjectTaskColumnTemplateData> GetByTemplateGuid(System.Guid templateGuid) {
            return this.Invoke((service) => service.GetByTemplateGuid(templateGuid));
        }
    
        /// <summary>
        /// The id here is a Guid, not an int as in several other proxies, and the single record
        /// comes back as Invoke returns it.
        /// </summary>
        public virtual ProjectTaskColumnTemplateData GetById(System.Guid id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
