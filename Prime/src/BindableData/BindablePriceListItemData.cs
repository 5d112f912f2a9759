/*
 * Wraps a price-list item as a bound row that stands either for the item itself or, with
 * IsActivity set, for one of its assigned activity types. Create reads the item's assignments from
 * the caches and orders them by activity OrderNr. The first assignment becomes the activity of the
 * item row, and each later one becomes a child row in a DataSourceCache exposed as Childs. If a
 * requested activity type is found, Create returns only that activity's row. SortPosition holds a
 * numeric ordering key built in the constructor. Equals and Update also compare or copy the child
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prime.Client.Caching;
using Prime.DataObjects;
using System.Collections.ObjectModel;
using Prime.Client.MainSettings;
using Prime.Common;
using System.Text.RegularExpressions;

namespace Prime.Client.BindableData {
    public class BindablePriceListItemData : PriceListItemData, IEquatable<BindablePriceListItemData>, IUpdatable<BindablePriceListItemData> {

        public BindablePriceListItemData()
        {

        }

        public BindablePriceListItemData(PriceListData priceList, PriceListItemData data, ActivityTypeData activity, bool isActivity) {

            // Childs, SetChilds, Equals and Update use Cache, and only this constructor creates
            // it. The parameterless constructor leaves it null.
            Cache = new DataSourceCache<BindablePriceListItemData>();
            Cache.BuildBindableList = true;
            Cache.IsDataSourceCache = true;

            var priceListItemData = data;
            var activityTypeData = activity;
            var priceListData = priceList;
            // Any view other than Hours takes the configured hours per day. With 8 hours per day,
            // a price of 100 shows as 800 in the Calc properties.
            var hoursPerDay = UserInterfaceSettings.Instance.DurationView == DurationView.Hours ? 1 : PrimeClientSettings.Instance.HoursPerDay;
            var priceListItemActive = data.ItemActive;

            // Sort key: up to 20 characters of the price list guid's digits padded on the left,
            // then the item position + 1 and the activity order + 1, each as four digits, so at
            // most 28 digits, which a decimal holds. Example:
            // position 2 with activity order 5 ends in "00030006". This is read from the
            // passed-in data and activity. A null activity position gives an empty
            // string, which PadLeft turns into "0000".
            var sortPosition =
                decimal.Parse(
                GetNumberFromString(data.PriceListGuid.ToString()).PadLeft(30, ' ').Substring(0,20) + string.Empty +
                (data.Position + 1).ToString().PadLeft(4, '0') + string.Empty +
                (( (activity != null ? (int?)activity.OrderNr : null)+1)).ToString().PadLeft(4, '0')
                )
                ;

            // Passing null items leaves the new child cache empty. SetChilds fills it afterwards.
            UpdateExecution(priceListItemData, activityTypeData, priceListData, hoursPerDay, priceListItemActive, sortPosition, isActivity, null);

        }

        /// <summary>
        /// Joins both guids and leaves a part empty when it is missing, so an item row and each of
        /// its activity rows get different keys. A row without an activity gives a key ending in
        /// ';'.
        /// </summary>
        public override string Key {
            get
            {
              return "PriceListItem_" + (PriceListItemGuid.HasValue ? PriceListItemGuid.Value.ToString() : string.Empty) + ";" + (ActivityTypeGuid.HasValue ? ActivityTypeGuid.Value.ToString() : string.Empty);
            }
        }

        public Guid? ActivityTypeGuid {
            get {
                return Activity != null ? (Guid?)Activity.Guid : null;
            }
        }

        public string ActivityTypeName {
            get {
                return Activity != null ? Activity.Name : string.Empty;
            }
        }

        public int? ActivityTypePosition {
            get {
                return Activity != null ? (int?)Activity.OrderNr : null;
            }
        }

        public decimal? ActivityTypePrice {
            get {
                return Activity != null ? (decimal?)Activity.Price : null;
            }
        }

        public bool PriceListActive {
            get {
                return PriceList != null ? PriceList.Active : false;
            }
        }

        /// <summary>
        /// Activity rows always report false here, whatever Active holds.
        /// </summary>
        public bool PriceListItemActive {
            get {
                return !IsActivity && Active;
            }
        }

        public Guid? PriceListItemGuid {
            get {
                return Guid;
            }
        }

        /// <summary>
        /// The item-level name, position and price are hidden on activity rows, which expose the
        /// activity's values through the ActivityType properties instead.
        /// </summary>
        public string PriceListItemName {
            get {
                return !IsActivity ? Name : string.Empty;
            }
        }

        public int? PriceListItemPosition {
            get {
                return !IsActivity ? (int?)Position : null;
            }
        }

        public decimal? PriceListItemPrice {
            get {
               return !IsActivity ?  (decimal?)Price : null;
            }
        }

        public string PriceListName {
            get {
                return PriceList != null ? PriceList.Name : string.Empty;
            }
        }

        /// <summary>
        /// Null on activity rows or when there is no price. Otherwise the price is multiplied, for
        /// example 12.5 × 8 = 100.
        /// </summary>
        public decimal? PriceListItemPriceCalc {
            get {
                return PriceListItemPrice != null ?
                    PriceListItemPrice * HoursPerDay : null;
            }
        }

        public decimal? ActivityTypePriceCalc {
            get {
                return ActivityTypePrice != null ?
                    ActivityTypePrice * HoursPerDay : null;
            }
        }

        /// <summary>
        /// Keeps each decimal digit of the input in order and drops everything else, so "a1-b2c3"
        /// gives "123". Input without digits gives an empty string.
        /// </summary>
        string GetNumberFromString(string input)
        {

            string matchString = @"\d";

            StringBuilder sb = new StringBuilder();

            foreach (System.Text.RegularExpressions.Match match in Regex.Matches(input, matchString))
            {
                sb.Append(match);
            }

            return sb.ToString();

        }

        /// <summary>
        /// Rows are equal only when the base data, price list, activity, sort key, kind, hours per
        /// day and child rows all match. The activity is not compared when this row has none. Child
        /// rows are compared through the cache's IsDifferent check.
        /// </summary>
        public bool Equals(BindablePriceListItemData other)
        {

            return other != null 
                && base.Equals(other) 
                && PriceList.Equals(other.PriceList) 
                && (Activity == null || Activity.Equals(other.Activity))
                && this.SortPosition == other.SortPosition
                && this.IsActivity == other.IsActivity
                && this.HoursPerDay == other.HoursPerDay
                && !this.Cache.IsDifferent(other.Cache.GetAll(), this.Cache.Dictionary, true)
                 ;
        }

        public void Update(BindablePriceListItemData item)
        {
            // Copies every value from another row, including its child rows.
            UpdateExecution(item, item.Activity, item.PriceList, item.HoursPerDay, item.SpecialActive, item.SortPosition, item.IsActivity, item.Cache.GetAll());
          
        }

        /// <summary>
        /// PriceList is created once and then refreshed through its own Update, so later updates
        /// reuse the instance. Activity is set to null when the new activity is null, and otherwise
        /// it is reused the same way. The base data is applied last.
        /// </summary>
        void UpdateExecution(PriceListItemData item, ActivityTypeData activity, PriceListData priceList, decimal hoursPerDay, bool specialActive, decimal sortPosition, bool isActivity,  List<BindablePriceListItemData> items)
        {

            HoursPerDay = hoursPerDay;

            if (PriceList == null)
            {
                PriceList = new PriceListData();
            }

            PriceList.Update(priceList);

            if (activity == null)
            {
                Activity = null;
            }
            else
            {

                if (Activity == null)
                {
                    Activity = new ActivityTypeData();
                }
                Activity.Update(activity);

            }

            SpecialActive = specialActive;
            SortPosition = sortPosition;
            IsActivity = isActivity;

            // Items is null when this is called from the constructor, so the child cache is only
            // updated when copying from another row.
            if (items != null)
            {
                this.Cache.Update(items, new List<string>(this.Cache.Dictionary.Keys), true);
            }

            base.Update(item);

        }

        public PriceListData PriceList { get; set; }

        public ActivityTypeData Activity { get; set; }

        public decimal SortPosition { get; set; }

        public bool IsActivity { get; set; }

        public void SetChilds(List<BindablePriceListItemData> list) {
            Cache.Update(list);
        }

        private DataSourceCache<BindablePriceListItemData> Cache {
            get;
            set;
        }

        public ObservableCollection<BindablePriceListItemData> Childs {
            get {
                 return Cache.GetBindableList();
            }
        }

        public bool SpecialActive { get; set; }
        public decimal HoursPerDay { get; set; }

        #region Utility methods
        /// <summary>
        /// Builds the row for one price-list item from the caches. For example, assignments whose
        /// activities have OrderNr 3, 1 and 2 give an item row carrying activity 1, with child rows
        /// for 2 and then 3.
        /// </summary>
        public static BindablePriceListItemData Create(DataObjects.PriceListItemData data, Guid? activityTypeGuid) {
            PriceListData priceList = CacheManager.Instance.PriceListCache.Get(data.PriceListGuid);
            BindablePriceListItemData pli = new BindablePriceListItemData(priceList, data, null, false);

            CacheManager.Instance.PriceListItemAssignmentCache.Refresh1(data.Guid, false);
            var assignments = CacheManager.Instance.PriceListItemAssignmentCache.Get1(data.Guid);
            List<KeyValuePair<int, PriceListItemAssignmentData>> enoughSorted = new List<KeyValuePair<int, PriceListItemAssignmentData>>();
            foreach (PriceListItemAssignmentData plpa in assignments) {
                ActivityTypeData child = CacheManager.Instance.ActivityTypeCache.Get(plpa.ActivityTypeGuid);
                if (child != null) {
                    // The key is the activity's OrderNr; assignments with the same order number
                    // keep their source order. Assignments whose activity type is not in the cache
                    // are left out.
                    enoughSorted.Add(new KeyValuePair<int, PriceListItemAssignmentData>(child.OrderNr, plpa));
                }
            }
            List<BindablePriceListItemData> toDo = new List<BindablePriceListItemData>();
            foreach (PriceListItemAssignmentData plpa in enoughSorted.OrderBy(p => p.Key).Select(p => p.Value)) {
                ActivityTypeData child = CacheManager.Instance.ActivityTypeCache.Get(plpa.ActivityTypeGuid);
                // Returns as soon as the requested activity type is reached and drops any rows
                // built so far. The returned activity row has no children.
                if (activityTypeGuid.HasValue && plpa.ActivityTypeGuid == activityTypeGuid.Value) {
                    return new BindablePriceListItemData(priceList, data, child, true);
                }

                // pli starts without an activity. The first cached activity in order therefore
                // replaces it with a non-activity row carrying that activity, and each later
                // activity becomes a child row.
                if (!pli.ActivityTypeGuid.HasValue) {
                    pli = new BindablePriceListItemData(priceList, data, child, false);
                }
                else {
                    toDo.Add(new BindablePriceListItemData(priceList, data, child, true));
                }
            }
            // With no assignments, the row keeps no activity and gets an empty child list.
            pli.SetChilds(new List<BindablePriceListItemData>(toDo));
            return pli;
        }
        #endregion
    }
}
