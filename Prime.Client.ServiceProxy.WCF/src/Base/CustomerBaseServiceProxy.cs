/*
 * Client-side proxy that sends customer queries to a remote service through the inherited Invoke
 * helper. Each method builds a lambda that takes the service instance handed over by Invoke, casts
 * it to ICustomerBaseService and calls the operation of the same name with the captured arguments.
 * No caching or argument checking happens here, and whatever Invoke returns goes straight back to
 * the caller. The return is either a BinarySerializableList of CustomerData or a single
 * CustomerData.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;


using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods instead of into
    /// them, so breakpoints belong in the service or in Invoke.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class CustomerBaseServiceProxy : ClientProxyBase<ICustomerService>, ICustomerBaseService
    {
        public virtual BinarySerializableList<CustomerData> GetAll()
        {
            // The cast picks the ICustomerBaseService member. If the object Invoke supplies does
            // not implement that interface, the cast throws InvalidCastException.
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetAll());
        }
        public virtual BinarySerializableList<CustomerData> GetByKategorieIdKunde(int kategorieIdKunde)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByKategorieIdKunde(kategorieIdKunde));
        }
        public virtual BinarySerializableList<CustomerData> GetByKategorieIdProdukt(int kategorieIdProdukt)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByKategorieIdProdukt(kategorieIdProdukt));
        }
        public virtual BinarySerializableList<CustomerData> GetByDefaultPriceList(Guid defaultPriceList)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByDefaultPriceList(defaultPriceList));
        }
        public virtual BinarySerializableList<CustomerData> GetByChangedBy(int changedBy)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByChangedBy(changedBy));
        }
        public virtual BinarySerializableList<CustomerData> GetByCreatedBy(int createdBy)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByCreatedBy(createdBy));
        }
        /// <summary>
        /// All three arguments are captured and sent unchanged, so the service alone decides how
        /// id, isAktiv and imBrowserAktiv combine. A single record comes back, not a list.
        /// </summary>
        public virtual CustomerData GetByIdIsAktivImBrowserAktiv(int id, bool isAktiv, bool imBrowserAktiv)
        {
            return this.Invoke<CustomerData>(service => ((ICustomerBaseService)service).GetByIdIsAktivImBrowserAktiv(id, isAktiv, imBrowserAktiv));
        }
        public virtual BinarySerializableList<CustomerData> GetByIsProduct(bool isProduct)
        {
            return this.Invoke<BinarySerializableList<CustomerData>>(service => ((ICustomerBaseService)service).GetByIsProduct(isProduct));
        }
        /// <summary>
        /// Every method is virtual, so a derived proxy can override one lookup, for example this
        /// key lookup, and leave the rest as plain forwards.
        /// </summary>
        public virtual CustomerData GetById(int id)
        {
            return this.Invoke<CustomerData>(service => ((ICustomerBaseService)service).GetById(id));
        }
    }
}
