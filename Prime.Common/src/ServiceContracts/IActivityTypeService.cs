using System;

using System.ServiceModel;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;
using Prime.DataContracts;



namespace Prime.ServiceContracts
{
    /// <summary>
    /// ProtectionLevel.None sets no minimum signing or encryption requirement for these operations.
    /// SessionMode.Allowed uses a session only if the binding offers one. Namespace is part of the
    /// wire contract, so client and service must use the same value.
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IActivityTypeService : IActivityTypeBaseService
    {
        /// <summary>
        /// Perform groupwise operations using a list of update containers.
        /// </summary>
        /// <param name="updateData">BinarySerializableList containing BatchUpdateContainer objects.</param>
        /// <returns>True if all update requests could be completed. If not, some of them should have been executed.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<ActivityTypeData> BatchUpdate(BatchUpdateRequestBinarySerializable<ActivityTypeData> updateData);

        /// <summary>
        /// Returns ChangeInformation if deleteable.
        /// </summary>
        /// <param name="activityTypeGuid"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(Guid activityTypeGuid);


    }
}
