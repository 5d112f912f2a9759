using System.Text;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using Infragistics.Win.Design;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Designer class for the <see cref="UltraTrackBar"/>
    /// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraTrackBarDesigner : UltraControlDesigner
	{
		#region Member Variables

		private DesignerActionListCollection actionLists;

		#endregion
		#region Base Class Overrides

		#region ActionLists

		/// <summary>
		/// Gets the collection of <see cref="DesignerActionList"/>s associated with the underlyling component.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built once on first request and reused afterwards.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraTrackBarActionList(this.Control as UltraTrackBar));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region SelectionRules

		/// <summary>
		/// Gets the selection rules that indicate the movement capabilities of a component.
		/// </summary>
		/// <value>The <see cref="SelectionRules"/> for the UltraTrackBar object.</value>
		/// <see cref="ControlDesigner.SelectionRules"/>
		public override SelectionRules SelectionRules
		{
			get
			{
				// Sizing along one axis is blocked only while AutoSize is on. The orientation
				// decides which pair of edges loses its handles.
				UltraTrackBar editor = this.Control as UltraTrackBar;

				//  Do not allow sizing along the orientation if AutoSize is True
				if ( editor != null &&
					 editor.AutoSize == true )
				{
					// A horizontal track bar fixes its own height, so the top and bottom handles
					// go. A vertical one fixes its width, so the left and right handles go.
					if ( editor.Orientation == System.Windows.Forms.Orientation.Horizontal )
						// Remove the vertical selection rules
						return base.SelectionRules & ~(System.Windows.Forms.Design.SelectionRules.BottomSizeable | System.Windows.Forms.Design.SelectionRules.TopSizeable);
					else
						// Remove the horizontal selection rules
						return base.SelectionRules & ~(System.Windows.Forms.Design.SelectionRules.RightSizeable | System.Windows.Forms.Design.SelectionRules.LeftSizeable);
				}

				// When AutoSize is off, or the control is not an UltraTrackBar, all of the base
				// sizing rules apply.
				return base.SelectionRules;
			}
		}

		#endregion // SelectionRules

		#endregion // Base Class Overrides

		#region UltraTrackBarActionList class

		/// <summary>
		/// Returns the UltraTrackBarActionList class.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraTrackBarActionList : UltraActionListBase<UltraTrackBar>
		{
			#region Constructors

			/// <summary>
			/// Initializes a new instance of UltraTrackBarActionList.
			/// </summary>
			/// <param name="product">The UltraTrackBar to associate the designer to.</param>
			public UltraTrackBarActionList(UltraTrackBar product)
				: base(product)
			{
			}

			#endregion //Constructors

			#region Base Class Overrides

			#region CreateActionItems

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraTrackBar
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// There is no base call here, unlike the editor lists, so only these four items
				// are shown.
				AddActionPropertyItem(actionItems, "AutoSize", SR.GetString("UltraTrackBarActionList_P_AutoSize_DisplayName"), "AutoSize");
				AddActionPropertyItem(actionItems, "MaxValue", SR.GetString("UltraTrackBarActionList_P_MaxValue_DisplayName"), "MaxValue");
				AddActionPropertyItem(actionItems, "MinValue", SR.GetString("UltraTrackBarActionList_P_MinValue_DisplayName"), "MinValue");
				AddActionPropertyItem(actionItems, "Orientation", SR.GetString("UltraTrackBarActionList_P_Orientation_DisplayName"), "Orientation");
			}

			#endregion //CreateActionItems

			#endregion // Base Class Overrides

			#region Properties

			/// <summary>
			/// Gets or sets whether the control automatically resizes itself in the Orientation dimension when the control is created and when the DrawStyle or OrientationRangeDistance properties are set.
			/// </summary>
			public bool AutoSize
			{
				get { return this.GetValueTypeValue<bool>("AutoSize"); }
				// Every setter in this list passes true as a third argument, while the editor
				// lists omit it. Its effect is decided by the base class.
				set { this.SetValue("AutoSize", value, true); }
			}

			/// <summary>
			/// Gets or sets the maximum value that can be posted to the control. 
			/// </summary>
			public int MaxValue
			{
				get { return this.GetValueTypeValue<int>("MaxValue"); }
				set { this.SetValue("MaxValue", value, true); }
			}

			/// <summary>
			/// Gets or sets the minimum value that can be posted to the control. 
			/// </summary>
			public int MinValue
			{
				get { return this.GetValueTypeValue<int>("MinValue"); }
				set { this.SetValue("MinValue", value, true); }
			}

			/// <summary>
			/// Determines whether the control's MinValue and MaxValue properties refer to X coordinates (Horizontal) or Y coordinates (Vertical). 
			/// </summary>
			public System.Windows.Forms.Orientation Orientation
			{
				get { return this.GetValueTypeValue<System.Windows.Forms.Orientation>("Orientation"); }
				set { this.SetValue("Orientation", value, true); }
			}

			#endregion //Properties
		}

		#endregion // UltraTrackBarActionList class
	}
}
