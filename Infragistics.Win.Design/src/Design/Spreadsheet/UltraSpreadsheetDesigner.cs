using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinSpreadsheet;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;

namespace Infragistics.Win.Design.Spreadsheet
{
	/// <summary>
	/// Provides design time support for the UltraSpreadsheet
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
	public class UltraSpreadsheetDesigner : UltraControlDesigner
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraSpreadsheetDesigner()
		{
		}

		#endregion //Constructor

		#region Private Properties

		private UltraSpreadsheet Spreadsheet
		{
			get { return this.Component as UltraSpreadsheet; }
		}

		#endregion // Private Properties

		#region Base Overrides

		/// <summary>
		/// Initializes the designer on a new instance of the <see cref="UltraSpreadsheet"/>
		/// </summary>
		/// <param name="defaultValues">The default property values.</param>
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
		{
			// The base defaults are applied first, then the text rendering of a newly dropped
			// spreadsheet is switched to GDI+.
			base.InitializeNewComponent(defaultValues);

			this.Spreadsheet.TextRenderingMode = TextRenderingMode.GDIPlus;
		}

		#endregion // Base Overrides
	}
}
