using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using System.Drawing.Design;
using Infragistics.Win.UltraWinSchedule.TimelineView.Design;

namespace Infragistics.Win.Design.GanttView
{
	/// <summary>
	/// Provides the designer for the UltraGanttView
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
	public class UltraGanttViewDesigner : UltraControlDesigner
	{
		#region Base Class Overrides

		private System.ComponentModel.Design.DesignerActionListCollection actionLists;

		/// <summary>
		/// Gets the list of action lists supported by the control
		/// </summary>
		/// <value>
		/// The action lists.
		/// </value>
		public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				// The action list collection is built once and cached, so later calls return the
				// same list.
				if (this.actionLists == null)
				{
					this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
					this.actionLists.Add(new UltraGanttViewActionList(this.Control as UltraGanttView));
				}

				return this.actionLists;
			}
		}

		#endregion // Base Class Overrides

		#region UltraGanttViewActionList

		/// <summary>
		/// Defines a group of properties that comprise a logical group for the Ultra GanttView.
		/// </summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
		System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
		public class UltraGanttViewActionList : Infragistics.Win.UltraWinSchedule.UltraScheduleActionListBase<UltraGanttView>
		{
			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="UltraGanttViewActionList"/> class.
			/// </summary>
			/// <param name="product">The ultra gantt view control.</param>
			public UltraGanttViewActionList(UltraGanttView product) : base(product) { }

			#endregion // Constructor

			#region OnCreateActionItems

			/// <summary>
			/// Creates the action items for the Ultra GanttView designer smart-tag panel.
			/// It calls the base class's implementation which also includes and calls its
			/// virtual OnCreateActionItems method to allow derived classes to 
			/// add their specific properties.
			/// </summary>
			/// <param name="actionItems">The action items collection.</param>
			protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
			{
				// This must be set before the base call, because the base builds its items from
				// it.
				this.IncludeDockProperty = true;

				// Call the base so we add our subscription property explanations.
				//
				base.CreateActionItems(actionItems);

				// The display names reuse the timeline view's resource strings. For example, the
				// key becomes UltraTimelineViewActionList_P_AdditionalIntervals_DisplayName.
				this.AddActionPropertyItem(actionItems, "TimelineSettings_AdditionalIntervals",
					SR.GetString(string.Format("UltraTimelineViewActionList_P_{0}_DisplayName", "AdditionalIntervals")),
					"TimelineSettings_AdditionalIntervals", "TimelineSettings_AdditionalIntervals");

				this.AddActionPropertyItem(actionItems, "TimelineSettings_PrimaryInterval",
					SR.GetString(string.Format("UltraTimelineViewActionList_P_{0}_DisplayName", "PrimaryInterval")), 
					"TimelineSettings_PrimaryInterval", "TimelineSettings_PrimaryInterval");
			}

			#endregion // OnCreateActionItems

			#region Properties

			#region TimelineSettings_AdditionalIntervals

			/// <summary>
			/// This string is the member name passed to GetReferenceTypeValue and SetValue. It must
			/// match the name used in AddActionPropertyItem above.
			/// </summary>
			private const string memberName_AdditionalIntervals = "TimelineSettings_AdditionalIntervals";


			[TypeConverter(typeof(AdditionalIntervalsTypeConverter))]
			[Editor(typeof(AdditionalIntervalsUITypeEditor), typeof(UITypeEditor))]			
			public DateTimeIntervalsCollection TimelineSettings_AdditionalIntervals
			{
				get
				{
					return this.GetReferenceTypeValue<DateTimeIntervalsCollection>(memberName_AdditionalIntervals);
				}
				set
				{
					this.SetValue(memberName_AdditionalIntervals, value);
				}
			}

			#endregion // TimelineSettings_AdditionalIntervals

            #region TimelineSettings_PrimaryInterval

            // We need to include a designer action list item for the PrimaryInterval so 
            // it appears in the light bulb.
            //
            private const string memberName_PrimaryInterval = "TimelineSettings_PrimaryInterval";

            /// <summary>
            /// The type converter and editor attributes let the smart-tag panel show and edit the
            /// interval the same way as the property grid.
            /// </summary>
            [TypeConverter(typeof(DateTimeIntervalTypeConverter))]
            [Editor(typeof(PrimaryIntervalUITypeEditor), typeof(UITypeEditor))]
            public DateTimeInterval TimelineSettings_PrimaryInterval
            {
                get
                {
                    return this.GetReferenceTypeValue<DateTimeInterval>(memberName_PrimaryInterval);
                }
                set
                {
                    this.SetValue(memberName_PrimaryInterval, value);
                }
            }

            #endregion // TimelineSettings_PrimaryInterval

            #endregion // Properties
        }
		#endregion // UltraGanttViewActionList

	}
}
