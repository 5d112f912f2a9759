using System.Text;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette.Design
{
	/// <summary>
	/// Designer for <see cref="UltraColorPalette"/> component.
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraColorPaletteDesigner : Infragistics.Win.UltraControlDesigner
    {
		#region Member Variables

		private DesignerActionListCollection actionLists;

		#endregion //Member Variables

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
					// The component is cast rather than the control. The cast yields null when the
					// component is not an UltraColorPalette.
					this.actionLists.Add(new UltraColorPaletteActionList(this.Component as UltraColorPalette));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region UltraColorPaletteActionList class

		/// <summary>
		/// Returns the UltraColorPaletteActionList class.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraColorPaletteActionList : Infragistics.Win.Design.UltraActionListBase<UltraColorPalette>
		{
			#region Constructor

			/// <summary>
			/// Initializes a new instance of <see cref="UltraColorPaletteDesigner"/>.
			/// </summary>
			/// <param name="product">Product associated with the designer.</param>
			public UltraColorPaletteActionList(UltraColorPalette product)
				: base(product)
			{
			}

			#endregion //Constructor

			#region CreateActionItems

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraColorPalette
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{

                // Each first name must match a property declared on this list, and the last name
                // is the palette property it edits.
                AddActionPropertyItem(actionItems, "Color", SR.GetString("UltraColorPaletteActionList_P_Color_DisplayName"), "Color");
				AddActionPropertyItem(actionItems, "SecondaryColor", SR.GetString("UltraColorPaletteActionList_P_SecondaryColor_DisplayName"), "SecondaryColor");
				AddActionPropertyItem(actionItems, "PaletteInfo", SR.GetString("UltraColorPaletteActionList_P_PaletteInfo_DisplayName"), "PaletteInfo");
			}

			#endregion // CreateActionItems


			#region Properties

			/// <summary>
			/// Gets or sets the primary color to be used by the control.
			/// </summary>
			public Color Color
			{
				// The value is read by property name from the palette, so a renamed palette
				// property needs this string updated.
				get { return this.GetValueTypeValue<Color>("Color"); }
				set { this.SetValue("Color", value); }
			}

			/// <summary>
			/// Gets or sets the secondary color to be used by the control.
			/// </summary>
			public Color SecondaryColor
			{
				get { return this.GetValueTypeValue<Color>("SecondaryColor"); }
				set { this.SetValue("SecondaryColor", value); }
			}

			/// <summary>
			/// Gets or sets the UltraPaletteInfo instance that provides the color information used by the UltraColorPalette control.
			/// </summary>
			public UltraPaletteInfo PaletteInfo
			{
				// PaletteInfo is a reference type, so it is read with the reference-type helper
				// and may be null.
				get { return this.GetReferenceTypeValue<UltraPaletteInfo>("PaletteInfo"); }
				set { this.SetValue("PaletteInfo", value); }
			}

			#endregion //Properties
		}

		#endregion // UltraColorPaletteActionList class
	}
}
