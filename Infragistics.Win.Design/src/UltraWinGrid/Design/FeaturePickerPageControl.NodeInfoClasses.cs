/*
 * Declares small private holder classes nested in FeaturePickerPageControl, plus a static path
 * string for its settings. NodeInfo pairs a description with an arbitrary data object and a flag
 * marking value nodes. BandInfo carries a band index, and ColumnInfo carries a band index together
 * with a column index. All their properties are settable, so a holder can be changed after it is
 * built.
 */
#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared; using Infragistics.Win.UltraWinTabControl; using Infragistics.Win.UltraWinToolbars; using Infragistics.Shared.Serialization; using Infragistics.Win.Layout; using Infragistics.Win.Printing; using Infragistics.Win.Design;

#endregion // Using directives

namespace Infragistics.Win.UltraWinGrid.Design
{
	#region FeaturePickerPage class
	

	#region FeaturePickerPageControl Class

	/// <remarks>
	///		<para class="body">This is the primary control that the FeaturePicker utilizes to "pick" features placing them on the left hand side of the 
	///		screen and then "render" the sample on the right. This became the anthology for the Feature Picker by combining the basic control to contain the 
	///		two primary areas of the Picker.</para>
	/// </remarks>
	internal partial class FeaturePickerPageControl : UserControl, IToolTipItem
	{
		#region Private Data

		/// <summary>
		/// Built once from the designer's key with "\FeaturePickerPage" appended, so this page's
		/// subkey stays under the designer's own key.
		/// </summary>
		private static readonly string FEATUREPICKER_REG_KEY = UltraGridDesignerDialog.DESIGNER_REG_KEY + @"\FeaturePickerPage";

		#endregion //Private Data

		#region NodeInfo Class

		/// <summary>
		/// Holds a free-form payload in NodeData; readers must cast it back to whatever type was
		/// stored.
		/// </summary>
		private class NodeInfo
		{
			#region Private Vars

			private object nodeData;
			private bool isValueNode;
			/// <summary>
			/// Starts as an empty string, but the constructor assigns whatever it is given,
			/// including null.
			/// </summary>
			private string description = string.Empty;

			#endregion Private Vars

			#region Constructors

			internal NodeInfo( string description, object nodeData, bool isValueNode )
			{	
				this.description = description;
				this.nodeData = nodeData; 
				this.isValueNode = isValueNode;
			}
					  
			#endregion Constructors

			#region Properties

			internal string Description
			{
				get { return this.description; }
				set { this.description = value; }
			}

			internal bool IsValueNode
			{
				get { return this.isValueNode; }
				set { this.isValueNode = value; }
			}
			
			internal object NodeData
			{
				get { return this.nodeData; }
				set { this.nodeData = value; }
			}	

			#endregion Properties
		}

		#endregion //NodeInfo Class

		#region BandInfo Class

		private class BandInfo
		{
			#region Private Vars

			/// <summary>
			/// The -1 start value is always replaced, because the only constructor assigns the
			/// passed index.
			/// </summary>
			private int bandIndex = -1;
			
			#endregion Private Vars

			#region Constructors

			internal BandInfo( int bandIndex )
			{
				this.bandIndex = bandIndex;
			}
			
			#endregion Constructors

			#region Properties

			internal int BandIndex
			{
				get { return this.bandIndex; }
				set { this.bandIndex = value; }
			}

			#endregion Properties
		}

		#endregion //BandInfo Class

		#region ColumnInfo Class

		private class ColumnInfo
		{
			#region Private Vars

			/// <summary>
			/// As in BandInfo, these -1 start values never outlive construction, since the only
			/// constructor sets both indices.
			/// </summary>
			private int bandIndex = -1;
			private int columnIndex = -1;
			
			#endregion Private Vars

			#region Constructors

			/// <summary>
			/// The band comes first and the column second, so swapping the two int arguments
			/// compiles silently but yields the wrong column.
			/// </summary>
			internal ColumnInfo( int bandIndex, int columnIndex )
			{
				this.bandIndex = bandIndex;
				this.columnIndex = columnIndex;
			}

			#endregion Constructors
			
			#region Properties

			internal int BandIndex
			{
				get { return this.bandIndex; }
				set { this.bandIndex = value; }
			}

			internal int ColumnIndex
			{
				get { return this.columnIndex; }
				set { this.columnIndex = value; }
			}

			#endregion Properties
		}

		#endregion //ColumnInfo Class
	}

	#endregion //FeaturePickerPageControl Class

	#endregion //FeaturePickerPage class
}
