/*
 * Shows the details of one reservation check: the control sets a ResourceValidationData as its
 * DataContext, so the XAML bindings read that object's properties. The data object stores planned
 * and further-planning times, which are divided by 60 to give hours and then by the configured
 * hours per day to give days. Employee, project and customer names are not stored but looked up in
 * CacheManager each time they are read. The constructor fills only the times and ids; dates, flags
 * and comments keep their defaults until set.
 */
using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prime.Client.Controls.ResourceScheduling
{
    /// <summary>
    /// Interaction logic for ResourceValidationUserControl.xaml
    /// </summary>
    public partial class ResourceValidationUserControl : UserControl
    {
        public ResourceValidationUserControl()
        {
            InitializeComponent();
        }

        public void SetDataSource(ResourceValidationData validationData)
        {
            // Replacing the DataContext rebinds every field in the control to the new data object.
            this.DataContext = validationData;
        }
    }

    public class ResourceValidationData  
    {
        public ResourceValidationData(decimal plannedTime, decimal furtherPlannedTime, int reservatorId, int reservationEmployeeId, int reservationProjectId, int reservationEditorId)
        {
            this.PlannedTime = plannedTime;
            this.FurtherPlanningTime = furtherPlannedTime;

            this.ReservatorId = reservatorId;
            this.ReservationEmployeeId = reservationEmployeeId;
            this.ReservationProjectId = reservationProjectId;
            this.ReservationEditorId = reservationEditorId;
        }

        public Decimal PlannedTime { get; set; }
        public Decimal FurtherPlanningTime { get; set; }

        public int ReservatorId { get; set; }

        /// <summary>
        /// Resolved from the employee cache on each read; the id must be present in the cache.
        /// </summary>
        public string Reservator         => ((EmployeeData)CacheManager.Instance.EmployeeCache.Get(ReservatorId)).ToString();
        public DateTime ReservationDate  { get; set; }

        public int ReservationEmployeeId { get; set; }

        public string ReservationEmployee => ((EmployeeData)CacheManager.Instance.EmployeeCache.Get(ReservationEmployeeId)).ToString();

        public int ReservationProjectId { get; set; }

        public string ReservationProject
        {
            get
            {
                ProjectData projectData = CacheManager.Instance.ProjectCache.Get(ReservationProjectId);
                // Looks up the project first, then its customer, and returns "customer\project",
                // separated by a backslash.
                CustomerData customerData = CacheManager.Instance.CustomerCache.Get(projectData.CustomerId);

                return customerData.Name + @"\" + projectData.Name;
            }
        }

        public int ReservationEditorId { get; set; }

        public string ReservationEditor => ((EmployeeData)CacheManager.Instance.EmployeeCache.Get(ReservationEditorId)).ToString();
        public DateTime ReservationEditDate { get; set; }

        public DateTime PlannedFrom { get; set; }
        public DateTime PlannedTo { get; set; }
        /// <summary>
        /// Dividing by 60 gives hours, for example 480 becomes 8.
        /// </summary>
        public Decimal PlannedHours => PlannedTime / 60;
        /// <summary>
        /// Uses the configured hours per day: 480 with 8 hours per day gives 1 day.
        /// </summary>
        public Decimal PlannedDays => PlannedTime / 60 / CacheManager.Instance.PrimeSettings.HoursPerDay;
        public Boolean? PlannedIsAssigned { get; set; }
        public Boolean? PlannedIsPartiallyAssigned { get; set; }
        public Boolean? PlannedIsDenied { get; set; }

        public DateTime FurtherPlanningFrom { get; set; }
        public DateTime FurtherPlanningTo { get; set; }
        public Decimal FurtherPlanningHours => FurtherPlanningTime / 60;
        public Decimal FurtherPlanningDays => FurtherPlanningTime / 60 / CacheManager.Instance.PrimeSettings.HoursPerDay;
        public Boolean? FurtherPlanningIsAssigned { get; set; }
        public Boolean? FurtherPlanningPartiallyAssigned { get; set; }
        public Boolean? FurtherPlanningTheoreticallyAssigned { get; set; }
        public Boolean? FurtherPlanningDenied { get; set; }

        /// <summary>
        /// Sums the planned and further-planning values after each has been converted.
        /// </summary>
        public Decimal PlanningHoursSum => PlannedHours + FurtherPlanningHours;
        public Decimal PlanningDaysSum => PlannedDays + FurtherPlanningDays;
        
        public String PlanningComment { get; set; }
        public String BookingComment { get; set; }
    }
}
