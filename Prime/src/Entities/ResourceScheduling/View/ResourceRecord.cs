/*
 * Acts as one row of a resource schedule view: per-day times live in a TimeDictionary, and one
 * field object exists for each visible day. Fields report edits through OnTimeFieldChanged, which
 * adds or removes the field's date in a set, so HasChanges tracks the net outstanding edits;
 * AcceptChanges and ApplyDateRange empty that set. ApplyDateRange grows and refreshes the fields
 * up to the view's maximum date, repaints their brushes, then recalculates sums through the child
 * records. Display properties pick fonts and brushes from the resource type and the view's
 * settings.
 */
namespace Prime.Client.Entities.ResourceScheduling.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Media;

    using Prime.Client.Entities.ResourceScheduling.Base;
    using Prime.Client.Entities.ResourceScheduling.Frontend;
    using Prime.Common.Collections;
    using Prime.DataContracts.ResourceSchedule;

    public abstract class ResourceRecord : ResourceRecordBase
    {
        /// <summary>
        /// Dates of fields currently reporting a change; being a set, a day edited several times
        /// counts once.
        /// </summary>
        private readonly HashSet<DateTime> changedFields = new HashSet<DateTime>();

        private int additionalReservationsTime;

        #region Variables

        private Brush additionalReservationBrush = Brushes.Black;

        private string additionalInformation = string.Empty;

        private string description;

        #endregion //Variables

        #region Constructors

        protected ResourceRecord(ResourceView resourceView)
            : this(resourceView, null, null) {}

        protected ResourceRecord(ResourceView resourceView, ResourceRecord parent, TimeDictionary timeDict)
            : base(resourceView)
        {
            this.Parent = parent;
            // A null dictionary becomes an empty one, so GetItems and RecalcValues can read
            // TimesDict without a null check.
            TimesDict = timeDict ?? new TimeDictionary();
        }

        #endregion

        #region Properties

        #region Overrides

        /// <summary>
        /// True while at least one day's field still reports a change.
        /// </summary>
        public virtual bool HasChanges { get { return this.changedFields.Count > 0; } }

        #endregion

        public bool IsEditable { get; protected set; }

        public int ProjectPlan { get; set; }

        public string AdditionalInformation
        {
            get { return this.additionalInformation; }
            set { this.additionalInformation = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { SetValue(ref this.description, value, "Description"); }
        }

        public int AdditionalReservation
        {
            get { return this.additionalReservationsTime; }
            protected set { SetValue(ref this.additionalReservationsTime, value,"AdditionalReservation"); }
        }

        public BindingList<AdditionalReservation> AdditionalReservations { get; protected set; }

        #endregion

        #region Methods

        /// <summary>
        /// The record's own change set is emptied first, then every field, not only the visible
        /// ones, is told to accept its value.
        /// </summary>
        public virtual void AcceptChanges()
        {
            this.changedFields.Clear();
            foreach (ResourceFieldBase resourceField in Fields)
            {
                resourceField.AcceptChanges();
            }
        }

        /// <summary>
        /// Forwards any property change of the sender as a change of AdditionalReservation, so
        /// bindings re-read that value.
        /// </summary>
        private void OnAdditionalReservationPropertiesChanged(object sender, PropertyChangedEventArgs e) { RaisePropertyChanged("AdditionalReservation"); }

        #endregion

        #region Properties

        public int ResourceTypeInt { get { return (int)ResourceType; } }

        /// <summary>
        /// Employee rows are shown bold, all other resource types normal.
        /// </summary>
        public virtual FontWeight FontWeight { get { return ResourceType == ResourceType.Employee ? FontWeights.Bold : FontWeights.Normal; } }

        /// <summary>
        /// Relies on the order of ResourceType values: every type up to and including Employee gets
        /// Font9, all later types Font8.
        /// </summary>
        public virtual double FontSize { get { return ResourceType <= ResourceType.Employee ? View.ViewSettings.Font9 : View.ViewSettings.Font8; } }

        public virtual double FontSizeTime { get { return FontSize; } }

        #region Color-related

        public virtual Brush RowBorderBrush { get { return Brushes.Black; } }

        public virtual Brush RowBorderBrushRight { get { return Brushes.Black; } }

        public virtual Brush ForeGroundAddtionalInformation { get { return additionalReservationBrush; }
            protected set
            {
                // The brush is compared by reference; assigning the current brush raises no
                // notification.
                if (value == additionalReservationBrush) return;
                additionalReservationBrush = value;
                RaisePropertyChanged("ForeGroundAddtionalInformation");
            }
        }

        public virtual Brush BackgroundRest { get { return View.ViewSettings.MainBackgroundBrush; } }
        public virtual Brush BackgroundRestSelected { get { return View.ViewSettings.SelectedBrush; } }
        public virtual Brush BackgroundRestActive { get { return View.ViewSettings.ActiveBrush; } }

        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Recorded edits are dropped because they belong to the old range; fields are then sized
        /// and refreshed before the sums are recomputed.
        /// </summary>
        public override void ApplyDateRange()
        {
            base.ApplyDateRange();
            this.changedFields.Clear();
            UpdateFields();
            RecalcValues();
        }

        public override void OnTimeFieldChanged(ResourceFieldBase resourceField, int oldValue)
        {
            // A field that no longer reports a change drops its date, so reverting an edit clears
            // HasChanges when it was the only one.
            if (resourceField.IsChanged)
                this.changedFields.Add(resourceField.Date);
            else
                this.changedFields.Remove(resourceField.Date);

            base.OnTimeFieldChanged(resourceField, oldValue);
        }

        #endregion

        /// <summary>
        /// Steps one day at a time from minDate through maxDate inclusive, keeping minDate's time
        /// of day; days without an entry are skipped. For the 1st to the 3rd with only the 2nd
        /// stored, one item results. If minDate is after maxDate the list is empty.
        /// </summary>
        public ResourceItemList GetItems(DateTime minDate, DateTime maxDate)
        {
            var rtn = new ResourceItemList();
            while (minDate <= maxDate)
            {
                int time;
                if (TimesDict.TryGetValue(minDate, out time))
                {
                    rtn.Add(new ResourceItem(minDate, time));
                }
                minDate = minDate.AddDays(1);
            }
            return rtn;
        }

        public void UpdateBrushes()
        {
            // Only fields up to the index of the view's maximum date are updated, so Fields must
            // already hold that many entries, as UpdateFields ensures.
            int maxFieldIdx = View.GetFieldIndex(View.MaxDate);
            for (int i = 0; i <= maxFieldIdx; i++)
            {
                Fields[i].UpdateBrushes();
            }

            RaisePropertyChanged("BackgroundRest");
            RaisePropertyChanged("BackgroundRestActive");
            RaisePropertyChanged("BackgroundRestSelected");
        }

        #region ResourceFields

        public void UpdateFields()
        {
            int maxlFieldidx = View.GetFieldIndex(View.MaxDate);
            if (maxlFieldidx >= Fields.Count)
            {
                var startIndex = Fields.Count;
                // Example: with 5 fields and a maximum index of 9, five fields are created for
                // indices 5 to 9. Surplus fields are never removed.
                int increaseCount = maxlFieldidx - Fields.Count + 1;
                for (int i = 0; i < increaseCount; i++)
                {
                    Fields.Add(CreateField(startIndex + i));
                }
            }
            // Every field up to the maximum index is refreshed, including the ones that already
            // existed.
            for (int i = 0; i <= maxlFieldidx; i++)
            {
                Fields[i].Update();
            }
            UpdateBrushes();
        }

        protected override ResourceFieldBase CreateField(int index) { return new ResourceFieldBase(this, index); }

        #endregion

        #region Totals/Summeries

        /// <summary>
        /// Recalc own Sumary
        /// </summary>
        public virtual void RecalcValues()
        {
            // Children are recalculated first, depth first, before this record's own sum.
            foreach(ResourceRecord child in Childs)
                child.RecalcValues();

            int sum, min, max;
            // Only the sum over the view's date range is kept; min and max are discarded.
            TimesDict.GetSummaries(View.MinDate, View.MaxDate, out sum, out min, out max);
            SumTimeRange = sum;
        }

        #endregion

        #region Selection

        public void ClearCellSelection()
        {
            foreach (ResourceFieldBase field in Fields)
            {
                // Only selected fields have the setter called; fields that are already unselected
                // are left alone.
                if (field.IsSelected) field.IsSelected = false;
            }
        }
        #endregion
    }
}
