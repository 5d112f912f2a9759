using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Win;

namespace Infragistics.Win.Design.StopEditor
{
	/// <summary>
	/// Stop editor for Float values.
	/// </summary>
	[ToolboxItem(false)]
	internal class StopEditorControl : UltraControlBase, IUltraControl
	{
		#region Private Members

		public enum PropIds
		{
			None,
			ThumbSize,
			BorderColor,
			ThumbBorderColor,
			ThumbBackColor,
			ActiveThumb,
			Stops,
			Tick,
			Precision
		}

		private static readonly Size DefaultThumbSize = new Size(13, 26);
		private static readonly Color DefaultBorderColor = SystemColors.ControlDarkDark;
		private static readonly Color DefaultThumbBorderColor = SystemColors.ControlDarkDark;
		private static readonly Color DefaultThumbBackColor = Color.White;
		private const int DefaultPrecision = 2;

		internal StopEditorControlUIElement controlElement;
		private StopsCollection stops;
		private Metrics metrics;
		private Size thumbSize = StopEditorControl.DefaultThumbSize;
		private Color borderColor = StopEditorControl.DefaultBorderColor;
		private Color thumbBorderColor = StopEditorControl.DefaultThumbBorderColor;
		private Color thumbBackColor = StopEditorControl.DefaultThumbBackColor;
		private int activeThumb = -1;
		private ToolTip toolTip;
		private Rectangle lastToolTipRect;
		private float tick = 0.05F;
		private int precision = DefaultPrecision;
		#endregion //Private Members
		#region Constructor

		/// <summary>
		/// Creates an instance of <see cref="StopEditorControl"/>
		/// </summary>
		public StopEditorControl()
			: base()
		{
			
		}
		#endregion //Constructor
		#region Properties

		#region Protected
		internal Metrics Metrics
		{
			get
			{
				return this.metrics ?? (this.metrics = new Metrics(this));
			}
		}

		/// <summary>
		/// Gets or sets the index of the active thumb
		/// </summary>
		public int ActiveThumb
		{
			get
			{
				// The active index is reset to -1 whenever the collection is found empty, so a
				// stale index never outlives a Clear.
				int count = this.Stops.Count;
				if (count == 0)
					this.activeThumb = -1;
				return this.activeThumb;
			}
			set
			{
				int count = this.Stops.Count;
				// -1 is accepted only while the collection is empty; once any stop exists some
				// thumb must stay active.
				if (value < -1 || value >= this.Stops.Count)
					throw new ArgumentOutOfRangeException();
				if (value == -1 && count > 0)
					throw new ArgumentOutOfRangeException();
				this.activeThumb = value;
				// Reports NaN as the value when no thumb is active, so handlers must not treat the
				// value as a position in that case.
				float stopValue = this.activeThumb > -1 ? this.Stops[this.activeThumb] : Single.NaN;
				this.OnThumbActivated(this.activeThumb, stopValue);
				this.NotifyPropChange(PropIds.ActiveThumb);
			}
		}

		/// <summary>
		/// Gets the stop positions
		/// </summary>
		public StopsCollection Stops
		{
			get
			{
				return this.stops ?? (this.stops = new StopsCollection(this));
			}
		}

