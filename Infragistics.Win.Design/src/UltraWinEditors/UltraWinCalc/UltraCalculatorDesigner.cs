using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>
	/// Designer class for the <see cref="UltraCalculator"/>
	/// </summary>
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	public class UltraCalculatorDesigner : Infragistics.Win.UltraControlDesigner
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
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					// The collection is created once and reused on later calls.
					this.actionLists.Add(new UltraCalculatorActionList(this.Control as UltraCalculator));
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
			UltraCalculator calculator = this.Control as UltraCalculator;

			// The appearance font is the starting point, and the control font is the fallback when
			// no appearance font is produced.
			Font font = calculator.Appearance.CreateFont(calculator.Font);
			if (font == null)
				font = calculator.Font;

			// The edit area's font takes precedence when one is specified
			Font editFont = calculator.EditAppearance.CreateFont(calculator.Font);
			if (editFont != null)
				font = editFont;

			// The baseline is taken from the calculator's text element. When that element is
			// missing, Default is returned.
			CalculatorTextUIElement element = calculator.UIElement.GetDescendant(typeof(CalculatorTextUIElement)) as CalculatorTextUIElement;

			if (element == null)
				return Infragistics.Win.DefaultableInteger.Default;

			Rectangle textArea = element.TextArea;

			// The baseline equals the text area top plus one line height. For example, a top of 3
			// and a height of 13 give 16.
			int baseline = Infragistics.Win.Utilities.GetTextHeight(this.Control, System.Drawing.ContentAlignment.TopLeft, font);
			baseline += textArea.Top;

			// Unlike the drop-down, an overflowing value is clamped to the last row inside the
			// text area rather than dropped. For example, with a bottom of 14, a value of 16
			// becomes 13.
			if (baseline > textArea.Bottom)
				baseline = textArea.Bottom - 1;

			DefaultableInteger textBaseline = new DefaultableInteger(baseline);

			return textBaseline;
		}

		#endregion // GetTextBaseLine

		#region UltraCalculatorActionList class

		/// <summary>
		/// Returns the UltraCalculatorActionList class.
		/// </summary>
		[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public class UltraCalculatorActionList : Infragistics.Win.Design.UltraActionListBase<UltraCalculator>
		{
			#region UltraCalculatorActionList

			/// <summary>
			/// Initializes a new instance of UltraCalculatorActionList.
			/// </summary>
			/// <param name="product">The UltraCalculator to associate the designer to.</param>
			public UltraCalculatorActionList(UltraCalculator product)
				: base(product)
			{
			}

			#endregion //UltraCalculatorActionList

			#region CreateActionItems

			/// <summary>
			/// Populates the collection of <see cref="DesignerActionItem"/>s to include for the UltraCalculator
			/// </summary>
			/// <param name="actionItems">The existing collection to add to</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// There is no base call here, so these three items are the whole list.
				AddActionPropertyItem(actionItems, "ShowCustomButtons", SR.GetString("UltraCalculatorActionList_P_ShowCustomButtons_DisplayName"), "ShowCustomButtons");
				AddActionPropertyItem(actionItems, "ShowMemoryButtons", SR.GetString("UltraCalculatorActionList_P_ShowMemoryButtons_DisplayName"), "ShowMemoryButtons");
				AddActionPropertyItem(actionItems, "SupportThemes", SR.GetString("UltraCalculatorActionList_P_SupportThemes_DisplayName"), "SupportThemes");
			}

			#endregion // CreateActionItems

			#region Properties

			/// <summary>
			/// Gets or sets whether to display the custom buttons.
			/// </summary>
			public bool ShowCustomButtons
			{
				get { return this.GetValueTypeValue<bool>("ShowCustomButtons"); }
				// These setters pass no third argument, unlike the track bar list.
				set { this.SetValue("ShowCustomButtons", value); }
			}

			/// <summary>
			/// Gets or sets whether to display the memory buttons (as well as the memory display).
			/// </summary>
			public bool ShowMemoryButtons
			{
				get { return this.GetValueTypeValue<bool>("ShowMemoryButtons"); }
				set { this.SetValue("ShowMemoryButtons", value); }
			}

			/// <summary>
			/// Gets or sets whether the buttons will respect the appstylist's applied theme. 
			/// </summary>
			public bool SupportThemes
			{
				get { return this.GetValueTypeValue<bool>("SupportThemes"); }
				set { this.SetValue("SupportThemes", value); }
			}
			
			#endregion //Properties
		}

		#endregion // UltraCalculatorActionList class
	}
}
