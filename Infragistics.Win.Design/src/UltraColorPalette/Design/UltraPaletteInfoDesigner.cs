using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette.Design
{
	/// <summary>
	/// Designer class for the <see cref="UltraPaletteInfo"/> class.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraPaletteInfoDesigner : Infragistics.Shared.UltraComponentDesigner
    {
		#region Member Variables

		private DesignerActionListCollection actionLists;

		#endregion

		#region ActionLists

		/// <summary>
		/// Gets the collection of <see cref="DesignerActionList"/>s associated with this designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					// The component is cast, and the cast gives null for any other type.
					this.actionLists.Add(new UltraPaletteInfoActionList(this.Component as UltraPaletteInfo));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region InitializeNewComponent

		/// <summary>
		/// Initializes the newly placed component.
		/// </summary>
		/// <param name="defaultValues"></param>
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			// The base initialization runs first, so the palette reset below applies after the
			// base defaults and takes precedence.
			base.InitializeNewComponent(defaultValues);

			// This method runs only when a component is newly placed, not when an existing design
			// is loaded. A saved palette therefore keeps its own colors.
			UltraPaletteInfo paletteInfo = this.Component as UltraPaletteInfo;
			if (paletteInfo != null)
			{
			    // The new palette is reset to its default colors on placement.
			    paletteInfo.ResetToDefaultPalette();
			}
		}
		#endregion //Initialize

		#region UltraPaletteInfoActionList class

		/// <summary>
		/// Returns the UltraPaletteInfoActionList class.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraPaletteInfoActionList : Infragistics.Win.Design.UltraActionListBase<UltraPaletteInfo>
		{
			#region Constructor

			/// <summary>
			/// Initializes a new instance of <see cref="UltraPaletteInfo"/> action list
			/// </summary>
			/// <param name="product">Product associated with the designer.</param>
			public UltraPaletteInfoActionList(UltraPaletteInfo product)
				: base(product)
			{
			}

			#endregion //Constructor

			#region CreateActionItems

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraPaletteInfo
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// The nine items appear in the smart tag in this order. Each first name must match
				// a property declared below.
				AddActionPropertyItem(actionItems, "AllowAlpha", SR.GetString("UltraPaletteInfoActionList_P_AllowAlpha_DisplayName"), "AllowAlpha");
				AddActionPropertyItem(actionItems, "ColumnWidth", SR.GetString("UltraPaletteInfoActionList_P_ColumnWidth_DisplayName"), "ColumnWidth");
				AddActionPropertyItem(actionItems, "RowHeight", SR.GetString("UltraPaletteInfoActionList_P_RowHeight_DisplayName"), "RowHeight");
				AddActionPropertyItem(actionItems, "ShowColorGrabber", SR.GetString("UltraPaletteInfoActionList_P_ShowColorGrabber_DisplayName"), "ShowColorGrabber");
				AddActionPropertyItem(actionItems, "ShowCustomColors", SR.GetString("UltraPaletteInfoActionList_P_ShowCustomColors_DisplayName"), "ShowCustomColors");
				AddActionPropertyItem(actionItems, "ShowOptionsButton", SR.GetString("UltraPaletteInfoActionList_P_ShowOptionsButton_DisplayName"), "ShowOptionsButton");
				AddActionPropertyItem(actionItems, "ShowSecondaryColor", SR.GetString("UltraPaletteInfoActionList_P_ShowSecondaryColor_DisplayName"), "ShowSecondaryColor");
				AddActionPropertyItem(actionItems, "ShowSwapButton", SR.GetString("UltraPaletteInfoActionList_P_ShowSwapButton_DisplayName"), "ShowSwapButton");
                AddActionPropertyItem(actionItems, "ViewStyle", SR.GetString("UltraPaletteInfoActionList_P_ViewStyle_DisplayName"), "ViewStyle");
			}

			#endregion // CreateActionItems

			#region Properties
			
			/// <summary>
			/// Gets or sets whether the embeddable editor will allow the user to select colors with alpha channels.
			/// </summary>
			public DefaultableBoolean AllowAlpha
			{
				// DefaultableBoolean allows a Default state besides true and false, so these items
				// offer three choices.
				get { return this.GetValueTypeValue<DefaultableBoolean>("AllowAlpha"); }
				set { this.SetValue("AllowAlpha", value); }
			}

			/// <summary>
			/// Gets or sets the width of a cell in the grid.
			/// </summary>
			public int ColumnWidth
			{
				// ColumnWidth and RowHeight are passed straight to the component, and no range is
				// enforced here.
				get { return this.GetValueTypeValue<int>("ColumnWidth"); }
				set { this.SetValue("ColumnWidth", value); }
			}

			/// <summary>
			/// Gets or sets the height of a cell in the grid.
			/// </summary>
			public int RowHeight
			{
				get { return this.GetValueTypeValue<int>("RowHeight"); }
				set { this.SetValue("RowHeight", value); }
			}

			/// <summary>
			/// Gets or sets whether the embeddable editor will display a color grabber.
			/// </summary>
			public DefaultableBoolean ShowColorGrabber
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>("ShowColorGrabber"); }
				set { this.SetValue("ShowColorGrabber", value); }
			}

			/// <summary>
			/// Gets or sets whether the embeddable editor will allow the user to select custom colors.
			/// </summary>
			public DefaultableBoolean ShowCustomColors
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>("ShowCustomColors"); }
				set { this.SetValue("ShowCustomColors", value); }
			}

			/// <summary>
			/// Gets or sets whether the user can access a color selection dialog by clicking a button.
			/// </summary>
			public DefaultableBoolean ShowOptionsButton
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>("ShowOptionsButton"); }
				set { this.SetValue("ShowOptionsButton", value); }
			}

			/// <summary>
			/// Gets or sets whether the embeddable editor will allow the user to select secondary colors.
			/// </summary>
			public DefaultableBoolean ShowSecondaryColor
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>("ShowSecondaryColor"); }
				set { this.SetValue("ShowSecondaryColor", value); }
			}

			/// <summary>
			/// Gets or sets whether a button will be displayed for swapping the primary and secondary colors.
			/// </summary>
			public DefaultableBoolean ShowSwapButton
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>("ShowSwapButton"); }
				set { this.SetValue("ShowSwapButton", value); }
			}

			/// <summary>
			/// Gets or sets the layout style for the control.
			/// </summary>
			public ColorPaletteViewStyle ViewStyle
			{
				get { return this.GetValueTypeValue<ColorPaletteViewStyle>("ViewStyle"); }
				// The value is read and written by name, so this string must match the component's
				// property.
				set { this.SetValue("ViewStyle", value); }
			}

			#endregion //Properties
		}

		#endregion // UltraPaletteInfoActionList class

	}
}
