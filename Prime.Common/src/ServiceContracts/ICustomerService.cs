/*
 * Exposes customer maintenance over WCF on top of ICustomerBaseService. It offers check and action
 * pairs for delete and update, plus insert and update calls that send the customer's number
 * details beside the record. It also has bulk switches of the accountable default and a batch
 * update of customer numbers. Nothing in the contract forces CanDelete or CanUpdate to run first,
 * since each check and its action are separate round trips.
 */
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface ICustomerService :ICustomerBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool Delete(int customerId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int customerId);

        /// <summary>
        /// CustomerNumberDetailsData travels as its own argument beside CustomerData, in Insert,
        /// Update and the CanUpdate check alike.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        CustomerInserResult Insert(CustomerData customerData,
                                                CustomerNumberDetailsData customerNumberDetailsData);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        CustomerUpdateResult Update(CustomerData customerData,
                                                CustomerNumberDetailsData customerNumberDetailsData, bool checkLocks);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UpdateInformation CanUpdate(CustomerData customerData,
                                                CustomerNumberDetailsData customerNumberDetailsData);

        /// <summary>
        /// These three set the accountable default by type, by customer or by category. They are
        /// request-reply operations, so the caller waits for the reply even though nothing is
        /// returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateIsAccountableDefault(int type, bool accountingDefault);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateIsAccountableDefaultByCustomer(int customerId, bool accountingDefault);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateIsAccountableDefaultByCategory(int categoryId, bool accountingDefault);
      
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateNumbersResult BatchUpdateCustomerNumbers(bool overrideExistingCustomers);
    }
}
