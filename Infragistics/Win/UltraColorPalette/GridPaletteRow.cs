/*
 * Holds one row of a grid color palette: a color for each column, label text where a label of "-"
 * marks a separator, a style, and the color and text used when the row is shown as one button.
 * Setters raise NotifyPropChange only when a value really changes. The color list is filled lazily
 * to match the palette's column count, and new slots are Red. Rows persist through ISerializable
 * for binary formatters and through a nested TypeConverter that gives the designer an
 * InstanceDescriptor based on the IEnumerable<Color> constructor.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Globalization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Collections.Generic;
using Infragistics.Win.UltraImageEditor;
using System.Drawing;

using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.ComponentModel.Design;
using System.Reflection;

#endregion // Using directives

namespace Infragistics.Win.UltraColorPalette
{
	[Serializable]
	[TypeConverter(typeof(Infragistics.Win.UltraColorPalette.GridPaletteRow.GridPaletteRowTypeConverter))]
	public class GridPaletteRow : GridPaletteCollectionBase<GridPaletteRow>.GridPaletteItemBase, ISerializable, IDeserializationCallback
	{
		#region Member Variables

		/// <summary>
		/// Stays null until a constructor, deserialization or VerifyColors creates it. VerifyColors
		/// keeps its length matched to the column count.
		/// </summary>
		private System.Collections.Generic.List<Color> colors;

		private string labelText;

		// Initialize the singleRowButtonColor to Red to match the default
		private Color singleRowButtonColor = Color.Red;

		private GridPaletteRowStyle style;
		private string singleRowButtonText;
		#endregion //Member Variables

		#region Constructor

		public GridPaletteRow()
		{

		}

		/// <summary>
		/// Copies the sequence into a new list. This is the constructor the type converter points
		/// designer-generated code at.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public GridPaletteRow(IEnumerable<Color> rowData)
			: this()
		{
			this.colors = new List<Color>(rowData);
		}

		#endregion Constructor

		#region Methods

		public override void Reset()
		{
			base.Reset();

			// Dropping the list means the next read rebuilds it with Red in every column, as long
			// as the row belongs to a palette.
			this.colors = null;

			// Goes through the property, so a change notification is raised if a label was set.
			this.ResetLabelText();
		}

		internal override bool ShouldSerializeHelper(bool typeConverter = false)
		{
			// The type converter uses this to decide whether the InstanceDescriptor it builds is
			// complete.
			return (base.ShouldSerializeHelper(typeConverter) ||
				this.ShouldSerializeColors() ||
				this.ShouldSerializeLabelText() );
		}

		#endregion Methods

		#region Properties

		private System.Collections.Generic.List<Color> Colors
		{
			get
			{
				// Pads or builds the list before returning it. The list can still be null when the
				// row has no PaletteInfo and no colors were ever assigned.
				this.VerifyColors();
                return this.colors;
			}
		}

		internal bool HasSeparator
		{
			// A null or empty label compares unequal, so such rows are not separators.
			get { return 0 == String.Compare("-", this.labelText); }
		}

		internal bool HasLabel
		{
			// Excludes separators, so GridPaletteMetrics gives a "-" row separator padding and
			// never measures it as text.
			get { return !string.IsNullOrEmpty(this.LabelText) && false == this.HasSeparator; }
		}

		internal bool IsSingleColorButton
		{
			get
			{
				// Any style value other than SingleColorButton falls to default and counts as not
				// a single button.
				switch (this.Style)
				{
					default:
					case GridPaletteRowStyle.ColorWells:
						return false;

					case GridPaletteRowStyle.SingleColorButton:
						return true;
				}
			}
		}
		#endregion Properties

		#region Base overrides

		#region InitializeFrom

		internal override void InitializeFrom(GridPaletteCollectionBase<GridPaletteRow>.GridPaletteItemBase sourceItem)
		{
			base.InitializeFrom(sourceItem);

			GridPaletteRow sourceRow = sourceItem as GridPaletteRow;
			// Copies the source's color list, so edits through either row do not affect the
			// other.
			this.colors = null == sourceRow.colors ? null : new List<Color>(sourceRow.colors);
			this.labelText = sourceRow.labelText;
		}

		#endregion // InitializeFrom

		#endregion // Base overrides

		#region Private Methods

		private bool ShouldSerializeColors()
		{
			// Reads the field, not the Colors property, so asking about serialization never pads
			// the list.
			return (null != this.colors && this.colors.Count > 0);
		}

		private void ValidateIndex(int index)
		{
			// Pads first, so any index below the palette's column count is valid even if fewer
			// colors were stored.
			this.VerifyColors();
			if ( !(index >= 0 && index < this.colors.Count) )
				throw new IndexOutOfRangeException("Index must be between 0 and the number of columns");
		}

		#endregion Private Methods

		#region Internal methods

		/// <summary>
		/// Does nothing when the row isn't attached to a palette. For example, with 3 stored colors
		/// and a column count of 5, two Red entries are added. With a column count of 2, the list
		/// is cut to 2 only when removeInvalidColumns is true. Padding raises no change
		/// notification.
		/// </summary>
		internal void VerifyColors(bool removeInvalidColumns = false)
		{
			UltraPaletteInfo info = this.PaletteInfo;
			if (null == info)
				return;

			int columnCount = info.ColumnCount;

			if (null == this.colors)
			{
				this.colors = new List<Color>(columnCount);
			}

			// RemoveInvalidColumns lets this method add any missing
			// columns but not remove any of the extra ones. This is needed for the AlternateRowColors
			// property. If user explicitly sets AlternateRowColors property and then updates the 
			// Rows, we should not remove those extra colors because they may want to switch it back.
			//
			if (removeInvalidColumns)
			{
				while (this.colors.Count > columnCount)
					this.colors.RemoveAt(this.colors.Count - 1);
			}

			// Default should be Color.Red to match Color editor
            while (this.colors.Count < columnCount)
            {
                this.colors.Add(Color.Red);
            }
		}
		#endregion // Internal methods

		#region Public Properties

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_GridPaletteRow_P_LabelText" )]
		public string LabelText
		{
			get { return this.labelText; }
			set
			{
				// Returning early on an equal value keeps redundant notifications from reaching
				// the palette.
				if (labelText == value)
					return;

				this.labelText = value;

				this.NotifyPropChange(PaletteInfoPropertyIds.LabelText);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)] // Used by XmlSerializer
		public bool ShouldSerializeLabelText()
		{
			return !String.IsNullOrEmpty(this.labelText);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLabelText()
		{
			this.LabelText = null;
		}

		#endregion // Public Properties

		#region Row Properties

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_GridPaletteRow_P_SingleRowButtonColor" )]
		public Color SingleRowButtonColor
		{
			get
			{
				return this.singleRowButtonColor;
			}
			set
			{
				if (this.singleRowButtonColor != value)
				{
					this.singleRowButtonColor = value;
					this.NotifyPropChange( PaletteInfoPropertyIds.SingleRowButtonColor );
				}
			}
		}

		// Added a ShouldSerialize method for the XmlSerializer.
		//
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSingleRowButtonColor()
		{
			// Red is the default here, so only a different color needs to be persisted.
			return !ColorSelector.IsSameColor(this.singleRowButtonColor, Color.Red);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSingleRowButtonColor()
		{
			this.SingleRowButtonColor = Color.Red;
		}

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_GridPaletteRow_P_SingleRowButtonText" )]
		public string SingleRowButtonText
		{
			get { return this.singleRowButtonText; }
			set
			{
				if (singleRowButtonText == value)
					return;

				this.singleRowButtonText = value;

				this.NotifyPropChange(PaletteInfoPropertyIds.SingleRowButtonText);
			}
		}

		// Added a ShouldSerialize method for the XmlSerializer.
		//
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSingleRowButtonText()
		{
			return !String.IsNullOrEmpty(this.singleRowButtonText);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSingleRowButtonText()
		{
			this.SingleRowButtonText = null;
		}

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_GridPaletteRow_P_Style" )]
		public GridPaletteRowStyle Style
		{
			get
			{
				return this.style;
			}
			set
			{
				if (this.style != value)
				{
					this.style = value;
					this.NotifyPropChange( PaletteInfoPropertyIds.GridPaletteRowStyle );
				}
			}
		}

		// Added a ShouldSerialize method for the XmlSerializer.
		//
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStyle()
		{
			// ColorWells is treated as the default style and is not persisted.
			return GridPaletteRowStyle.ColorWells != this.style;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle()
		{
			this.Style = GridPaletteRowStyle.ColorWells;
		}
		#endregion // Row Properties

		#region Indexer

		/// <summary>
		/// Both accessors validate the index, which also pads the list. Color's == also compares
		/// whether a color is named, so assigning Color.Red over an equal unnamed ARGB value still
		/// counts as a change and notifies.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Color this[ int index ]
		{
			get
			{
				this.ValidateIndex( index );
				return this.colors[ index ];
			}
			set
			{
				this.ValidateIndex( index );
				if ( this.colors[ index ] == value )
					return;

				this.colors[ index ] = value;

				this.NotifyPropChange(PaletteInfoPropertyIds.Color);
			}
		}

		#endregion // Indexer

		#region Serialization

		public GridPaletteRow(SerializationInfo info, StreamingContext context)
		{
			// Initialize the singleRowButtonColor to Red to match the default
			this.singleRowButtonColor = Color.Red;

			SerializationInfoEnumerator e = info.GetEnumerator();

			// Entries are matched by name and unknown names are ignored. Style,
			// SingleRowButtonColor and SingleRowButtonText are neither read here nor written by
			// GetObjectData, so they come back at their defaults.
			while (e.MoveNext())
			{
				SerializationEntry data = e.Current;
				switch (data.Name)
				{
					case "Tag":
						Utils.DeserializeProperty(data, ref this.tagValue);
						break;

					case "SpacingBefore":
						this.SpacingBefore = Utils.DeserializeProperty<int>(data, this.SpacingBefore);
						break;

					case "SpacingAfter":
						this.SpacingAfter = Utils.DeserializeProperty<int>(data, this.SpacingAfter);
						break;

					case "Colors":
						{
							Color[] cellColors = Utils.DeserializeObjectProperty(data) as Color[];
							this.colors = new List<Color>(cellColors);
						}
						break;

					case "LabelText":
						{
							this.LabelText = Utils.DeserializeProperty<string>(data, LabelText);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Forwards to the protected override so derived rows can add their own entries.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.ShouldSerializeSpacingBefore())
				Utils.SerializeProperty(info, "SpacingBefore", this.SpacingBefore);

			if (this.ShouldSerializeSpacingAfter())
				Utils.SerializeProperty(info, "SpacingAfter", this.SpacingAfter);

			if (this.ShouldSerializeTag())
				Utils.SerializeProperty(info, "Tag", this.Tag);

			// The check reads the field, but the write goes through Colors, so the stored array is
			// first padded with Red up to the current column count.
			if (null != this.colors && this.colors.Count > 0)
			{
				// We store the colors as a list of colors instead of an array
				// so convert it to an array before serializing.
				//
				Utils.SerializeProperty(info, "Colors", this.Colors.ToArray());
			}

			if (this.ShouldSerializeLabelText())
				Utils.SerializeProperty(info, "LabelText", this.LabelText);
		}

		/// <summary>
		/// Hands post-deserialization work to the base item's OnDeserialization.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.OnDeserialization();
		}

		#endregion //Serialization

		#region GridPaletteRowTypeConverter
		/// <summary>
		/// Lets designers expand a row in the property grid and generate code that rebuilds it
		/// through a constructor.
		/// </summary>
		public sealed class GridPaletteRowTypeConverter : ExpandableObjectConverter
		{
			#region CanConvertTo

			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(InstanceDescriptor))
					return true;

				return base.CanConvertTo(context, destinationType);
			}

			#endregion // CanConvertTo

			#region ConvertTo

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
			{
				if (destinationType == null)
					throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_20"));

				if (destinationType == typeof(InstanceDescriptor) && value is GridPaletteRow)
				{
					GridPaletteRow row = (GridPaletteRow)value;

					List<Type> argumentTypes = new List<Type>();
					List<object> arguments = new List<object>();

					argumentTypes.Add(typeof(IEnumerable<Color>));
					arguments.Add(row.Colors.ToArray());

					// Looks for a public constructor taking exactly IEnumerable<Color>. A derived
					// row type without one falls through to the base conversion.
					ConstructorInfo ctor = row.GetType().GetConstructor(argumentTypes.ToArray());

					if (ctor != null)
					{
						// The third argument is InstanceDescriptor's isComplete flag. It is true
						// only when ShouldSerializeHelper finds nothing to persist; otherwise the
						// designer serializer also writes the remaining properties after the
						// constructor call.
						bool setProperties = !row.ShouldSerializeHelper(true);
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
							ctor, arguments.ToArray(),
							setProperties);
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
			#endregion // ConvertTo
		}
		#endregion // GridPaletteRowTypeConverter
	}
}
