/*
 * Client-side proxy for the customer service contract. Every method captures its arguments in a
 * lambda and hands it to the inherited Invoke helper, which supplies the service instance the
 * lambda calls. Results come back exactly as Invoke returns them. The proxy adds no validation,
 * caching or state of its own, so what happens on null or invalid input is decided beyond Invoke.
 */
using System.Diagnostics;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarders instead of into
    /// them, so to trace a call, break inside Invoke or the service.
    /// </summary>
    [DebuggerStepThrough]
    public class CustomerServiceProxy : CustomerBaseServiceProxy, ICustomerService
    {
        public CustomerInserResult Insert(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData)
        {
            return Invoke(service => service.Insert(customerData, customerNumberDetailsData));
        }

        /// <summary>
        /// The proxy does nothing with checkLocks beyond passing it on with the other two
        /// arguments.
        /// </summary>
        public CustomerUpdateResult Update(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData, bool checkLocks)
        {
            return Invoke(service => service.Update(customerData, customerNumberDetailsData, checkLocks));
        }

        public UpdateInformation CanUpdate(CustomerData customerData, CustomerNumberDetailsData customerNumberDetailsData)
        {
            return Invoke(service => service.CanUpdate(customerData, customerNumberDetailsData));
        }

        public ChangeInformation CanDelete(int customerId)
        {
            return Invoke(service => service.CanDelete(customerId));
        }

        /// <summary>
        /// The three void methods use the overload of Invoke that takes a lambda with no result, so
        /// nothing comes back to the caller.
        /// </summary>
        public void UpdateIsAccountableDefault(int type, bool accountingDefault)
        {
            Invoke(service => service.UpdateIsAccountableDefault(type, accountingDefault));
        }

        public void UpdateIsAccountableDefaultByCustomer(int customerId, bool accountingDefault)
        {
            Invoke(service => service.UpdateIsAccountableDefaultByCustomer(customerId, accountingDefault));
        }
        public void UpdateIsAccountableDefaultByCategory(int categoryId, bool accountingDefault)
        {
            Invoke(service => service.UpdateIsAccountableDefaultByCategory(categoryId, accountingDefault));
        }

        public BatchUpdateNumbersResult BatchUpdateCustomerNumbers(bool overrideExistingCustomers)
        {
            return Invoke(service => service.BatchUpdateCustomerNumbers(overrideExistingCustomers));
        }

        public bool Delete(int customerId)
        {
            return Invoke(service => service.Delete(customerId));
        }
    }
}
