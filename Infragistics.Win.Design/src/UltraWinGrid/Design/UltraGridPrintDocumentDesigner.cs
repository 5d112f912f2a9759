using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Provides designtime support for the <see cref="UltraGridPrintDocument"/>
	/// </summary>
	/// <seealso cref="UltraGridPrintDocument"/>
	public class UltraGridPrintDocumentDesigner : UltraComponentDesigner
	{
		/// <summary>
		/// Built on first use by ActionLists and then reused, so the smart-tag panel always sees
		/// the same list instance.
		/// </summary>
		private DesignerActionListCollection actionLists;

		/// <summary>
		/// Provides the collection of available ActionLists for the UltraGridPrintDocument class.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// If the component is not an UltraGridPrintDocument, the action list receives
				// null, because the cast uses "as".
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraGridPrintDocumentActionList(this.Component as UltraGridPrintDocument));
				}
				
				return this.actionLists;
			}
		}

		#region UltraGridPrintDocumentActionList
		/// <summary>
		/// Provides the DesignerActionList for the <see cref="UltraGridPrintDocument"/> 
		/// </summary>
		public class UltraGridPrintDocumentActionList : UltraActionListBase<UltraGridPrintDocument>
		{
			#region Constructor
			/// <summary>
			/// Initializes a new instance of <see cref="UltraGridPrintDocumentActionList"/>
			/// </summary>
			/// <param name="product">A reference to the UltraGridPrintDocument for which the associated ActionList has been created.</param>
			public UltraGridPrintDocumentActionList(UltraGridPrintDocument product) : base(product)
			{
			}
			#endregion

			#region Base Class Overrides

			#region CreateActionItems
			/// <summary>
			/// Creates the collection of all ActionItems for the associated DesignerActionList.
			/// </summary>
			/// <param name="actionItems"></param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// The first argument must match a public property name on the action list exactly.
				// The designer action service binds to DocumentName and Grid by reflection, so
				// renaming either property breaks its smart-tag entry.
				actionItems.Add(new DesignerActionPropertyItem("DocumentName", SR.GetString("UltraGridPrintDocumentActionList_P_DocumentName_DisplayName"), this.GetCategory("DocumentName"), this.GetDescription("DocumentName")));
				actionItems.Add(new DesignerActionPropertyItem("Grid", SR.GetString("UltraGridPrintDocumentActionList_P_Grid_DisplayName"), this.GetCategory("Grid"), this.GetDescription("Grid")));
			}
			#endregion

			#endregion

			#region Action List Item Properties

			#region DocumentName

			/// <summary>
			/// Returns/sets the DocumentName to print.
			/// </summary>
			public string DocumentName
			{
				get
				{
					// Reads the value through the base list, so the panel shows the component's
					// current value.
					return this.GetReferenceTypeValue<string>("DocumentName");
				}
				set
				{
					// Writes through the base list rather than setting the field directly, so the
					// change goes through the designer's property path.
					this.SetValue("DocumentName", value);
				}
			}

			#endregion

			#region Grid

			/// <summary>
			/// Returns/sets the UltraGrid to print.
			/// </summary>
			public UltraGrid Grid
			{
				get
				{
					return this.GetReferenceTypeValue<UltraGrid>("Grid");
				}
				set
				{
					// Assigning the grid here works the same way as the DocumentName setter.
					this.SetValue("Grid", value);
				}
			}

			#endregion

			#endregion
		}
		#endregion
	}


}
