/*
 * Wraps travel cost categories, vehicles and countries as grid rows, and each edit is written
 * straight into the wrapped entity. Every setter except Deletable's compares first and raises
 * PropertyChanged only on a real change, under the row's column name rather than the entity's
 * field name; for example, an edit of PricePerKilometer sets DistanceAmount. Ids come from Get
 * methods instead of properties, so a grid that builds columns from properties shows no id column.
 */
using System.ComponentModel;
using Prime.Entities.TravelCosts;

namespace Prime.Client.Entities
{
    /// <summary>
    /// Base of the travel cost grid rows: Deletable says whether the server still allows the
    /// entry to be deleted; each edit is reported under the row's own column name.
    /// </summary>
    public abstract class BindableTravelCostBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Plain flag: setting it raises no change, so the grid sees a new value only when it
        /// rereads the row.
        /// </summary>
        public bool Deletable { get; set; }

        /// <summary>
        /// Protected so each derived row reports under its own names; without subscribers nothing
        /// is raised.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Grid row of a travel cost category; Vat and Type are the category's Tax and TypeId.
    /// </summary>
    public class BindableTravelCostCategory : BindableTravelCostBase
    {
        private readonly TravelCategory category;

        public BindableTravelCostCategory(TravelCategory category)
        {
            this.category = category;
        }

        public bool IsDefault
        {
            get { return category.IsDefault; }
            set { if (category.IsDefault != value) { category.IsDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        public string Name
        {
            get { return category.Name; }
            set { if (category.Name != value) { category.Name = value; RaisePropertyChanged("Name"); } }
        }

        public string ForeignName
        {
            get { return category.ForeignName; }
            set { if (category.ForeignName != value) { category.ForeignName = value; RaisePropertyChanged("ForeignName"); } }
        }

        public decimal? Vat
        {
            get { return category.Tax; }
            // A null value, such as a cleared cell, leaves Tax unchanged and raises nothing; only
            // a real number is written.
            set { if (value.HasValue && category.Tax != value.Value) { category.Tax = value.Value; RaisePropertyChanged("Vat"); } }
        }

        public int Type
        {
            get { return category.TypeId; }
            set { if (category.TypeId != value) { category.TypeId = value; RaisePropertyChanged("Type"); } }
        }

        public bool IsVisible
        {
            get { return category.IsVisible; }
        }

        public int GetCategoryId()
        {
            return category.Id;
        }

        /// <summary>
        /// Read from the category on each call, so it follows later changes to IsEditable.
        /// </summary>
        public bool GetIsEdtiable()
        {
            return category.IsEditable;
        }
    }

    /// <summary>
    /// Grid row of a vehicle: price per kilometre and per passenger.
    /// </summary>
    public class BindableTravelCostVehicle : BindableTravelCostBase
    {
        private readonly TravelVehicle vehicle;

        public BindableTravelCostVehicle(TravelVehicle vehicle)
        {
            this.vehicle = vehicle;
        }

        public bool IsDefault
        {
            get { return vehicle.IsDefault; }
            set { if (vehicle.IsDefault != value) { vehicle.IsDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        public string Name
        {
            get { return vehicle.Name; }
            set { if (vehicle.Name != value) { vehicle.Name = value; RaisePropertyChanged("Name"); } }
        }

        public decimal PricePerKilometer
        {
            get { return vehicle.DistanceAmount; }
            // Not nullable, unlike PricePerPassenger, so this row cannot hold an empty kilometre
            // price.
            set { if (vehicle.DistanceAmount != value) { vehicle.DistanceAmount = value; RaisePropertyChanged("PricePerKilometer"); } }
        }

        public decimal? PricePerPassenger
        {
            get { return vehicle.TravelerAmount; }
            // Nullable on both sides, so clearing the cell sets TravelerAmount to null and counts
            // as a change when an amount was set.
            set { if (vehicle.TravelerAmount != value) { vehicle.TravelerAmount = value; RaisePropertyChanged("PricePerPassenger"); } }
        }

        public int GetVehicleId()
        {
            return vehicle.Id;
        }
    }

    /// <summary>
    /// Grid row of a country: its daily allowances are the default amounts of its three duration
    /// rows (from 24 h, 14 to 24 h, 8 to 14 h), its lodging costs the country's sleeping costs.
    /// A missing duration row reads as 0 and takes no value.
    /// </summary>
    public class BindableTravelCostCountry : BindableTravelCostBase
    {
        private readonly TravelCountry country;
        /// <summary>
        /// Any of the three duration rows may be null; the matching Costs property then reads 0 and
        /// ignores edits.
        /// </summary>
        private readonly TravelConstrain trip24;
        private readonly TravelConstrain trip14;
        private readonly TravelConstrain trip8;

        public BindableTravelCostCountry(TravelCountry country, TravelConstrain trip24, TravelConstrain trip14, TravelConstrain trip8)
        {
            this.country = country;
            this.trip24 = trip24;
            this.trip14 = trip14;
            this.trip8 = trip8;
        }

        public bool IsDefault
        {
            get { return country.IsDefault; }
            set { if (country.IsDefault != value) { country.IsDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        public string Name
        {
            get { return country.Name; }
            set { if (country.Name != value) { country.Name = value; RaisePropertyChanged("Name"); } }
        }

        public decimal Costs24
        {
            get { return trip24 == null ? 0 : trip24.DefaultAmount; }
            set { SetAmount(trip24, value, "Costs24"); }
        }

        public decimal Costs14
        {
            get { return trip14 == null ? 0 : trip14.DefaultAmount; }
            set { SetAmount(trip14, value, "Costs14"); }
        }

        public decimal Costs8
        {
            get { return trip8 == null ? 0 : trip8.DefaultAmount; }
            set { SetAmount(trip8, value, "Costs8"); }
        }

        public decimal? AccomodationCosts
        {
            get { return country.SleepingCosts; }
            set
            {
                // Unlike Vat, a null value is stored as 0: clearing the cell sets SleepingCosts to
                // 0 and, if it was 5.50 before, raises AccomodationCosts.
                decimal costs = value ?? 0;
                if (country.SleepingCosts != costs) { country.SleepingCosts = costs; RaisePropertyChanged("AccomodationCosts"); }
            }
        }

        public int GetCountryId()
        {
            return country.Id;
        }

        /// <summary>
        /// Needs the 24-hour row; with trip24 null this throws instead of returning an id. The same
        /// holds for the 14-hour and 8-hour ids below.
        /// </summary>
        public int GetBusinessTrip24Id()
        {
            return trip24.Id;
        }

        public int GetBusinessTrip14Id()
        {
            return trip14.Id;
        }

        public int GetBusinessTrip8Id()
        {
            return trip8.Id;
        }

        private void SetAmount(TravelConstrain trip, decimal value, string propertyName)
        {
            // A null row or an equal amount leaves everything as it is, so writing 0 to a country
            // without that row raises nothing.
            if (trip != null && trip.DefaultAmount != value)
            {
                trip.DefaultAmount = value;
                RaisePropertyChanged(propertyName);
            }
        }
    }
}
