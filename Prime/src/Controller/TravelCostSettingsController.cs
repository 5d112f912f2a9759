/*
 * Edits travel cost reference data and the travel cost sender email, then sends all changes back
 * in one batch. LoadData must run first: it fetches categories, vehicles, countries and
 * per-country trip duration rules, stores each entity in an id-keyed dictionary, wraps it in a
 * bindable list item for the UI, and hooks every item's PropertyChanged to the controller. Item
 * edits pass through TravelCostSettingsControllerPropertyChanged, which keeps the IsDefault flags
 * mutually exclusive, sets hasChanges and re-raises the event. New rows take the next free id from
 * the dictionaries, and a new country also gets three duration rules. Save writes a changed email
 * setting, sends entities grouped by their State, and turns the returned string into a result and
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Prime.Client.Entities;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.Entities.TravelCosts;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.Client.Controller
{
    public class TravelCostSettingsController : INotifyPropertyChanged
    {
        /// <summary>
        /// Each bindable item wraps the same entity object that is stored in the matching entity
        /// dictionary, so edits in the UI change the dictionary entries.
        /// </summary>
        public BindingList<BindableTravelCostCategory> Categories { get; set; }
        public BindingList<BindableTravelCostCountry> Countries { get; set; }
        public BindingList<BindableTravelCostVehicle> Vehicles { get; set; }
        /// <summary>
        /// Keyed by entity id. GetUpdateMessage reads these dictionaries, and the AddingNew
        /// handlers use them to find the next free id.
        /// </summary>
        public Dictionary<int, TravelVehicle> VehicleEntities { get; set; }
        public Dictionary<int, TravelCountry> CountryEntities { get; set; }
        /// <summary>
        /// Keyed by the rule's own id, not by the country. GetBusinessTrip finds a country's rules
        /// by searching for a matching CountryId.
        /// </summary>
        public Dictionary<int, TravelConstrain> BusinessTripEntities { get; set; }
        public Dictionary<int, TravelCategory> CategoryEntities { get; set; }

        /// <summary>
        /// Set while the handler changes IsDefault on sibling items, so the events those changes
        /// raise return at once instead of starting the handler again.
        /// </summary>
        private bool noUpdate;
        /// <summary>
        /// settings is the working copy. originalSettings is a clone taken at load and after save,
        /// used to detect whether the sender email has changed.
        /// </summary>
        public PrimeSettingsData settings;
        public PrimeSettingsData originalSettings;

        private bool hasChanges;
        /// <summary>
        /// Also true whenever the sender email differs from the loaded value, even if the flag has
        /// been cleared.
        /// </summary>
        public bool HasChanges
        {
            get { return hasChanges || this.settings.TravelCostSenderEmail != this.originalSettings.TravelCostSenderEmail; }
            set { hasChanges = value; }
        }

        private bool isValid;
        /// <summary>
        /// LoadData sets this to true.
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }           
        }

        public bool Save()
        {
            // The settings update runs only when the email changed. Afterwards the settings are
            // reloaded and cloned again, so the email term in HasChanges becomes false.
            if (this.settings.TravelCostSenderEmail != this.originalSettings.TravelCostSenderEmail)
            {
                WebServiceCache.PrimeSettingsService.UpdatePrimeSettings(CacheManager.Instance.UserInfo.Id,
                                                                         this.settings,
                                                                         null, null, null, null, null,
                                                                         false, false, false);
                this.settings = WebServiceCache.PrimeSettingsService.GetPrimeSettings();
                this.originalSettings = (PrimeSettingsData)this.settings.Clone();
            }

                // The batch is sent on every save, even when no entity has changed.
                TravelCostSettingsMessage msg = GetUpdateMessage();

                string rtn = WebServiceCache.TravelCostsService.BatchUpdate(msg);

                // Only the exact string "success" counts as success. It clears hasChanges but does
                // not reset the entities' State values.
                if (rtn == "success")
                {
                    hasChanges = false;
                    return true;
                }
                // Any other reply is checked against several independent substrings, so more than
                // one box can appear. The text left after removing the prefix names the item:
                // "Kategorie Hotel" reports 'Hotel'.
                if (rtn.Contains("Kategorie"))
                {
                    MessageBox.Show("Die Kategorie '" + rtn.Replace("Kategorie ", String.Empty) + "' konnte nicht gelöscht werden. Sie wird bereits in einem Buchungssatz verwendet." +
                                    Environment.NewLine + "Bitte schliesen und öffnen Sie dieses Formular erneut um Ihre Daten zu aktualisiern!", "Inkonsistenz",
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                if (rtn.Contains("Land"))
                {
                    MessageBox.Show("Das Land '" + rtn.Replace("Land ", String.Empty) + "' konnte nicht gelöscht werden. Es wird bereits in einer Reise verwendet." +
                                    Environment.NewLine + "Bitte schliesen und öffnen Sie dieses Formular erneut um Ihre Daten zu aktualisiern!", "Inkonsistenz",
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                // This check includes a trailing space, unlike the category and country checks.
                if (rtn.Contains("Fahrzeuge "))
                {
                    MessageBox.Show("Das Fahrzeug '" + rtn.Replace("Fahrzeuge ", String.Empty) + "' konnte nicht gelöscht werden. Es wird bereits in einem Buchungssatz verwendet." +
                                    Environment.NewLine + "Bitte schliesen und öffnen Sie dieses Formular erneut um Ihre Daten zu aktualisiern!", "Inkonsistenz",
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                // Reports a new country for which no id could be obtained.
                if (rtn.Contains("lastid missing "))
                {
                    MessageBox.Show("Es ist ein interner Fehler aufgetreten." + Environment.NewLine +
                                    "Das Land '" + rtn.Replace("lastid missing ", String.Empty) + "' konnte nicht angelegt werden." + Environment.NewLine +
                                    "Es konnte Keine Id für das neue Land ermittelt werden." + Environment.NewLine +
                                    "Bitte entschuldigen Sie die Unannehmlichkeiten und kontaktieren Sie Prime.", "Inkonsistenz", MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                if (rtn.Contains("mapping not found "))
                {
                    MessageBox.Show("Es ist ein interner Fehler aufgetreten." + Environment.NewLine +
                                    "Es konnte keine Land mit der Id '" + rtn.Replace("mapping not found", String.Empty) + "' gefunden werden." + Environment.NewLine +
                                    "Bitte entschuldigen Sie die Unannehmlichkeiten und kontaktieren Sie Prime.", "Inkonsistenz", MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                // Covers replies that contain "unknown".
                if (rtn.Contains("unknown"))
                {
                    MessageBox.Show("Es ist ein unbekannter interner Fehler aufgetreten." + Environment.NewLine +
                                    "Bitte entschuldigen Sie die Unannehmlichkeiten und kontaktieren Sie Prime.", "Inkonsistenz", MessageBoxButton.OK, MessageBoxImage.Hand);
                }


                // Every reply other than "success" returns false, whether or not a message box was
                // shown.
                return false;
        }

        public void LoadData()
        {
            // Validity is reset at every load.
            isValid = true;
            // All three service calls run before anything is built. usedReference holds the ids
            // that are already in use, which decides whether each item can be deleted.
            var businessData = WebServiceCache.TravelCostsService.GetAllBusinessTripDurations();
            var usedReference = WebServiceCache.TravelCostsService.GetUsedReferenceData();
            var referenceData = WebServiceCache.TravelCostsService.GetReferenceData();
            this.Countries = new BindingList<BindableTravelCostCountry>();
            this.Vehicles = new BindingList<BindableTravelCostVehicle>();
            this.Categories = new BindingList<BindableTravelCostCategory>();

            // A fresh clone is taken, so HasChanges measures email edits against the value just
            // loaded.
            this.settings = WebServiceCache.PrimeSettingsService.GetPrimeSettings();
            this.originalSettings = (PrimeSettingsData)this.settings.Clone();

            // Allowing new rows lets a bound grid add items. The AddingNew handlers then supply
            // the object and its id.
            Countries.AllowEdit = true;
            Countries.AllowNew = true;
            Countries.AllowRemove = true;
            // Removing the handler before adding it keeps it from being attached twice. On a
            // freshly created list the removal has no effect.
            Countries.AddingNew -= new AddingNewEventHandler(CountriesAddingNew);
            Countries.AddingNew += new AddingNewEventHandler(CountriesAddingNew);

            Vehicles.AllowEdit = true;
            Vehicles.AllowNew = true;
            Vehicles.AllowRemove = true;
            Vehicles.AddingNew -= new AddingNewEventHandler(VehiclesAddingNew);
            Vehicles.AddingNew += new AddingNewEventHandler(VehiclesAddingNew);

            Categories.AllowEdit = true;
            Categories.AllowNew = true;
            Categories.AllowRemove = true;
            Categories.AddingNew -= new AddingNewEventHandler(CategoriesAddingNew);
            Categories.AddingNew += new AddingNewEventHandler(CategoriesAddingNew);

            // The dictionaries must exist before the fill loops, because the Add helpers insert
            // into them.
            this.VehicleEntities = new Dictionary<int, TravelVehicle>();
            this.CountryEntities = new Dictionary<int, TravelCountry>();
            this.BusinessTripEntities = new Dictionary<int, TravelConstrain>();
            this.CategoryEntities = new Dictionary<int, TravelCategory>();

            // Duration rules are loaded before countries, because AddCountry looks up each
            // country's rules through GetBusinessTrip.
            foreach (var busItem in businessData)
            {
                this.BusinessTripEntities.Add(busItem.Id, new TravelConstrain(busItem));
            }

            foreach (var item in referenceData.Catgories)
            {
                // Categories that are not both editable and visible are left out of the list and
                // the dictionary alike. They are therefore never sent in the batch and do not
                // count toward the next category id.
                if (item.IsEditable && item.IsVisible)
                    this.Categories.Add(AddCategory(item, !usedReference.UsedCatgories.Contains(item.Id)));
            }
            foreach (var item in referenceData.Vehicles)
            {
                // An item can be deleted only when its id is not in the used-reference list.
                this.Vehicles.Add(AddVehicle(item, !usedReference.UsedVehicles.Contains(item.Id)));
            }
            foreach (var item in referenceData.Countries)
            {
                this.Countries.Add(AddCountry(item, !usedReference.UsedCountries.Contains(item.Id)));
            }
        }

         /// <summary>
         /// Routes the change through the property-changed handler under the name "deleted".
         /// Because that is not "IsDefault", the call only sets hasChanges and re-raises the event
         /// with the controller as sender.
         /// </summary>
         public void SetSenderMail(String mail)
        {
            
                this.settings.TravelCostSenderEmail = mail;
                TravelCostSettingsControllerPropertyChanged(this, new PropertyChangedEventArgs("deleted"));
            
        }

        private void CountriesAddingNew(object sender, AddingNewEventArgs e)
        {
            // These bounds must match the values GetBusinessTrip uses to recognise a country's
            // three rules.
            int max = 24;
            int min = 14;
            int hc = 8;
            
            try
            {
                // Despite its name, this ends up as the highest existing rule id, or -1 when there
                // are no rules.
                int countryId = -1;
                foreach (var item in this.BusinessTripEntities.Keys)
                {
                    if (item > countryId)
                    {
                        countryId = item;
                    }
                }

                // The new country id is the highest existing country id plus one, or 0 when there
                // are no countries.
                int id = -1;
                foreach (var item in this.CountryEntities)
                {
                    if (item.Key > id)
                    {
                        id = item.Key;
                    }
                }
                id++;

                // Adds three rules for the new country: at least 24 with no upper bound, 14 to 24,
                // and 8 to 14. Example: with highest rule id 5 and highest country id 2, rules 6,
                // 7 and 8 are created with CountryId 3.
                this.BusinessTripEntities.Add(countryId + 1, new TravelConstrain { Id = countryId + 1, CountryId = id, MinDuration = max, DefaultAmount = 0 });
                this.BusinessTripEntities.Add(countryId + 2, new TravelConstrain { Id = countryId + 2, CountryId = id, MinDuration = min, MaxDuration = max, DefaultAmount = 0 });
                this.BusinessTripEntities.Add(countryId + 3, new TravelConstrain { Id = countryId + 3, CountryId = id, MinDuration = hc, MaxDuration = min, DefaultAmount = 0 });

                // The rules must already exist before this call, because AddCountry looks them up.
                // The empty name makes AddCountry assign a default name, and the new row is
                // deletable.
                e.NewObject = AddCountry(new TravelCountry() { Id = id, Name = string.Empty, SleepingCosts = 0 }, true);
            }
            catch (Exception ex)
            {
                // Any exception goes to Globals.HandleException, and NewObject is then left unset.
                Globals.HandleException(ex);
            }
        }

        private void CategoriesAddingNew(object sender, AddingNewEventArgs e)
        {
            try
            {
                int categoryId = -1;
                foreach (var item in this.CategoryEntities.Keys)
                {
                    if (item > categoryId)
                    {
                        categoryId = item;
                    }
                }
                // The next category id is the highest existing id plus one, or 0 when there are
                // none.
                categoryId++;

                // New categories start editable, with Tax 19 and TypeId 1, and an empty name that
                // AddCategory replaces with a default.
                e.NewObject = AddCategory(new TravelCategory() { Id = categoryId, IsEditable = true, ForeignName = string.Empty, Name = string.Empty, Tax = 19, TypeId = 1 }, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void VehiclesAddingNew(object sender, AddingNewEventArgs e)
        {
            try
            {
                int vehicleId = -1;
                foreach (var item in this.VehicleEntities.Keys)
                {
                    if (item > vehicleId)
                    {
                        vehicleId = item;
                    }
                }
                vehicleId++;

                // New vehicles start with zero amounts and an empty name that AddVehicle replaces
                // with a default.
                e.NewObject = AddVehicle(new TravelVehicle() { Id = vehicleId, Name = String.Empty, DistanceAmount = 0, TravelerAmount = 0 }, true);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// timeType selects the rule: 24 means minimum 24 with no maximum, 14 means 14 to 24, and 8
        /// means 8 to 14. The first match in dictionary order is returned. Any other timeType, or a
        /// country without that rule, gives null.
        /// </summary>
        private TravelConstrain GetBusinessTrip(int timeType, int countryId)
        {

            int min = 14;
            int hc = 8;
            int max = 24;
            foreach (var item in BusinessTripEntities)
            {
                if (item.Value.CountryId == countryId)
                {
                    switch (timeType)
                    {             
                        case 14:
                            if (item.Value.MinDuration != null && item.Value.MinDuration == min && item.Value.MaxDuration != null && item.Value.MaxDuration == max)
                            {
                                return item.Value;
                            }
                            break;                                                                            
                        case 8:
                            if (item.Value.MinDuration != null && item.Value.MinDuration == hc && item.Value.MaxDuration != null && item.Value.MaxDuration == min)
                            {
                                return item.Value;
                            }
                            break;
                    }

                    // The 24 case is tested outside the switch because that rule has a null
                    // MaxDuration.
                    if((timeType == 24) && item.Value.MinDuration != null && item.Value.MinDuration == max && item.Value.MaxDuration == null)
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;



        /// <summary>
        /// Receives PropertyChanged from every bindable item and from SetSenderMail.
        /// </summary>
        public void TravelCostSettingsControllerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While noUpdate is set, sibling changes skip the default handling, the hasChanges
            // update and the forwarding.
            if (noUpdate)
                return;

            if(e.PropertyName == "IsDefault")
            {
                // Mutual exclusive for default values.
                noUpdate = true;
                if(sender is BindableTravelCostCategory)
                {
                    var send = (BindableTravelCostCategory) sender;
                    // Setting an item as default clears IsDefault on every other item with a
                    // different id.
                    if (send.IsDefault)
                    {
                        foreach (var item in Categories)
                        {
                            if (item.GetCategoryId() != send.GetCategoryId())
                            {
                                item.IsDefault = false;
                            }
                        }
                    }
                    else
                    {
                        // Clearing the default moves it to the first other item in the list, so
                        // one default remains. For categories this happens only when the sender
                        // itself is editable and visible.
                        foreach (var item in Categories)
                        {
                            if (item.GetCategoryId() != send.GetCategoryId() && send.GetIsEdtiable() && send.IsVisible)
                            {
                                item.IsDefault = true;
                                break;
                            }
                        }
                    }
                }
                if (sender is BindableTravelCostCountry)
                {
                    var send = (BindableTravelCostCountry) sender;
                    if (send.IsDefault)
                    {
                        foreach (var item in Countries)
                        {
                            if (item.GetCountryId() != send.GetCountryId())
                            {
                                item.IsDefault = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in Countries)
                        {
                            if (item.GetCountryId() != send.GetCountryId())
                            {
                                item.IsDefault = true;
                                break;
                            }
                        }
                    }
                }
                if (sender is BindableTravelCostVehicle)
                {
                    var send = (BindableTravelCostVehicle) sender;
                    if (send.IsDefault)
                    {
                        foreach (var item in Vehicles)
                        {
                            if (item.GetVehicleId() != send.GetVehicleId())
                            {
                                item.IsDefault = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in Vehicles)
                        {
                            if (item.GetVehicleId() != send.GetVehicleId())
                            {
                                item.IsDefault = true;
                                break;
                            }
                        }
                    }
                }
                // Re-enables handling once all sibling flags have been changed.
                noUpdate = false;
            }

			// Every item change marks unsaved changes and is forwarded with the original sender
			// and property name.
			hasChanges = true;
			if(PropertyChanged != null)
            PropertyChanged(sender, e);
        }


        private BindableTravelCostCategory AddCategory(TravelCategoryData category, bool deletable)
        {
            return AddCategory(new TravelCategory(category), deletable);
        }

        private BindableTravelCostCategory AddCategory(TravelCategory category, bool deletable)
        {
            // A missing name is replaced by a default. If no existing name starts with "kategorie"
            // (any case), the name is "Kategorie". Otherwise the current count is appended: with 3
            // entries it becomes "Kategorie3".
            if (string.IsNullOrEmpty(category.Name))
            {
                bool found = false;
                foreach (var item in this.CategoryEntities)
                {
                    if (item.Value.Name.ToLower().StartsWith("kategorie"))
                    {
                        found = true;
                    }
                }

                category.Name = "Kategorie" + ((found) ? this.CategoryEntities.Count.ToString() : string.Empty);
            }

            // Dictionary.Add throws on a duplicate id. The bindable item wraps the instance stored
            // here.
            this.CategoryEntities.Add(category.Id, category);
			BindableTravelCostCategory rtn = new BindableTravelCostCategory(this.CategoryEntities[category.Id]);
			rtn.Deletable = deletable;
			// Subscribing here is how the controller learns of every edit to this row.
			rtn.PropertyChanged += new PropertyChangedEventHandler(this.TravelCostSettingsControllerPropertyChanged);
            return rtn;
        }

        private BindableTravelCostVehicle AddVehicle(TravelVehicleData vehicle, bool deletable)
        {
            return AddVehicle(new TravelVehicle(vehicle), deletable);
        }

        private BindableTravelCostVehicle AddVehicle(TravelVehicle vehicle, bool deletable)
        {
            // Uses the same naming rule as categories, with the prefix "fahrzeug" and the name
            // "Fahrzeug" or "Fahrzeug" plus the count.
            if(string.IsNullOrEmpty(vehicle.Name))
            {
                bool found = false;
                foreach (var item in this.VehicleEntities)
                {
                    if (item.Value.Name.ToLower().StartsWith("fahrzeug"))
                    {
                        found = true;
                    }
                }

                vehicle.Name = "Fahrzeug" + ((found) ? this.VehicleEntities.Count.ToString() : string.Empty);
            }

            this.VehicleEntities.Add(vehicle.Id, vehicle);
            BindableTravelCostVehicle rtn = new BindableTravelCostVehicle(this.VehicleEntities[vehicle.Id]);
			rtn.Deletable = deletable;
			rtn.PropertyChanged += new PropertyChangedEventHandler(this.TravelCostSettingsControllerPropertyChanged);
			return rtn;
        }

		private BindableTravelCostCountry AddCountry(TravelCountry country, bool deletable)
        {
            // Uses the same naming rule as categories, with the prefix "land" and the name "Land"
            // or "Land" plus the count.
            if (string.IsNullOrEmpty(country.Name))
            {
                bool found = false;
                foreach (var item in this.CountryEntities)
                {
                    if (item.Value.Name.ToLower().StartsWith("land"))
                    {
                        found = true;
                    }
                }

                country.Name = "Land" + ((found) ? this.CountryEntities.Count.ToString() : string.Empty);
            }

            this.CountryEntities.Add(country.Id, country);
            // The country is bound together with its three duration rules, and any rule that does
            // not exist is passed as null.
            BindableTravelCostCountry rtn = new BindableTravelCostCountry(this.CountryEntities[country.Id],
															   GetBusinessTrip(24, country.Id),
															   GetBusinessTrip(14, country.Id),
															   GetBusinessTrip(8, country.Id));
			rtn.Deletable = deletable;
			rtn.PropertyChanged += new PropertyChangedEventHandler(this.TravelCostSettingsControllerPropertyChanged);
			return rtn;
        }

        private BindableTravelCostCountry AddCountry(TravelCountryData country, bool deletable)
        {
            return AddCountry(new TravelCountry(country), deletable);
        }

        /// <summary>
        /// Sorts every entity into the deleted, changed or new list by its State, and sends its
        /// InternalData. Entities in any other state are left out.
        /// </summary>
        private TravelCostSettingsMessage GetUpdateMessage()
        {
            TravelCostSettingsMessage msg = new TravelCostSettingsMessage();
            msg.BusinessTripDurations = new BatchUpdateRequestBinarySerializable<TravelConstrainData>();
            msg.Categories = new BatchUpdateRequestBinarySerializable<TravelCategoryData>();
            msg.Countries = new BatchUpdateRequestBinarySerializable<TravelCountryData>();
            msg.Vehicles = new BatchUpdateRequestBinarySerializable<TravelVehicleData>();

            foreach (var category in this.CategoryEntities)
            {
                if (category.Value.State == EntityState.Deleted)
                    msg.Categories.DeletedObjects.Add(category.Value.InternalData);

                if (category.Value.State == EntityState.Modifed)
                    msg.Categories.ChangedObjects.Add(category.Value.InternalData);

                if (category.Value.State == EntityState.New)
                    msg.Categories.NewObjects.Add(category.Value.InternalData);
            }

            foreach (var country in this.CountryEntities)
            {
                if (country.Value.State == EntityState.Deleted)
                    msg.Countries.DeletedObjects.Add(country.Value.InternalData);

                if (country.Value.State == EntityState.Modifed)
                    msg.Countries.ChangedObjects.Add(country.Value.InternalData);

                if (country.Value.State == EntityState.New)
                    msg.Countries.NewObjects.Add(country.Value.InternalData);
            }

            foreach (var vehicle in this.VehicleEntities)
            {
                if (vehicle.Value.State == EntityState.Deleted)
                    msg.Vehicles.DeletedObjects.Add(vehicle.Value.InternalData);

                if (vehicle.Value.State == EntityState.Modifed)
                    msg.Vehicles.ChangedObjects.Add(vehicle.Value.InternalData);

                if (vehicle.Value.State == EntityState.New)
                    msg.Vehicles.NewObjects.Add(vehicle.Value.InternalData);
            }
            
            // Includes the three rules created for each new country, since those were added to
            // BusinessTripEntities.
            foreach (var businessTrip in this.BusinessTripEntities)
            {
                if (businessTrip.Value.State == EntityState.Deleted)
                    msg.BusinessTripDurations.DeletedObjects.Add(businessTrip.Value.InternalData);

                if (businessTrip.Value.State == EntityState.Modifed)
                    msg.BusinessTripDurations.ChangedObjects.Add(businessTrip.Value.InternalData);

                if (businessTrip.Value.State == EntityState.New)
                    msg.BusinessTripDurations.NewObjects.Add(businessTrip.Value.InternalData);
            }

            return msg;
        }
        /// <summary>
        /// Until LoadData runs, the lists, dictionaries and settings are null, and reading
        /// HasChanges would throw.
        /// </summary>
        public TravelCostSettingsController()
        {
        }
    }
}
