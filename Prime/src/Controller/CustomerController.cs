using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System;
using System.Collections.Generic;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Holds the customer (or product) FormCustomer and CustomerControl edit, its custom fields
    /// and the customer numbering, in the way ProjectController does for a project: Init loads a
    /// clone of the cached customer or creates a new one, Save inserts or updates it and puts the
    /// result into the cache.
    /// </summary>
    public class CustomerController
    {
        private GenericsController genericsController;

        /// <summary>
        /// Raised on every change of the customer or of its custom fields.
        /// </summary>
        public event Action UpdateEvent;

        public Customer Customer { get; private set; }

        /// <summary>
        /// The number counter as the dialog uses it: UpdateNumber moves it on past the number it
        /// hands out.
        /// </summary>
        public CustomerNumberDetailsData CustomerNumberDetailsData { get; set; }

        /// <summary>
        /// The counter as loaded, to tell whether this dialog handed out a number.
        /// </summary>
        public CustomerNumberDetailsData OriginalCustomerNumberDetailsData { get; set; }

        /// <summary>
        /// True when the customer had no number and UpdateNumber generated one.
        /// </summary>
        public bool MyNumberHasbeenChanged { get; private set; }

        public SortedList<string, GenericPropertyValue> GenericPropertyValues
        {
            get { return genericsController != null ? genericsController.PropertyValues : new SortedList<string, GenericPropertyValue>(); }
        }

        public bool IsNew
        {
            get { return Customer != null && Customer.State == EntityState.New; }
        }

        public bool HasChanges
        {
            get { return Customer != null && (Customer.State != EntityState.Unchanged || (genericsController != null && genericsController.HasChanges)); }
        }

        /// <summary>
        /// Name and short code are required; whitespace alone counts as empty, as the control's
        /// red labels show.
        /// </summary>
        public bool IsValid
        {
            get { return Customer != null && !string.IsNullOrEmpty((Customer.Bezeichnung ?? string.Empty).Trim()) && !string.IsNullOrEmpty((Customer.Kuerzel ?? string.Empty).Trim()); }
        }

        private PrimeSettingsData Settings
        {
            get { return CacheManager.Instance.PrimeSettings.GetInternalData(); }
        }

        /// <summary>
        /// A customer id found in the cache loads that customer; otherwise a new customer or
        /// product is created in the given category, with the accountable default of the category
        /// or, without one, of the settings.
        /// </summary>
        public void Init(int? customerId, int? categoryId, bool? isProduct)
        {
            CustomerNumberDetailsData = WebServiceCache.PrimeSettingsService.GetCustomerNumberData() ?? new CustomerNumberDetailsData();
            OriginalCustomerNumberDetailsData = (CustomerNumberDetailsData)CustomerNumberDetailsData.Clone();
            MyNumberHasbeenChanged = false;

            CustomerData data = customerId.HasValue ? CacheManager.Instance.CustomerCache.TryGetByKey(customerId.Value, true, true) : null;
            Customer = data != null ? new Customer((CustomerData)data.Clone()) : CreateCustomer(categoryId, isProduct ?? false);
            Customer.PropertyChanged += (sender, e) => RaiseUpdateEvent();

            genericsController = new GenericsController(WebServiceCache.GenericPropertyValueService, GenericForms.FormCustomer);
            genericsController.GenericsChanged += (sender, e) => RaiseUpdateEvent();
            genericsController.GetGenericData(data != null ? data.Id : 0);
        }

        private Customer CreateCustomer(int? categoryId, bool isProduct)
        {
            var customer = new Customer(DataObjectExtensions.CreateNewCustomer());
            customer.IsProduct = isProduct;
            customer.CategorieId = categoryId;
            CategoryData category = categoryId.HasValue ? CacheManager.Instance.CategoryCache.Get(categoryId.Value) : null;
            customer.IsAccountableDefault = category != null ? category.IsAccountableDefault
                : (isProduct ? CacheManager.Instance.PrimeSettings.IsAccountableDefaultProduct : CacheManager.Instance.PrimeSettings.IsAccountableDefaultCustomer);
            customer.MarkAsNew();
            return customer;
        }

        /// <summary>
        /// Gives the customer the next automatic number and moves the counter on; a new customer
        /// stays new, an existing one counts as changed so the number gets saved.
        /// </summary>
        public void UpdateNumber()
        {
            EntityState state = Customer.State;
            MyNumberHasbeenChanged = Customer.InternalData.UpdateNumber(CustomerNumberDetailsData, Settings);
            if (!MyNumberHasbeenChanged)
                return;
            CustomerNumberDetailsData.CurrentIndex++;
            if (state == EntityState.New)
                Customer.MarkAsNew();
            else
                Customer.MarkAsChanged();
            RaiseUpdateEvent();
        }

        /// <summary>
        /// True when this dialog handed out a number from the counter and the customer still
        /// carries it.
        /// </summary>
        private bool UsesGeneratedNumber
        {
            get
            {
                return OriginalCustomerNumberDetailsData.CurrentIndex != CustomerNumberDetailsData.CurrentIndex
                    && Customer.GetMyNumber(OriginalCustomerNumberDetailsData, Settings) == Customer.Number;
            }
        }

        /// <summary>
        /// False when the generated number (the counter before it moved on, CurrentIndex - 1) has
        /// more digits than customer numbers may have.
        /// </summary>
        public bool GeneratedNumberFits()
        {
            if (HasChanges && UsesGeneratedNumber)
                return (CustomerNumberDetailsData.CurrentIndex - 1).ToString().Length <= CustomerNumberDetailsData.PadCharIndex;
            return true;
        }

        /// <summary>
        /// Asks the server whether an existing customer may be updated (locks, privileges); a new
        /// customer can always be saved.
        /// </summary>
        public InsertResultType CanSave()
        {
            if (IsNew)
                return InsertResultType.Success;
            return WebServiceCache.CustomerService.CanUpdate(Customer.InternalData, NumberDetailsToSend).CanBeUpdated;
        }

        /// <summary>
        /// The counter goes to the server only when automatic numbers are on and the generated
        /// number was kept; otherwise the stored counter is left alone.
        /// </summary>
        private CustomerNumberDetailsData NumberDetailsToSend
        {
            get { return Settings.UseAutoIncreasingCustomerNumbers && Settings.UseAutoNumbers && UsesGeneratedNumber ? CustomerNumberDetailsData : null; }
        }

        /// <summary>
        /// NewNumber comes back when another user took the number meanwhile; the form then picks a
        /// new one and saves again.
        /// </summary>
        public InsertResultType Save()
        {
            InsertResultType result;
            if (IsNew)
            {
                CustomerInserResult insertResult = WebServiceCache.CustomerService.Insert(Customer.InternalData, NumberDetailsToSend);
                result = insertResult.InsertionResult;
                if (result == InsertResultType.Success && insertResult.NewCustomer != null)
                {
                    if (insertResult.NewProject != null)
                        CacheManager.Instance.InsertProject(insertResult.NewProject);
                    CacheManager.Instance.UpdateCustomer(new CustomerUpdateResult { UpdatedCustomer = insertResult.NewCustomer, UpdateResult = result });
                    Customer.InternalData.Id = insertResult.NewCustomer.Id;
                    result = genericsController.Save(insertResult.NewCustomer.Id) ? InsertResultType.Success : InsertResultType.Error;
                }
            }
            else
            {
                CustomerUpdateResult updateResult = WebServiceCache.CustomerService.Update(Customer.InternalData, NumberDetailsToSend, true);
                result = updateResult.UpdateResult;
                if (result == InsertResultType.Success)
                {
                    CacheManager.Instance.UpdateCustomer(updateResult);
                    result = genericsController.Save(Customer.Id) ? InsertResultType.Success : InsertResultType.Error;
                }
            }

            if (result == InsertResultType.Success)
            {
                Customer.AcceptChanges();
                OriginalCustomerNumberDetailsData = (CustomerNumberDetailsData)CustomerNumberDetailsData.Clone();
                MyNumberHasbeenChanged = false;
            }
            return result;
        }

        private void RaiseUpdateEvent()
        {
            if (UpdateEvent != null)
                UpdateEvent();
        }
    }

    /// <summary>
    /// What FormCustomer does with a customer it has just saved.
    /// </summary>
    public static class Vorgaben255PrimeHelper
    {
        /// <summary>
        /// The saved state becomes the unchanged state, so the customer asks for no further save.
        /// </summary>
        public static void EAUpdateNoSaveRequirement(Customer customer)
        {
            if (customer != null)
                customer.AcceptChanges();
        }
    }
}
