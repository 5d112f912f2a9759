using System.Text;
using System.ComponentModel;
using System.Security.Permissions;
using System.ComponentModel.Design;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Designer class for the <see cref="UltraTimeSpanEditor"/>
    /// </summary>
	public class UltraTimeSpanEditorDesigner : TextEditorControlBaseDesigner
	{
		private DesignerActionListCollection actionLists;

		#region ActionLists

		
		/// <summary>
		/// Gets the collection of <see cref="DesignerActionList"/>s associated with this designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is created once and cached, so the same action list instance is
				// reused for the life of the designer.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraTimeSpanEditorActionList(this.Control as UltraTimeSpanEditor));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region UltraTimeSpanEditorActionList class

		/// <summary>
		/// Provides a subset of UltraTimeSpanEditor properties for simplified tag design.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraTimeSpanEditorActionList : UltraEditorActionListBase<UltraTimeSpanEditor>
		{
			/// <summary>
			/// Initializes a new UltraTimeSpanEditorActionList.
			/// </summary>
			/// <param name="product">The UltraTimeSpanEditor that the action list is associated with.</param>
			public UltraTimeSpanEditorActionList(UltraTimeSpanEditor product)
				: base(product)
			{
			}

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraTimeSpanEditor
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// The base items come first, and the two spin button items follow them.
				base.CreateActionItems(actionItems);

				// Each name must match a property declared below, because the item is bound to
				// this list by that name.
				AddActionPropertyItem(actionItems, "SpinButtonVisible", SR.GetString("UltraTimeSpanEditorActionList_P_SpinButtonVisible_DisplayName"), "SpinButtonVisible");
				AddActionPropertyItem(actionItems, "SpinButtonAlignment", SR.GetString("UltraTimeSpanEditorActionList_P_SpinButtonAlignment_DisplayName"), "SpinButtonAlignment");
			}

			#region Properties

			/// <summary>
			/// Returns or sets whether spin buttons are shown on the editor.
			/// </summary>
			public bool SpinButtonVisible
			{
				// The value is read from the editor by name, so a renamed editor property needs
				// this string changed too.
				get { return (bool)GetValueTypeValue<bool>("SpinButtonVisible"); }
				set { this.SetValue("SpinButtonVisible", value); }
			}

			/// <summary>
			/// Determines whether spin buttons are displayed on the left or right side of the embeddable editor.
			/// </summary>
			public ButtonAlignment SpinButtonAlignment
			{
				get { return (ButtonAlignment)GetValueTypeValue<ButtonAlignment>("SpinButtonAlignment"); }
				set { this.SetValue("SpinButtonAlignment", value); }
			}

			#endregion // Properties

			#region Shadow Properties

			/// <summary>
			/// These overrides return false so the shared editor list leaves out its overflow
			/// indicator item and its left and right button items for this editor.
			/// </summary>
			internal override bool ShouldDisplayShowOverflowIndicator { get { return false; } }
			internal override bool ShouldDisplayButtonsLeft { get { return false; } }
			internal override bool ShouldDisplayButtonsRight { get { return false; } }

			#endregion // Shadowed properties
		}

		#endregion // UltraTimeSpanEditorActionList class
	}
}
