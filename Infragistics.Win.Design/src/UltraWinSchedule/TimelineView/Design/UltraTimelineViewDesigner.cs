/*
 * Provides the smart-tag panel for the UltraTimelineView designer. A lazily built action list
 * exposes AdditionalIntervals, PrimaryInterval and OwnerGroupingStyle ahead of the items its
 * schedule base list adds, and asks that base list for a Dock item. Each property reads and writes
 * through the base list's helpers by name, and the two interval properties carry their own UI type
 * editor and type converter so the panel can show and edit them.
 */
using System.Text;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
    /// <summary>
    /// This class provides design-time assistance for the <see cref="UltraTimelineView"/> control.
    /// </summary>
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraTimelineViewDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraTimelineViewDesigner"/> class.
        /// </summary>
        public UltraTimelineViewDesigner()
        {
        }

        #endregion // Constructor

        #region ActionLists

        /// <summary>
        /// Built on first access of ActionLists and reused afterwards.
        /// </summary>
        private System.ComponentModel.Design.DesignerActionListCollection actionLists;
        /// <summary>
        /// Gets a collection of <see cref="T:System.ComponentModel.Design.DesignerActionList"/> objects. 
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    // The list receives null when the designed control is not an
                    // UltraTimelineView.
                    this.actionLists.Add(new UltraTimelineViewActionList(this.Control as UltraTimelineView));
                }
                return this.actionLists;
            }
        }

        /// <summary>
        /// The <see cref="T:System.ComponentModel.Design.DesignerActionList"/> danaged for the <see cref="UltraTimelineView"/> control.
        /// </summary>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraTimelineViewActionList : UltraScheduleActionListBase<UltraTimelineView>
        {
            #region Constants

            /// <summary>
            /// Each name is the property on this action list, the variable part of its display-name
            /// resource key, and the remaining arguments passed to AddActionPropertyItem.
            /// </summary>
            private const string memberName_AdditionalIntervals = "AdditionalIntervals";
            private const string memberName_PrimaryInterval = "PrimaryInterval";
            private const string memberName_OwnerGroupingStyle = "OwnerGroupingStyle";

            #endregion // Constants

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="T:Infragistics.Win.UltraWinSchedule.TimelineView.Design.UltraTimelineViewDesigner.UltraTimelineViewActionList"/> class.
            /// </summary>
            /// <param name="timelineView"></param>
            public UltraTimelineViewActionList(UltraTimelineView timelineView)
                : base(timelineView)
            {
                // Asks the base list to include a Dock item for the timeline view.
                this.IncludeDockProperty = true;
            }

            #endregion // Constructor

            #region CreateActionItems

            /// <summary>
            /// Called by <see cref="T:System.ComponentModel.Design.DesignerActionList"/> associated to this object to create the action items in the panels
            /// associated with this object
            /// </summary>
            /// <param name="actionItems">Collection of DesignerActionItem objects that will be processed by this objects associated DesignerActionList</param>
            protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
            {
                // Resource keys follow one pattern; memberName_PrimaryInterval, for example, gives
                // "UltraTimelineViewActionList_P_PrimaryInterval_DisplayName".
                base.AddActionPropertyItem(actionItems, memberName_AdditionalIntervals, SR.GetString(string.Format("UltraTimelineViewActionList_P_{0}_DisplayName", memberName_AdditionalIntervals)), memberName_AdditionalIntervals, memberName_AdditionalIntervals);
                base.AddActionPropertyItem(actionItems, memberName_PrimaryInterval, SR.GetString(string.Format("UltraTimelineViewActionList_P_{0}_DisplayName", memberName_PrimaryInterval)), memberName_PrimaryInterval, memberName_PrimaryInterval);
                base.AddActionPropertyItem(actionItems, memberName_OwnerGroupingStyle, SR.GetString(string.Format("UltraTimelineViewActionList_P_{0}_DisplayName", memberName_OwnerGroupingStyle)), memberName_OwnerGroupingStyle, memberName_OwnerGroupingStyle);

                // The base list's own items are added after these three.
                base.CreateActionItems(actionItems);
            }

            #endregion // CreateActionItems

            #region Properties

            private UltraTimelineView TimelineView { get { return this.Component as UltraTimelineView; } }

            #region AdditionalIntervals

            /// <summary>
            /// The Editor and TypeConverter attributes let the panel show the collection as text
            /// and open the dedicated intervals editor for it.
            /// </summary>
            [System.ComponentModel.Editor(typeof(AdditionalIntervalsUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(AdditionalIntervalsTypeConverter))]
            public DateTimeIntervalsCollection AdditionalIntervals
            {
                // Reference-type values go through GetReferenceTypeValue, while the enum property
                // below uses GetValueTypeValue.
                get { return this.GetReferenceTypeValue<DateTimeIntervalsCollection>("AdditionalIntervals"); }
                set { this.SetValue("AdditionalIntervals", value); }
            }

            #endregion // AdditionalIntervals

            #region PrimaryInterval

            /// <summary>
            /// The single primary interval follows the same pattern with its own editor and
            /// converter.
            /// </summary>
            [System.ComponentModel.Editor(typeof(PrimaryIntervalUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(DateTimeIntervalTypeConverter))]
            public DateTimeInterval PrimaryInterval
            {
                get { return this.GetReferenceTypeValue<DateTimeInterval>("PrimaryInterval"); }
                set { this.SetValue("PrimaryInterval", value); }
            }

            #endregion // PrimaryInterval

            #region OwnerGroupingStyle

            public TimelineViewOwnerGroupingStyle OwnerGroupingStyle
            {
                get { return this.GetValueTypeValue<TimelineViewOwnerGroupingStyle>("OwnerGroupingStyle"); }
                set { this.SetValue("OwnerGroupingStyle", value); }
            }

            #endregion // OwnerGroupingStyle

            #endregion // Properties
        }

        #endregion // ActionLists
    }

}
