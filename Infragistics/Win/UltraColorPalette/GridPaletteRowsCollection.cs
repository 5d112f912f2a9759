/*
 * Holds the rows of a grid palette. New items are created as plain GridPaletteRow objects, and
 * changes are reported under the RowsCollection property id. Storage, notification and
 * serialization are handled by GridPaletteCollectionBase.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// A collection of GridPaletteRow objects
	/// </summary>
	[Serializable]
	public class GridPaletteRowsCollection : GridPaletteCollectionBase<GridPaletteRow>
	{
		#region Construction Code

		internal GridPaletteRowsCollection(int initialCapacity, UltraPaletteInfo paletteInfo)
			: base(initialCapacity, paletteInfo)
		{

		}

		/// <summary>
		/// Called by the base collection whenever it needs a new empty row.
		/// </summary>
		internal override GridPaletteRow CreateNewItem()
		{
			return new GridPaletteRow();
		}

		#endregion Construction Code

		#region Base overrides

		#region PropertyId
		/// <summary>
		/// Identifies the property associated with this collection instance.
		/// </summary>
		protected override Enum PropertyId { get { return PaletteInfoPropertyIds.RowsCollection; } }
		#endregion //PropertyId

		#region Serialization

		public GridPaletteRowsCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{

		}

		/// <summary>
		/// Adds nothing of its own, so the base class writes the whole collection.
		/// </summary>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		#endregion //Serialization

		#endregion //Base overrides
	}

}
