using System;
using System.Security.Permissions;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Designer class for the <see cref="UltraTextEditor"/>
    /// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraTextEditorDesigner : TextEditorControlBaseDesigner
	{
		private DesignerActionListCollection actionLists;
		
		#region SelectionRules

		/// <summary>
		/// Top and bottom sizing are removed only while the editor sizes its own height, that is
		/// when AutoSize is on and Multiline is off. A multiline editor keeps full vertical sizing.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				UltraTextEditor editor = this.Control as UltraTextEditor;

				// Don't allow sizing vertically if AutoSize is True and Multiline is False
				if ( editor != null &&
					 editor.AutoSize == true &&
					 editor.Multiline == false )
				{
					// Remove the vertical selection rule
					return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
				}

				// A control that is not an UltraTextEditor, or an editor that does not size
				// itself, gets the base rules unchanged.
				return base.SelectionRules;
			}
		}

		#endregion //SelectionRules

		#region ActionLists

		
		/// <summary>
		/// Gets the collection of <see cref="DesignerActionList"/>s associated with this designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built on first request and then cached, so every later call
				// returns the same list instance.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraTextEditorActionList(this.Control as UltraTextEditor));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region UltraTextEditorActionList class

		/// <summary>
		/// Provides a subset of UltraTextEditor properties for simplified tag design.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraTextEditorActionList : UltraEditorActionListBase<UltraTextEditor>
		{
			/// <summary>
			/// Initializes a new UltraTextEditorActionList.
			/// </summary>
			/// <param name="product">The UltraTextEditor that the action list is associated with.</param>
			public UltraTextEditorActionList(UltraTextEditor product)
				: base(product)
			{
			}

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraTextEditor
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// Base items are added first, so these three items appear after whatever the
				// shared editor list contributes.
				base.CreateActionItems(actionItems);

				// The first name must match a property declared on this action list. The last name
				// is the property on the editor, so renaming either side means changing the
				// string.
				AddActionPropertyItem(actionItems, "Multiline", SR.GetString("UltraTextEditorActionList_P_Multiline_DisplayName"), "Multiline");
				AddActionPropertyItem(actionItems, "ReadOnly", SR.GetString("UltraTextEditorActionList_P_ReadOnly_DisplayName"), "ReadOnly");
				AddActionPropertyItem(actionItems, "Text", SR.GetString("UltraTextEditorActionList_P_Text_DisplayName"), "Text");
			}

			#region Properties

			/// <summary>
			/// Gets or sets whether the control allows multiple lines of content.
			/// </summary>
			public bool Multiline
			{
				// The value is read from the editor by property name, so this string must stay in
				// step with the editor's property.
				get { return (bool)GetValueTypeValue<bool>("Multiline"); }
				set { this.SetValue("Multiline", value); }
			}

			/// <summary>
			/// Gets or sets whether the control is considered readonly. 
			/// </summary>
			public bool ReadOnly
			{
				get { return (bool)GetValueTypeValue<bool>("ReadOnly"); }
				set { this.SetValue("ReadOnly", value); }
			}

			/// <summary>
			/// Gets or sets the Text of the control. 
			/// </summary>
			public String Text
			{
				get { return this.GetReferenceTypeValue<String>("Text"); }
				set { this.SetValue("Text", value); }
			}

			#endregion // Properties
		}

		#endregion // UltraTextEditorActionList class
	}
}
