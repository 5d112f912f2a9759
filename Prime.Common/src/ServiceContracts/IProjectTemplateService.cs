/*
 * WCF contract whose single operation adds project templates to a customer from an
 * AddProjectTemplatesRequest, returning nothing.
 */
using Prime.DataContracts;
using Prime.Messaging;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IProjectTemplateService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void AddProjectTemplatesToCustomer(AddProjectTemplatesRequest request);
    }
}
