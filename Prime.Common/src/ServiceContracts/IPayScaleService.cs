namespace Prime.ServiceContracts
{
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    /// <summary>
    /// Pay scale operations on top of IPayScaleBaseService. WCF tells operations apart by name and
    /// has no overloading by signature, so no operation added here may reuse a name from the base
    /// contract.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IPayScaleService : IPayScaleBaseService
    {
        /// <summary>
        /// Determines whether this instance [can delete] the specified pay scale identifier.
        /// </summary>
        /// <param name="payScaleId">The pay scale identifier.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int payScaleId);

        /// <summary>
        /// Batch updates.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<PayScaleData> BatchUpdate(BatchUpdateRequestBinarySerializable<PayScaleData> message);
    }
}
