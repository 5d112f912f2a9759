/*
 * Provides a client-side IProjectTemplateService whose single operation forwards an
 * AddProjectTemplatesRequest through the inherited Invoke and returns nothing to the caller.
 */
using System.Diagnostics;
using Prime.Messaging;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class ProjectTemplateServiceProxy: ClientProxyBase<IProjectTemplateService>, IProjectTemplateService
    {
        public void AddProjectTemplatesToCustomer(AddProjectTemplatesRequest request)
        {
            Invoke(service=>service.AddProjectTemplatesToCustomer(request));
        }
    }
}
