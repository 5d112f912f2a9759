using System.Text;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>
	/// Designer class for the <see cref="UltraCalculatorDropDown"/>
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraCalculatorDropDownDesigner : Infragistics.Win.UltraControlDesigner
	{
		private DesignerActionListCollection actionLists;

		#region SelectionRules

		public override SelectionRules SelectionRules
		{
			get
			{
				// Unlike the text editor, vertical sizing is removed whenever AutoSize is on, with
				// no Multiline check.
				UltraCalculatorDropDown calculator = this.Control as UltraCalculatorDropDown;

				// Don't allow sizing vertically.
				if ( calculator != null &&
					 calculator.AutoSize == true )
				{
					// Remove the vertical selection rule
					return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
				}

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
				if (this.actionLists == null)
				{
					// The collection is built once and cached for later requests.
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new UltraCalculatorDropDownActionList(this.Control as UltraCalculatorDropDown));
				}

				return this.actionLists;
			}
		}

		#endregion //ActionLists

		#region GetTextBaseLine

		/// <summary>
		/// Returns the text base line of the control.
		/// </summary>
		protected override Infragistics.Win.DefaultableInteger GetTextBaseLine()
		{
			UltraCalculatorDropDown editor = this.Control as UltraCalculatorDropDown;

			// The appearance font is used when it yields one. Otherwise the control's own font is
			// used.
			Font f = editor.Appearance.CreateFont(editor.Font);
			if (f == null)
				f = editor.Font;

			// The baseline is measured from the element that displays the text. When that element
			// is not present, Default is returned.
			EditorWithTextDisplayTextUIElement element = editor.UIElement.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;

			if (element == null)
				return Infragistics.Win.DefaultableInteger.Default;

			Rectangle rect = element.TextArea;

			// The baseline is the text area's top plus the height of one line in the chosen font.
			// For example, a top of 3 and a line height of 13 give 16.
			int extraHeight = Infragistics.Win.Utilities.GetTextHeight(this.Control, System.Drawing.ContentAlignment.TopLeft, f);
			extraHeight += rect.Top;

			// If the line would reach past the bottom of the text area, Default is reported
			// instead of a value. For example, with a bottom of 14, a result of 16 is rejected.
			if (extraHeight > rect.Bottom)
				return Infragistics.Win.DefaultableInteger.Default;

			DefaultableInteger textBaseline = new DefaultableInteger(extraHeight);

			return textBaseline;
		}

		#endregion // GetTextBaseLine

		#region UltraCalculatorDropDownActionList class

		/// <summary>
		/// Provides a subset of UltraCalculatorDropDown properties for simplified designer tag
		/// container.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraCalculatorDropDownActionList : UltraEditorActionListBase<UltraCalculatorDropDown>
		{
			#region UltraCalculatorDropDownActionList

			/// <summary>
			/// Constructs new instance of UltraCalculatorDropDownActionList.
			/// </summary>
			/// <param name="product"></param>
			public UltraCalculatorDropDownActionList(UltraCalculatorDropDown product)
				: base(product)
			{
			}
			#endregion // UltraCalculatorDropDownActionList

			#region CreateActionItems

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include in 
			/// the smart tag container.
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// The base items come first, and the Text item is added after them.
				base.CreateActionItems(actionItems);
				
				// This uses the shared editor display-name resource rather than a
				// calculator-specific one.
				AddActionPropertyItem(actionItems, "Text", SR.GetString("UltraEditorControlActionList_P_Text_DisplayName"), "Text");
			}

			#endregion // CreateActionItems

			#region Properties

			/// <summary>
			/// Gets/sets the Text value.
			/// </summary>
			public string Text
			{
				get { return this.GetReferenceTypeValue<string>("Text"); }
				set { this.SetValue("Text", value); }
			}

			#endregion // Properties
		}

		#endregion // UltraCalculatorDropDownActionList class

	}
}