		/// <summary>
		/// Gets or sets the color used to draw the border around the stop area.
		/// </summary>
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				if (value != this.borderColor)
				{
					this.borderColor = value;
					this.NotifyPropChange(PropIds.BorderColor);
				}
			}
		}

		/// <summary>
		/// Gets or sets the color used to draw the border for the stop thumbs.
		/// </summary>
		public Color ThumbBorderColor
		{
			get { return this.thumbBorderColor; }
			set
			{
				if (value != this.thumbBorderColor)
				{
					this.thumbBorderColor = value;
					this.NotifyPropChange(PropIds.ThumbBorderColor);
				}
			}
		}

		/// <summary>
		/// Gets or sets the background color for the stop thumbs.
		/// </summary>
		public Color ThumbBackColor
		{
			get { return this.thumbBackColor; }
			set
			{
				if (value != this.thumbBackColor)
				{
					this.thumbBackColor = value;
					this.NotifyPropChange(PropIds.ThumbBackColor);
				}
			}
		}

		/// <summary>
		/// Gets the control element.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (null == this.controlElement)
					this.controlElement = new StopEditorControlUIElement(this);
				return this.controlElement;
			}
		}

		/// <summary>
		/// Gets a <see cref="Padding"/> here the values are based on the size of the <see cref="ThumbSize"/>.
		/// </summary>
		public Padding Gutter
		{
			get
			{
				Size thumbSize = this.ThumbSize;
				// Half a thumb is reserved on each side so a thumb centred on 0 or 1 still fits
				// inside the control; the bottom gutter keeps the thumb's lower half clear of the
				// stop area.
				int half = thumbSize.Width / 2;
				int lowerHalf = thumbSize.Height / 2;
				return new Padding(half, 0, half, lowerHalf);
			}
		}

		/// <summary>
		/// Gets and sets the size of the thumbs.
		/// </summary>
		public Size ThumbSize
		{
			get
			{
				return this.thumbSize;
			}
			set
			{
				if (value != this.thumbSize)
				{
					this.thumbSize = value;
					this.NotifyPropChange(PropIds.ThumbSize);
				}
			}
		}

		/// <summary>
		/// Gets or sets a callback that will be invoked to draw the stop area. If this is not set, the default drawing will occur.
		/// </summary>
		public Func<UIElementDrawParams, bool> StopAreaDrawCallback { get; set; }

		/// <summary>
		/// Gets or sets the smallest allowable increment between stops.
		/// </summary>
		/// <remarks>
		///	<para class="body">Property values are normalized and will always be between 0 and 1.</para>
		///	<para class="body">Setting the value to Zero means stops are allowed to have any value which falls within the Precision.</para>
		/// </remarks>
		public float Tick
		{
			get { return this.tick; }
			set
			{
				// The tick is always rounded to two decimals, independent of Precision, before the
				// range check, so a value such as 1.004 is accepted as 1.
				value = (float)Math.Round(value, DefaultPrecision);
				if (value < 0F || value > 1F)
					throw new ArgumentOutOfRangeException("value");
				this.tick = value;
				this.NotifyPropChange(PropIds.Tick);
			}
		}

		/// <summary>
		/// Gets or sets the decimal precision for the stop values.
		/// </summary>
		/// <remarks>
		/// <para class="body">Stop values are always normalized to a value between 0 and 1.</para>
		/// </remarks>
		public int Precision
		{
			get { return this.precision; }
			set
			{
				if (value != this.precision)
				{
					// The range is only checked when the value actually changes, so assigning the
					// current value never throws.
					if (value < 2 || value > 10)
						throw new ArgumentOutOfRangeException("value");
					this.precision = value;
					this.NotifyPropChange(PropIds.Precision);
				}
			}
		}
		#endregion //Protected

		#region Internal
		internal ToolTip ToolTip
		{
			get { return this.toolTip ?? (this.toolTip = new ToolTip(this)); }
		}

		/// <summary>
		/// Determines if the tool tips should be shown at the thumb location.
		/// </summary>
		/// <remarks>
		/// <para class="body">When overridden in a derived class, this instructs the stop editor if the tool tips should be displayed near the thumb (true) or over the entire stop area (false).</para>
		/// </remarks>
		protected virtual internal bool ShowToolTipNearThumb { get { return true; } }

		internal virtual string GetToolTipText(int index)
		{
			StringBuilder toolTipText = new StringBuilder();
			float value = this.Stops[index];
			toolTipText.AppendFormat("{0}%", (value * 100).ToString());
			return toolTipText.ToString();
		}

		internal void HideToolTip()
		{
			ToolTip toolTip = this.ToolTip;
			if (toolTip.IsVisible)
			{
				toolTip.Hide();
				this.lastToolTipRect = Rectangle.Empty;
			}
		}
		#endregion //Internal
		#endregion Properties
		#region Methods

		#region Public
		/// <summary>
		/// Adds new stops.
		/// </summary>
		/// <param name="values">The stop values to add where each value is between 0 and 1.</param>
		public void Initialize(double[] values)
		{
			// Clear raises Clear and property-change notifications before any value is added, and
			// each Add raises its own event and may switch the active thumb.
			this.Stops.Clear();
			foreach (double stop in values)
			{
				// Each value is snapped here and snapped again by Add; values that snap to the
				// same position collapse into one stop.
				float value = this.Round(stop);
				this.Stops.Add(value);
			}
		}

		
		#endregion //Public

		#region Protected
		/// <summary>
		/// Gets the margin used for the tool tip.
		/// </summary>
		protected virtual Padding ToolTipMargin { get { return new Padding(3); } }
		#endregion //Protected

		#region Private

		internal void InitializeToolTip(string toolTipText, string toolTipTitle, bool isFormatted, ref AppearanceData appearance, Font font, bool useAppStyling)
		{
			ToolTip toolTip = this.ToolTip;
			Padding margin = this.ToolTipMargin;

			int leftMargin = margin.Left;
			int topMargin = margin.Top;
			int rightMargin = margin.Right;
			int bottomMargin = margin.Bottom;

			if (!isFormatted)
			{
				// The trim is only used to count words; the untrimmed text is what gets displayed.
				string textWithoutRightNorLeftSpaces = toolTipText.Trim();
				// When we set a tool tip text to one long line we cut off starting/ending spaces.
				// For correct display we need to increase the right margin,
				// this allow to fit text without remove spaces
				if (textWithoutRightNorLeftSpaces.IndexOf(" ") < 0 && !toolTipText.EndsWith(" "))
				{
					// if text contains only one word and does not have ending spaces 
					// need to add space width to right margin
					rightMargin++;
				}
				else if (DesignerUtilities.IsClearTypeEnabled())
				{
					// if the current display supports cleartype, empty spaces around text is so big.
					// We need to increase the right margin correspondingly.
					rightMargin += 5;
				}
			}

			toolTip.LeftMargin = leftMargin;
			toolTip.TopMargin = topMargin;
			toolTip.RightMargin = rightMargin;
			toolTip.BottomMargin = bottomMargin;
			toolTip.DisplayStyle = ToolTipDisplayStyle.Default;
			toolTip.BorderStyle = ToolTipBorderStyle.Flat;
			toolTip.ToolTipTitle = toolTipTitle;
			toolTip.ToolTipText = toolTipText;
			toolTip.ToolTipTextStyle = isFormatted ? ToolTipTextStyle.Formatted : ToolTipTextStyle.Raw;
			toolTip.InitialDelay = 0;
			toolTip.AutoPopDelay = 0;
			toolTip.BackColor = appearance.BackColor;
			toolTip.ForeColor = appearance.ForeColor;
			toolTip.BorderColor = appearance.BorderColor;
			toolTip.Font = font;
			toolTip.UseAppStyling = useAppStyling;
			try
			{
				// Any failure while assigning the owner form is swallowed so the tooltip can still
				// be shown without one.
				toolTip.Owner = this.FindForm();
			}
			catch { }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.InitializeContextMenu(e.Location);
			}

			base.OnMouseDown(e);
		}

		private void InitializeContextMenu(Point location)
		{
			// The menu is built once and reused; only the enabled state and the Tag of "remove"
			// are refreshed on each right-click.
			if (this.ContextMenu == null)
			{
				Infragistics.Win.IGControls.IGContextMenu menu = new Infragistics.Win.IGControls.IGContextMenu();

				Infragistics.Win.IGControls.IGMenuItem item = null;
                EventHandler handler = this.OnContextMenuItemClick;
                item = new Infragistics.Win.IGControls.IGMenuItem();
                item.Name = "remove";
                item.Text = Infragistics.Shared.SR.GetString("StopEditorControl_ContextMenu_Remove");
                item.Click += handler;
                menu.MenuItems.Add(item);

                item = new Infragistics.Win.IGControls.IGMenuItem();
                item.Name = "remove_all";
                item.Text = Infragistics.Shared.SR.GetString("StopEditorControl_ContextMenu_RemoveAll");
                item.Click += handler;
                menu.MenuItems.Add(item);

				this.ContextMenu = menu;
			}

			// "remove" starts disabled and is enabled only when the click lands on a thumb, whose
			// element is kept in its Tag for the click handler.
			this.ContextMenu.MenuItems["remove"].Enabled = false;
			this.ContextMenu.MenuItems["remove_all"].Enabled = true;

			UIElement controlElement = this.ControlUIElement;
			if (controlElement == null)
				return;

			UIElement element = controlElement.ElementFromPoint(location);
			StopThumbUIElement thumb = element as StopThumbUIElement;
			if (thumb != null)
			{
				this.ContextMenu.MenuItems["remove"].Tag = thumb;
				this.ContextMenu.MenuItems["remove"].Enabled = true;
				return;
			}

			this.ContextMenu.MenuItems["remove"].Tag = null;
		}

		private void OnContextMenuItemClick(object sender, EventArgs e)
		{
			Infragistics.Win.IGControls.IGMenuItem item = sender as Infragistics.Win.IGControls.IGMenuItem;
			switch (item.Name)
			{
				case "remove":
					{
						StopThumbUIElement element = item.Tag as StopThumbUIElement;
						if (element != null)
						{
							// Uses the index the thumb had when the menu opened; the collection is
							// not expected to change while the menu is showing.
							this.Stops.RemoveAt(element.Index);
						}
					}
					break;
				case "remove_all":
					{
						this.Stops.Clear();
					}
					break;
			}
		}

		internal float Round(double value)
		{
			return this.Round((float)value);
		}
		internal float Round(float value)
		{
			float tick = this.Tick;
			float power = (float)Math.Pow(10, this.Precision);
			// Worked example with Tick 0.05 and Precision 2: power is 100, scaledTick is 5, and
			// 0.333 scales up to 34 and snaps down to 30, giving 0.3.
			int scaledTick = tick == 0 ? 1 : (int)(tick * power);
			// A tick smaller than one unit of precision would truncate to 0 and make the division
			// below throw, so it is forced to at least 1.
			scaledTick = Math.Max(scaledTick, 1);
			// The value is rounded up to the precision first and then snapped down to a multiple
			// of the tick, so the result can sit below the input by up to one tick.
			int scaledValue = (int)Math.Ceiling((decimal)value * (decimal)power);
			int rounded = (scaledValue / scaledTick) * scaledTick;
			return (float)((float)rounded / (float)power);
		}
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Child elements are marked dirty before Refresh so that thumbs get repositioned for
			// the new stops or size.
			ControlUIElement.DirtyChildElements(true);
			this.Refresh();
			base.OnPropertyChanged(e);
		}

		internal void RaisePropertyChanged(PropIds propId)
		{
			this.NotifyPropChange(propId);
		}

		internal bool ShowToolTip(int index, Point? location = null)
		{
			if (this.DesignMode)
				return false;
			if (this.IsDisposed)
				return false;

			string toolTipText = this.GetToolTipText(index);
			if (string.IsNullOrEmpty(toolTipText))
			{
				this.HideToolTip();
				return false;
			}

			Control control = this;
			Font font = control.Font;
			AppearanceData appearance = new AppearanceData();
			appearance.ForeColor = SystemColors.WindowText;
			appearance.BackColor = SystemColors.Window;
			appearance.BorderColor = SystemColors.WindowFrame;
			this.InitializeToolTip(toolTipText, null, false, ref appearance, font, false);

			Graphics gr = Infragistics.Win.DrawUtility.GetCachedGraphics(control);
			try
			{
				// find the required size of the tooltip.
				Size sz = toolTip.CalcRequiredSize();
				int tipMargin = 6;

				Rectangle controlBounds = control.Bounds;
				// Assumes the control has a parent, since its bounds are in the parent's
				// coordinates.
				controlBounds = control.Parent.RectangleToScreen(controlBounds);

				// Placement tries above the control first, then to the right, then to the left,
				// then below, moving to the next spot whenever the current one leaves the screen.
				Rectangle rectToolTip = new Rectangle(controlBounds.Left + (controlBounds.Width - sz.Width) / 2,
					controlBounds.Top - (sz.Height + tipMargin), sz.Width, sz.Height);

				// When a location is given, the tooltip's bottom-left corner sits at that point,
				// and the fallbacks below still apply if it goes past the top of the screen.
				if(location != null)
				{
					Point ptLocation = this.PointToScreen(location.Value);
					ptLocation.Offset(0, sz.Height * -1);
					rectToolTip = new Rectangle(ptLocation, sz);
				}

				Screen screen = Utilities.ScreenFromPoint(new Point(controlBounds.Left, controlBounds.Top));

				if (screen == null || rectToolTip.Top < screen.Bounds.Top)
				{
					rectToolTip = new Rectangle(controlBounds.Right + tipMargin,
						controlBounds.Top + (controlBounds.Height - sz.Height) / 2, sz.Width, sz.Height);
					screen = Utilities.ScreenFromPoint(new Point(controlBounds.Right, controlBounds.Top));

					if (screen == null || rectToolTip.Right > screen.Bounds.Right)
					{
						rectToolTip = new Rectangle(controlBounds.Left - (sz.Width + tipMargin),
							controlBounds.Top + (controlBounds.Height - sz.Height) / 2, sz.Width, sz.Height);

						screen = Utilities.ScreenFromPoint(new Point(controlBounds.Left, controlBounds.Top));
						if (screen == null || rectToolTip.Left < screen.Bounds.Left)
						{
							rectToolTip = new Rectangle(controlBounds.Left + (control.Width - sz.Width) / 2,
								controlBounds.Bottom + tipMargin, sz.Width, sz.Height);

							screen = Utilities.ScreenFromPoint(new Point(controlBounds.Left, controlBounds.Bottom));
							if (screen == null || rectToolTip.Bottom > screen.Bounds.Bottom) // If the screen is null (control is outside the visible screens) or rectToolTip does not fit to the screen, bail
								return false;
						}
					}
				}

				// The tooltip is re-shown only when its rectangle moves, which avoids flicker
				// while dragging within one position.
				if (!this.toolTip.IsVisible || this.lastToolTipRect != rectToolTip)
				{
					this.toolTip.Hide();

					this.lastToolTipRect = rectToolTip;

					this.toolTip.Show(rectToolTip, false);
				}

			}
			finally
			{
				if (gr != null)
					Infragistics.Win.DrawUtility.ReleaseCachedGraphics(gr);
			}
			
			return true;
		}
		internal void DirtyElement()
		{
			if (this.controlElement != null)
			{
				this.controlElement.DirtyChildElements(false);
				this.controlElement.VerifyChildElements();
				this.Refresh();
			}
		}

		/// <summary>
		/// Virtual so that derived editors can choose how a clicked position becomes a stop; the
		/// base version just adds it and returns the index after sorting.
		/// </summary>
		internal virtual int AddNewStopViaMouse(float value, MouseEventArgs e)
		{
			return this.Stops.Add(value);
		}
		#endregion //Private

		#endregion Methods

		#region Events

		#region ThumbActivated
		/// <summary>
		/// Raised after a stop thumb has been activated.
		/// </summary>
		public event ThumbActivatedHandler ThumbActivated;

		/// <summary>
		/// Raises the <see cref="ThumbActivated"/> event.
		/// </summary>
		/// <param name="e">Event arguments that contain information about the new active thumb.</param>
		/// <remarks>
		/// <para class="body">A stop thumb gains activation when it is clicked. 
		/// Only one stop can be active at any given moment.
		/// </para>
		/// </remarks>
		protected virtual internal void OnThumbActivated(ThumbActivatedEventArgs e)
		{
			if (this.ThumbActivated != null)
				this.ThumbActivated(this, e);
		}

		internal void OnThumbActivated(int index, float value)
		{
			ThumbActivatedEventArgs e = new ThumbActivatedEventArgs(index, value);
			this.OnThumbActivated(e);
		}
		#endregion //ThumbActivated

		#region StopsChanged
		/// <summary>
		/// Raised after the stops collection has changed
		/// </summary>
		public event StopsChangedHandler StopsChanged;

		/// <summary>
		/// Raises the <see cref="StopsChanged"/> event.
		/// </summary>
		/// <param name="e">Event arguments that contain information about the change.</param>
		/// <remarks>
		/// <para class="body">Raised when the stops collection has been modified.</para>
		/// </remarks>
		protected virtual internal void OnStopsChanged(StopsChangedEventArgs e)
		{
			if (this.StopsChanged != null)
				this.StopsChanged(this, e);
		}

		/// <summary>
		/// NaN marks a value that does not apply, for example both values on Add, Remove and Clear.
		/// </summary>
		internal void OnStopsChanged(StopsChangedType change, float oldValue = Single.NaN, float newValue = Single.NaN)
		{
			StopsChangedEventArgs e = new StopsChangedEventArgs(change, oldValue, newValue);
			this.OnStopsChanged(e);
		}
		#endregion //StopsChanged
		#endregion Events

		#region IUltraControl Members

		Infragistics.Win.AppStyling.ComponentRole IUltraControl.ComponentRole
		{
			get { return null; }
		}

		IUIElementCreationFilter IUltraControl.CreationFilter
		{
			get { return null; }
		}

		IUIElementCursorFilter IUltraControl.CursorFilter
		{
			get { return null; }
		}

		Cursor IUltraControl.DefaultCursor
		{
            get { return this.DefaultCursor; }
		}

		IUIElementDrawFilter IUltraControl.DrawFilter
		{
			get { return null; }
		}

		void IUltraControl.FireMouseEnterElement(UIElementEventArgs e)
		{
		}

		void IUltraControl.FireMouseLeaveElement(UIElementEventArgs e)
		{
		}

		bool IUltraControl.IsFlatMode
		{
			get { return this.UseFlatModeResolved; }
		}

		ISelectionManager IUltraControl.SelectionManager
		{
			get { return null; }
		}

		bool IUltraControl.SupportThemes
		{
			get { return this.UseOsThemesResolved; }
		}

		#endregion
	}
}
