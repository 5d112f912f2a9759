/*
 * WCF contract with two parameterless read operations that return project time points and project
 * phases as binary-serializable lists, each declaring PrimeServiceFault for errors.
 */
namespace Prime.ServiceContracts
{
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging.Binary;

    [ServiceContract(Namespace = "http://prime.de")]
    public interface IProjectPhaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjektZeitpunkteData> GetProjectTimePoints();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjektPhaseData> GetProjectPhasees();
    }
}
