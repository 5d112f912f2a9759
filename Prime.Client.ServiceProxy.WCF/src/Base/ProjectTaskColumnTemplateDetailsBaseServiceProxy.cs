/*
 * Client proxy for the IProjectTaskColumnTemplateDetailsService contract, offering the same three
 * lookups as the column template proxy. Each lookup is forwarded through the inherited Invoke via
 * a lambda that calls the matching service operation.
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
    public class ProjectTaskColumnTemplateDetailsBaseServiceProxy: ClientProxyBase<IProjectTaskColumnTemplateDetailsService>, IProjectTaskColumnTemplateDetailsBaseService {
    
        public virtual BinarySerializableList<ProjectTaskColumnTemplateDetailsData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        /// <summary>
        /// The template Guid is captured by the lambda and sent unchanged, and the matching rows
        /// arrive as a BinarySerializableList.
        /// </summary>
        public virtual BinarySerializableList<ProjectTaskColumnTemplateDetailsData> GetByTemplateGuid(System.Guid templateGuid) {
            return this.Invoke((service) => service.GetByTemplateGuid(templateGuid));
        }
    
        public virtual ProjectTaskColumnTemplateDetailsData GetById(System.Guid id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
