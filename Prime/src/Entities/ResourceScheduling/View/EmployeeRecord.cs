/*
 * An editable employee row for the current project that keeps a project total and a remaining
 * (rest) value consistent with planned and booked time. ApplyDateRange loads reservations, booked
 * and prior sums, and the stored project total from the view cache, then derives rest from that
 * total. Setting Total recomputes Rest, and setting Rest recomputes Total. Each change is reported
 * to a summary parent and through ValueChanged. Child rows for planning total, requests, task
 * planning and bookings are created once, then shown or hidden from the view settings.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System;
using System.ComponentModel;
using System.Windows.Media;
using Prime.Common.Calendars;
using Prime.Common.Collections;
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeRecord : EmployeeRecordBase
    {
        /// <summary>
        /// The total as loaded or last accepted; ProjectTotalChanged compares the current Total
        /// against it.
        /// </summary>
        private int projectTotalOld;
        /// <summary>
        /// Set when the reservation list changes and cleared in AcceptChanges.
        /// </summary>
        private bool additionalReservationChanged;

        public EmployeeRecord(ResourceView resourceView, DepartmentRecord parent, TimeDictionary timeDict, WeekSchedule weekSchedule) :
            base(resourceView, parent, timeDict, weekSchedule)
        {
            IsEditable = true;
        }

        public EmployeeRecord(ResourceView resourceView, CompanyDevivsionRecord parent, DepartmentRecord departmentRow, TimeDictionary timeDict, WeekSchedule weekSchedule) :
            base(resourceView, parent, departmentRow, timeDict, weekSchedule)
        {
            IsEditable = true;
        }

        public event EventHandler ValueChanged;

        public override bool HasChanges
        {
            get { return base.HasChanges || ProjectTotalChanged || additionalReservationChanged; }
        }

        public bool ProjectTotalChanged
        {
            get { return projectTotalOld != Total; }
        }

        public EmployeeRequestRecord Requests { get; private set; }
        public EmployeePlanningTotalRecord PlanningTotal { get; private set; }
        public EmployeeTaskPlanningRecord ProjectTaskPlanning { get; private set; }
        public EmployeeTaskPlanningRecord ProjectTaskPlanningTotal { get; private set; }
        public EmployeeBookingRecord ProjectBookingPlanning { get; private set; }

        public override int Rest
        {
            get { return base.Rest; }
            // Public setters pass true so the other value follows; internal recalculation passes
            // false, which stops SetRemaining and SetTotal from calling each other without end.
            set { SetRemaining(value, true); }
        }

        public override int Total
        {
            get { return base.Total; }
            set { SetTotal(value, true); }
        }

        public override Brush BackgroundRest
        {
            get { return View.ViewSettings.EditBrush; }
        }

        public override Brush BackgroundRestSelected
        {
            get { return BackgroundRest; }
        }

        public override Brush BackgroundRestActive
        {
            get { return BackgroundRest; }
        }

        public override double FontSizeTime
        {
            get { return View.ViewSettings.Font9; }
        }

        public override void ApplyDateRange()
        {
            base.ApplyDateRange();
            if (View.ViewSettings.ShowColumnHasReservationsAfterTimeRange)
            {
                var dt = View.Cache.GetEmployeeProjectMaxrequestDate(EmployeeId, View.CurrentProjectid);
                // ">" flags that the employee has reservations ending after the visible range.
                HasReservations = dt > View.MaxDate ? ">" : string.Empty;
            }
            if (View.ViewSettings.ShowColumnBookedTime)
                BookedTime = View.Cache.GetEmployeeBookedTimeSum(View.CurrentProjectid, EmployeeId, View.MinDate);
            if (View.ViewSettings.ShowColumnSumToStart || View.ViewSettings.ShowColumnSumToEnd)
                SumToStart = View.Cache.GetEmployeeProjectSumToStart(View.CurrentProjectid, EmployeeId, View.MinDate);
            byte maxStatus = 0;
            int additionalReservations = 0;
            List<ResourceReservationData> list = View.Cache.GetEmployeeProjectAdditionalReservations(EmployeeId, View.CurrentProjectid);
            // A new list is built on every call, and the change handler is attached only after
            // filling it, so loading does not mark the record changed.
            AdditionalReservations = new BindingList<AdditionalReservation>();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var item = new AdditionalReservation(list[i]);
                    AdditionalReservations.Add(item);
                    // The status only counts reservations that overlap the visible range, while
                    // time counts every reservation ending on or after MinDate, including those
                    // after MaxDate.
                    if (item.DateFrom <= View.MaxDate && item.DateTo >= View.MinDate && item.Status > maxStatus)
                        maxStatus = item.Status;
                    if (item.DateTo >= View.MinDate)
                        additionalReservations += (int)item.Time;
                }
            }
            AdditionalReservations.ListChanged += OnAdditionalReservationsChanged;
            AdditionalReservation = additionalReservations;
            if (maxStatus > 0)
            {
                AdditionalInformation = "!";
                // A status of 2 gives the red brush; any other positive status gives orange.
                ForeGroundAddtionalInformation = maxStatus == 2 ?
                    View.ViewSettings.AdditionalInformationRedBrush : View.ViewSettings.AdditionalInformationOrangeBrush;
            }
            else AdditionalInformation = string.Empty;

            // Fields and sums are refreshed before the total is set, so CalcRemaining works with
            // the current SumToEnd.
            UpdateFields();
            RecalcValues();
            var total = View.Cache.GetEmployeeeProjectTotal(EmployeeId, View.CurrentProjectid);
            // The baseline is stored before SetTotal, so the loaded total does not count as a
            // change.
            projectTotalOld = total;
            SetTotal(total, true);
            CalcRemaining();
        }

        private void OnAdditionalReservationsChanged(object sender, ListChangedEventArgs e)
        {
            additionalReservationChanged = true;
            RaiseValueChangedEvent();
        }

        public override void RecalcValues()
        {
            base.RecalcValues();
            // Example: SumToStart 600 and SumTimeRange 240 give SumToEnd 840.
            SumToEnd = SumToStart + SumTimeRange;
        }

        public override void OnTimeFieldChanged(ResourceFieldBase resourceField, int oldValue)
        {
            base.OnTimeFieldChanged(resourceField, oldValue);
            RaiseValueChangedEvent();
            // Rest is recomputed only while a total is set.
            if (Total != 0)
                CalcRemaining();
        }

        private void CalcProjectTotalFromreaming()
        {
            int v;
            // Example: SumToEnd 840 and Rest 160 give a total of 1000; with ShowRestFromBookings,
            // BookedTime plus SumTimeRange replaces SumToEnd.
            if (!View.ViewSettings.ShowRestFromBookings)
                v = SumToEnd + Rest;
            else v = BookedTime + SumTimeRange + Rest;
            SetTotal(v, false);
        }

        private void CalcRemaining()
        {
            // A zero total forces rest to 0 instead of a negative value.
            if (Total == 0)
            {
                SetRemaining(0, false);
                return;
            }
            int v;
            // Example: Total 1000 minus SumToEnd 840 leaves a rest of 160.
            if (!View.ViewSettings.ShowRestFromBookings)
                v = Total - SumToEnd;
            else v = Total - (BookedTime + SumTimeRange);
            SetRemaining(v, false);
        }

        private void SetRemaining(int newValue, bool recalcTotal)
        {
            int oldValue = Rest;
            // The single-argument overload reports whether the value changed; notification and
            // recalculation happen only on a change.
            if (SetRemaining(newValue))
            {
                RaiseValueChangedEvent();
                var sum = Parent as ResourceSummaryRecord;
                // A summary parent gets both the old and the new value so it can adjust its own
                // aggregate.
                if (sum != null)
                    sum.ChildRestChanged(oldValue, newValue);
                if (recalcTotal)
                    CalcProjectTotalFromreaming();
            }
        }

        private void SetTotal(int newValue, bool recalcRemaining)
        {
            int oldValue = Total;
            if (SetTotal(newValue))
            {
                RaiseValueChangedEvent();
                var sum = Parent as ResourceSummaryRecord;
                if (sum != null)
                    sum.ChildTotalChanged(oldValue, newValue);
                if (recalcRemaining)
                    CalcRemaining();
            }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new EmployeeField(this, index);
        }

        protected override void InitializeChilds()
        {
            // Children are kept ordered by their Position.
            Childs = new ResourceRecordCollection(ResourceRecordCollection.PositionComparerInstance);

            // The child records are created with a null TimeDictionary.
            PlanningTotal = new EmployeePlanningTotalRecord(View, this, null);
            PlanningTotal.Description = "Bedarfsbuchungen gesamt";
            Requests = new EmployeeRequestRecord(View, this, null);
            Requests.Description = "Bedarfsanträge";
            ProjectTaskPlanning = new EmployeeTaskPlanningRecord(View, this, null);
            ProjectTaskPlanning.Description = "Vorgangsplanung";
            ProjectTaskPlanningTotal = new EmployeeTaskPlanningTotalRecord(View, this, null);
            ProjectTaskPlanningTotal.Description = "Vorgangsplanung gesamt";
            ProjectBookingPlanning = new EmployeeBookingRecord(View, this, null);
            ProjectBookingPlanning.Description = "Zeitbuchungen";

            UpdateChilds();
        }

        public override void AcceptChanges()
        {
            base.AcceptChanges();
            projectTotalOld = Total;
            additionalReservationChanged = false;
        }

        private void ApplyChildSettings(bool show, ResourceRecord record)
        {
            if (!show)
            {
                Childs.Remove(record);
            }
            else
            {
                // The Contains check stops a row from being added twice when UpdateChilds runs
                // again after a settings change.
                if (Childs.Contains(record))
                    return;
                Childs.Add(record);
            }
        }

        public void UpdateChilds()
        {
            ApplyChildSettings(View.ViewSettings.RowPlanningTotal.IsChecked, PlanningTotal);
            ApplyChildSettings(View.ViewSettings.RowRequests.IsChecked, Requests);
            ApplyChildSettings(View.ViewSettings.RowProjectTasks.IsChecked, ProjectTaskPlanning);
            ApplyChildSettings(View.ViewSettings.RowTimeBookings.IsChecked, ProjectBookingPlanning);
            // Sorting after adds and removes restores Position order.
            Childs.Sort();
        }

        private void RaiseValueChangedEvent()
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot cause a null call.
            var handler = ValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
