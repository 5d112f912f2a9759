/*
 * Client reads of project-to-employee links. Every method forwards through base.Invoke to the
 * same-named IProjectRefEmployeeService operation. Parameter and method names use the Mitarbeiter
 * and Projekt keys exactly as the service contract does.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Implementation;
    using Prime.ServiceContracts.Base;
    
    
    [DebuggerStepThroughAttribute()]
    public class ProjectRefEmployeeBaseServiceProxy : ClientProxyBase<IProjectRefEmployeeService>, IProjectRefEmployeeBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectRefEmployeeData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectRefEmployeeData> GetByMitarbeiterId(Int32 mitarbeiterId)
        {
            // Filters by the mitarbeiterId key alone and returns a list of links.
            return base.Invoke(service => service.GetByMitarbeiterId(mitarbeiterId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectRefEmployeeData> GetByProjektId(Int32 projektId)
        {
            return base.Invoke(service => service.GetByProjektId(projektId));
        }
        
        public virtual Prime.DataObjects.ProjectRefEmployeeData GetByProjektIdMitarbeiterId(Int32 projektId, Int32 mitarbeiterId)
        {
            // With both projektId and mitarbeiterId given, the service returns one
            // ProjectRefEmployeeData rather than a list.
            return base.Invoke(service => service.GetByProjektIdMitarbeiterId(projektId, mitarbeiterId));
        }
    }
}
