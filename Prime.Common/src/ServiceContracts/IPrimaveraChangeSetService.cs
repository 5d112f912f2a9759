namespace Prime.ServiceContracts
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// Delete and CanDelete are redeclared with new, so callers typed as this interface bind to
    /// these members rather than to same-signature ones inherited from
    /// IPrimaveraChangeSetBaseService. CanDeleteList gives one ChangeInformation for the whole list
    /// of change sets.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPrimaveraChangeSetService : IPrimaveraChangeSetBaseService
    {
        /// <summary>
        /// Deletes the specified object.
        /// </summary>
        /// <param name="changeSetGuid">The guid of the PrimaveraChangeSet.</param>
        /// <returns>true if success. Otherwise false</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        new bool Delete(System.Guid changeSetGuid);

        /// <summary>
        /// Gets a value indicating whether this instance can delete the given PrimaveraChangetSet. 
        /// </summary>
        /// <param name="guid">The Guid of PrimaveraChangeSet.</param>
        /// <returns>True if deletion is possible, otherwise false.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        new ChangeInformation CanDelete(System.Guid guid);

        /// <summary>
        /// Indicates if one object in the given list can be deleted. 
        /// </summary>
        /// <param name="data"> list of change sets.</param>
        /// <returns> ChangeInformation</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDeleteList(List<PrimaveraChangeSetData> data);
    }
}
