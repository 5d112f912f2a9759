using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Each operation may return a PrimeServiceFault, which a WCF client receives as
    /// FaultException&lt;PrimeServiceFault&gt;.
    /// </summary>
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface ITodoBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByCustomerId( int customerId);

        /// <summary>
        /// The parameter is named assignedEmployee, not assignedEmployeeId like the neighbouring
        /// filters. WCF uses parameter names in the message shape, so renaming it changes the
        /// contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByAssignedEmployee( int assignedEmployee);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByProjectId( int projectId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByProjectTaskGuid( Guid projectTaskGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByAssignedById( int assignedById);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TodoData> GetByCreatedById( int createdById);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TodoData GetById( int id);
    }
}
