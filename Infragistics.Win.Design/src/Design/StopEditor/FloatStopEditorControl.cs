/*
 * Turns a gradient-stop editor into one where each stop position also carries a float value.
 * Values live in a dictionary keyed by stop position, and OnStopsChanged keeps that dictionary in
 * step as stops are added, removed, cleared or moved. A click on the stop area goes through
 * StopAreaUIElement.OnMouseDown to AddNewStopViaMouse, which adds the stop and derives its value
 * from its neighbours or from the click height. FloatStopEditorControlUIElement draws a second
 * thumb for each stop that has a value, placed higher for larger values. SetStopValue stores a
 * value and reports the change through StopValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinCarousel;
using Infragistics.Win;

namespace Infragistics.Win.Design.StopEditor
{
	#region FloatStopEditorControl

	internal class FloatStopEditorControl : StopEditorControl
	{
		#region Member Variables

		/// <summary>
		/// Maps a stop's position to its value, so lookups depend on exact float equality with the
		/// current entries in Stops.
		/// </summary>
		private Dictionary<float, float> valueTable;
		/// <summary>
		/// Set while InitializeValues runs so that a nested call returns at once instead of
		/// rebuilding the table a second time.
		/// </summary>
		private bool isInitializeValues;
		#endregion //Member Variables

		#region Constructor

		public FloatStopEditorControl()
		{
			// Builds the table from whatever stops exist at construction, with each stop starting
			// at value 0.
			this.InitializeValues();
		}

		#endregion //Constructor

		#region Base class overrides

		#region AddNewStopViaMouse

		internal override int AddNewStopViaMouse( float value, MouseEventArgs e )
		{
			// The base adds the stop and returns its index in Stops, which the value lookups below
			// rely on.
			int index = base.AddNewStopViaMouse( value, e );

			StopAreaUIElement stopAreaElem = this.controlElement.GetDescendant( typeof( StopAreaUIElement ) ) as StopAreaUIElement;
			if ( stopAreaElem != null )
			{
				int stopCount = this.Stops.Count;

				// There is at least one stop in the stops collection i.e. the
				// stop that just got added.
				//
				float newVal;
				// A lone stop takes its value from the vertical click position. A new first or
				// last stop copies its neighbour's value. A stop in between is interpolated
				// linearly: with the previous stop at 0.2 (value 0.1), the next at 0.6 (value 0.5)
				// and the new one at 0.3, ratio = 0.25 and the value is 0.1 + 0.4 * 0.25 = 0.2.
				if ( 1 == stopCount )
					newVal = StopAreaUIElement.ValueFromPoint( e.Location, stopAreaElem.Rect, this, Orientation.Vertical );
				else if ( 0 == index )
					this.TryGetStopValue( this.Stops[1], out newVal );
				else if ( index == this.Stops.LastIndex )
					this.TryGetStopValue( this.Stops[this.Stops.LastIndex - 1], out newVal );
				else
				{
					// The mouse pointer is somewhere in the middle.
					// 
					float prevStop = this.Stops[index - 1];
					float newStop = this.Stops[index];
					float nextStop = this.Stops[index + 1];

					float prevVal, nextVal;
					// TryGetStopValue leaves the out value at 0 for a missing position, so a
					// neighbour without an entry counts as 0.
					this.TryGetStopValue( prevStop, out prevVal );
					this.TryGetStopValue( nextStop, out nextVal );

					float stopDifference = nextStop - prevStop;
					float ratio = ( newStop - prevStop ) / stopDifference;

					float valueDifference = nextVal - prevVal;
					newVal = prevVal + valueDifference * ratio;
				}

				// Stores the derived value and raises both the Stops property change and
				// StopValueChanged.
				this.SetStopValue( index, newVal );
			}

			return index;
		}

		#endregion //AddNewStopViaMouse

		#region GetToolTipText

		internal override string GetToolTipText( int index )
		{
			StringBuilder toolTipText = new StringBuilder();

			float position = this.Stops[index];
			// Positions and values are in the range 0 to 1 and are shown scaled by 100, so 0.25
			// appears as 25. The value line is added only when the stop has an entry.
			toolTipText.AppendFormat( SR.GetString("FloatStopEditorControl_Position", (position * 100f).ToString()) );

			float value;
			bool hasValue = this.TryGetStopValue( position, out value );

			if ( hasValue )
			{
				toolTipText.AppendLine();
				toolTipText.AppendFormat( SR.GetString("FloatStopEditorControl_Value", (value * 100f).ToString()) );
			}

			return toolTipText.ToString();
		}

		#endregion //GetToolTipText

		#region OnStopsChanged

		protected internal override void OnStopsChanged( StopsChangedEventArgs e )
		{
			switch ( e.Change )
			{
				case StopsChangedType.Add:
				case StopsChangedType.Remove:
				case StopsChangedType.Clear:
					{
						// Rebuilds the table from the current stops, keeping the values of
						// positions that still exist.
						this.InitializeValues();
						break;
					}
				case StopsChangedType.ValueChange:
					{
						float value;
						// A ValueChange means a stop moved from OldValue to NewValue, so its entry
						// is moved to the new key and its value kept.
						bool hasValue = this.valueTable.TryGetValue( e.OldValue, out value );

						if ( hasValue )
						{
							this.valueTable.Remove( e.OldValue );
							this.valueTable.Add( e.NewValue, value );
						}
						break;
					}
				default:
					break;
			}
			
			// The base is called after the table is updated, so work done in the base already sees
			// the new keys.
			base.OnStopsChanged( e );
		}

		#endregion //OnStopsChanged

		#region ToolTipMargin

		protected override System.Windows.Forms.Padding ToolTipMargin
		{
			get { return new Padding( 11 ); }
		} 

		#endregion //ToolTipMargin

		#region ShowToolTipNearThumb

		protected internal override bool ShowToolTipNearThumb
		{
			get	{ return false;	}
		}

		#endregion //ShowToolTipNearThumb

		#endregion //Base class overrides

		#region Methods

		#region InitializeValues

		private void InitializeValues()
		{
			// Returns at once if a rebuild is already in progress.
			if ( this.isInitializeValues )
				return;

			try
			{
				this.isInitializeValues = true;

				// The old table is kept only to carry values over to positions that still exist;
				// new positions start at 0.
				var oldTable = this.valueTable;
				this.valueTable = new Dictionary<float, float>();

				int count = this.Stops.Count;
				for ( int i = 0; i < count; i++ )
				{
					float stop = this.Stops[i];

					float val;
					if ( oldTable != null && oldTable.TryGetValue( stop, out val ) )
						this.valueTable.Add( stop, val );
					else
						this.valueTable.Add( stop, 0 );
				}
			}
			finally 
			{
				// Cleared in finally so that an exception during the rebuild does not leave later
				// rebuilds blocked.
				this.isInitializeValues = false;
			}
		}

		#endregion //InitializeValues

		#region SetStopValue

		/// <summary>
		/// Reads the old value first, with 0 if the stop has none, then overwrites the entry.
		/// Listeners get both the old and the new value; the tooltip is shown only when requested.
		/// </summary>
		internal void SetStopValue( int index, float newValue, bool showToolTip = false )
		{
			float stop = this.Stops[index];

			float oldValue;
			this.TryGetStopValue( stop, out oldValue );

			this.valueTable[stop] = newValue;

			this.RaisePropertyChanged( PropIds.Stops );

			// We need to send the new val to the OnStopValueChanged call below. Otherwise SetValue
			// will be processed twice when the callback gets to the control for value.
			// 
			this.OnStopValueChanged( index, oldValue, newValue );

			if ( showToolTip )
				this.ShowToolTip( index );
		}

		#endregion //SetStopValue

		#region TryGetStopValue

		/// <summary>
		/// Creates an empty table when none exists, so a lookup never fails on null. Returns false,
		/// with value 0, when the position has no entry.
		/// </summary>
		internal bool TryGetStopValue( float position, out float value )
		{
			if ( this.valueTable == null )
				this.valueTable = new Dictionary<float, float>();

			return this.valueTable.TryGetValue( position, out value );
		}

		#endregion //TryGetStopValue

		#endregion //Methods

		#region Properties

		#region ControlUIElement

		/// <summary>
		/// Creates the float-specific element on first use; that element is what draws the value
		/// thumbs.
		/// </summary>
		protected override Infragistics.Win.ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.controlElement == null )
					this.controlElement = new FloatStopEditorControlUIElement( this );

				return this.controlElement;
			}
		}

		#endregion //ControlUIElement

		#endregion //Properties

		#region Events

		public event EventHandler<StopValueChangedEventArgs> StopValueChanged;

		protected internal virtual void OnStopValueChanged( StopValueChangedEventArgs e )
		{
			EventHandler<StopValueChangedEventArgs> handler = this.StopValueChanged;
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// NaN is the default for an old or new value that the caller does not supply.
		/// </summary>
		internal void OnStopValueChanged( int index, float oldValue = float.NaN, float newValue = float.NaN )
		{
			StopValueChangedEventArgs e = new StopValueChangedEventArgs( index, oldValue, newValue );
			this.OnStopValueChanged( e );
		} 
		#endregion // Events
	}

	#endregion FloatStopEditorControl

	#region StopValueChangedEventArgs Class

	/// <summary>
	/// Event Arguments for the <see cref="FloatStopEditorControl.StopValueChanged"/> event.
	/// </summary>
	public class StopValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// OldValue and NewValue stay NaN when the caller leaves them out.
		/// </summary>
		internal StopValueChangedEventArgs( int index, float oldValue = float.NaN, float newValue = float.NaN )
		{
			this.Index = index;
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Indicates the index of the stop whose value item was changed.
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// Indicates the old value of the stop.
		/// </summary>
		public float OldValue { get; private set; }

		/// <summary>
		/// Indicates the new value of the stop.
		/// </summary>
		public float NewValue { get; private set; }
	} 

	#endregion StopValueChangedEventArgs Class
    
    #region FloatStopEditorControlUIElement

	internal class FloatStopEditorControlUIElement : StopEditorControlUIElement
	{
		#region Constructor

		public FloatStopEditorControlUIElement( FloatStopEditorControl floatStopEditorControl )
			: base( floatStopEditorControl )
		{
		}

		#endregion //Constructor

		#region Base class overrides

		#region OnThumbElementAdded

		/// <summary>
		/// After the base places the stop thumb, adds a square value thumb in the same column. A
		/// thumb is taken from recycled when one matches this stop; otherwise a new one is created.
		/// </summary>
		internal override void OnThumbElementAdded( StopThumbUIElement thumbElement, Rectangle stopAreaRect,
			UIElementsCollection recycled )
		{
			base.OnThumbElementAdded( thumbElement, stopAreaRect, recycled );

			FloatStopEditorControl fControl = this.Control as FloatStopEditorControl;
			if ( fControl == null )
				return;
			
			float stop = fControl.Stops[thumbElement.Index];
			float value;
			bool hasValue = fControl.TryGetStopValue( stop, out value );

			if (hasValue)
			{
				StopValueThumbUIElement valueThumb = ExtractExistingElement( recycled, typeof( StopValueThumbUIElement ), true, stop ) as StopValueThumbUIElement;
				if ( null == valueThumb )
					valueThumb = new StopValueThumbUIElement( this, thumbElement.Index );

				// The value thumb is square, using the stop thumb's width for both sides.
				Size thumbSize = new Size( fControl.ThumbSize.Width, fControl.ThumbSize.Width );

				int top = stopAreaRect.Top;
				// The lowest top edge leaves room for the square and half a stop thumb. Value 0
				// sits at that bottom and 1 at the top: with Top 0, Bottom 100 and ThumbSize
				// 10x12, bottom = 100 - 10 - 6 = 84, so value 0.5 gives y = 84 - 42 = 42.
				int bottom = stopAreaRect.Bottom - thumbSize.Height;
				bottom -= fControl.ThumbSize.Height / 2;
				int diff = bottom - top;
				float y = bottom - ( diff * value );
				y = fControl.Round( y );

				valueThumb.Rect = new Rectangle( thumbElement.Rect.X, ( int )y, thumbSize.Width, thumbSize.Height );
				this.ChildElements.Add( valueThumb );
			}
		} 

		#endregion //OnThumbElementAdded

		#endregion //Base class overrides
	} 

	#endregion FloatStopEditorControlUIElement

    #region StopAreaUIElement

    /// <summary>
    /// UIElement that represents the space 
    /// on which stop thumbs will be drawn.
    /// </summary>
	public class StopAreaUIElement : UIElement
    {
        #region Constructor

        internal StopAreaUIElement( UIElement parent )
			: base(parent)
        {
        }

        #endregion //Constructor

        #region Properties

        #region StopEditorControl

		internal StopEditorControl StopEditorControl
        {
			get { return this.Control as StopEditorControl; }
        } 

        #endregion //StopEditorControl

        #endregion //Properties

        #region Base class overrides

        #region DrawBackColor

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			var stopEditorControl = this.StopEditorControl;

			// If one was set, use the Stop Area Callback.
			if (stopEditorControl.StopAreaDrawCallback != null && stopEditorControl.StopAreaDrawCallback(drawParams) )
				return;

			base.DrawBackColor( ref drawParams );
		}

		#endregion //DrawBackColor

		#region BorderStyle
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.Solid;
			}
		}
		#endregion //BorderStyle

		#region InitAppearance

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
			var stopEditorControl = this.StopEditorControl;
            // Uses the control's colours, or system colours when the element has no
            // StopEditorControl. The flags are then cleared so the base does not resolve these two
            // colours again.
            appearance.BackColor = stopEditorControl != null
                                        ? stopEditorControl.BackColor
                                        : SystemColors.Control;

            appearance.BorderColor = stopEditorControl != null
                                        ? stopEditorControl.BorderColor
                                        : SystemColors.ControlDarkDark;

			requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;

            base.InitAppearance( ref appearance, ref requestedProps );
        }

        #endregion //InitAppearance

		#region OnMouseDown

		protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea,
			ref UIElement captureMouseForElement )
		{
			StopEditorControl control = this.StopEditorControl;

			// A right-click, or having no owning control, falls through to the base so a new stop
			// is not added.
			if ( control == null || e.Button == MouseButtons.Right )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			Rectangle rect = this.Rect;

			// Get the value of the stop i.e. 0 - 1 for both the top
			// and the bottom because these values would be normalized.
			//
			float stopValue = ValueFromPoint( e.Location, rect, control, Orientation.Horizontal );
			
			int index = control.AddNewStopViaMouse( stopValue, e );
			// The new stop becomes the active thumb, and returning true marks the click as
			// handled.
			control.ActiveThumb = index;

			return true;
		}

		/// <summary>
		/// Maps a point to a rounded value from 0 to 1. Horizontally, the x offset is clamped to
		/// the width and then divided: with width 200 and offset 50, the value is 0.25. Vertically,
		/// the usable height excludes one thumb height and the result is flipped so that the top
		/// gives 1: with height 110, a thumb of 12 leaves 98, and offset 49 gives 0.5, which flips
		/// to 0.5.
		/// </summary>
		internal static float ValueFromPoint( Point point, Rectangle stopAreaRect, StopEditorControl control,
												Orientation orientation = Orientation.Horizontal )
		{
			if (orientation == Orientation.Horizontal)
			{
				int maxPossibleWidth = stopAreaRect.Width;

				int width = point.X - stopAreaRect.X;
				width = Math.Min(width, maxPossibleWidth);
				width = Math.Max(width, 0);

				float stopValHorizon = ( float )width / maxPossibleWidth;
				stopValHorizon = control.Round( stopValHorizon );
				return stopValHorizon;
			}
			else
			{
				int maxPossibleHeight = stopAreaRect.Height;
				maxPossibleHeight -= control.ThumbSize.Height;

				int height = point.Y - stopAreaRect.Y;
				height = Math.Min( height, maxPossibleHeight );
				height = Math.Max( height, 0 );

				float stopValVert = ( float )height / maxPossibleHeight;
				// The flip makes higher clicks give larger values, which matches how the value
				// thumbs are placed.
				stopValVert = Math.Abs( 1f - stopValVert );
				stopValVert = control.Round( stopValVert );
				return stopValVert;
			}
		} 
		#endregion //OnMouseDown
 
        #endregion //Base class overrides
    }

    #endregion //StopAreaUIElement
}
