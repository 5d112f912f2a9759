/*
 * Provides a drop-down control for choosing either a solid brush or a linear gradient brush.
 * Initialize resets the control and loads an incoming brush. The user then edits colors with the
 * color wheel and RGBA inputs, and edits gradient stops with the stop editor. OK or Cancel sets
 * Result and closes the drop-down, after which the caller reads Brush to get a newly built brush.
 * Stop offsets live in the stop editor, while their colors live in colorTable, keyed by offset.
 * The event handlers keep these two in step, and flags stop handlers that set each other's
 * controls from re-entering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.Design.StopEditor;
using Infragistics.Win.UltraImageEditor;
using Infragistics.Shared;

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>
    /// Modal dialog for choosing the Brush.
    /// </summary>
    /// <remarks>
    /// This brush picker contains an option for selecting the solid brush
    /// as well as the gradient brush.
    /// </remarks>
    internal class BrushSelector : UserControl
    {
        /// <summary>
        /// Fallback color used for new stops without a known color, for an empty RGBA input, and
        /// for an input that is neither a solid nor a gradient brush.
        /// </summary>
        private static readonly Color DefaultColor = Color.White;

        /// <summary>
        /// Set while a gradient brush is being loaded, so that OnStopsChanged ignores stop editor
        /// events and leaves colorTable alone during loading.
        /// </summary>
        private bool suppressStopsChanged = false;
        /// <summary>
        /// Re-entrancy guard for OnColorWheelColorChanged, since it writes to rgba, which can feed
        /// back into the color wheel.
        /// </summary>
        private bool isInColorChanged = false;
        /// <summary>
        /// Re-entrancy guard for OnRGBAValueChanged.
        /// </summary>
        private bool isInValueChanged = false;
        /// <summary>
        /// Re-entrancy guard for the StopsCollection overload of InitializeLinearGradientColors.
        /// </summary>
        private bool isInInitializeGradientColors = false;
        /// <summary>
        /// Color of the incoming solid brush; Initialize_Solid restores it, and Empty there means
        /// DefaultColor is used instead.
        /// </summary>
        private Color initialSolidColor = Color.Empty;
        /// <summary>
        /// Used only to close the drop-down when a button is clicked; it may be null.
        /// </summary>
        private IWindowsFormsEditorService editorService;
        
        /// <summary>
        /// Maps each stop offset to its color. Lookups depend on exact float equality with the
        /// values in the stop editor. The field stays null until it is first filled.
        /// </summary>
        private Dictionary<float, Color> colorTable = null;

        /// <summary>
        /// Set only when the incoming gradient's points match no preset direction; Brush reapplies
        /// them while the Default direction is selected.
        /// </summary>
        private Point? initialStartPoint = null;
        private Point? initialEndPoint = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BrushSelector()
        {
            // Must run first, because it creates every control used below.
            this.InitializeComponent();

            string defaultText = SR.GetString("DataChart.BrushSelector.cboDirection.Default.Text");
            string horizontalText = SR.GetString("DataChart.BrushSelector.cboDirection.Horizontal.Text");
            string verticalText = SR.GetString("DataChart.BrushSelector.cboDirection.Vertical.Text");
            string forwardDiagonalText = SR.GetString("DataChart.BrushSelector.cboDirection.ForwardDiagonal.Text");
            string backwardDiagonalText = SR.GetString("DataChart.BrushSelector.cboDirection.BackwardDiagonal.Text");

            // The Default entry is a plain string, which GradientMode reads as null. The preset
            // entries are ValueListItems that carry their LinearGradientMode.
            this.cboDirection.Items.Add(defaultText);

            ValueListItem item = null;
            item = new ValueListItem(LinearGradientMode.Horizontal, horizontalText);
            this.cboDirection.Items.Add(item);

            item = new ValueListItem(LinearGradientMode.Vertical, verticalText);
            this.cboDirection.Items.Add(item);

            item = new ValueListItem(LinearGradientMode.ForwardDiagonal, forwardDiagonalText);
            this.cboDirection.Items.Add(item);

            item = new ValueListItem(LinearGradientMode.BackwardDiagonal, backwardDiagonalText);
            this.cboDirection.Items.Add(item);

            // Starts on the Default entry, meaning no preset direction.
            this.cboDirection.SelectedIndex = 0;

            // Replaces the designer's fixed texts with resource strings.
            this.LocalizeDialogStrings();
            // Handlers are attached only after the items and selection above are set, so that
            // setup raises none of them.
            this.HookEvents(true);
        }

        /// <summary>
        /// Initialize the dialog controls.
        /// </summary>
        public void Initialize( Brush brush, IWindowsFormsEditorService editorService)
        {
            // Kept so OnButtonClick can close the drop-down.
            this.editorService = editorService;

            // Clears colors and stops left over from an earlier edit, since the same control can
            // be initialized again.
            if (null != this.colorTable)
                this.colorTable.Clear();

            this.stop.Stops.Clear();

            // InitializeFrom sets these again only for the brush kind that applies.
            this.initialSolidColor = Color.Empty;
            this.initialStartPoint = null;
            this.initialEndPoint = null;

            this.InitializeFrom(brush);
        }

        private void LocalizeDialogStrings()
        {
            this.grpBrush.Text = SR.GetString("DataChart.BrushSelector.grpBrush.Text");
            this.grpColors.Text = SR.GetString("DataChart.BrushSelector.grpColors.Text");
            this.grpDirection.Text = SR.GetString("DataChart.BrushSelector.grpDirection.Text");
            this.grpPreview.Text = SR.GetString("DataChart.BrushSelector.grpPreview.Text");
            this.grpStops.Text = SR.GetString("DataChart.BrushSelector.grpStops.Text");
            this.optSolid.Text = SR.GetString("DataChart.BrushSelector.optSolid.Text");
            this.optLinearGradient.Text = SR.GetString("DataChart.BrushSelector.optLinearGradient.Text");
            this.cmdOk.Text = SR.GetString("DataChart.Designer.cmdOk.Text");
            this.cmdCancel.Text = SR.GetString("DataChart.Designer.cmdCancel.Text");
        }

        /// <summary>
        /// Loads a brush into the controls. A gradient brush takes priority over a solid one, and
        /// any other input, including null, is treated as a white solid brush.
        /// </summary>
        private void InitializeFrom( Brush brush )
        {
            LinearGradientBrush lgb = brush as LinearGradientBrush;
            SolidColorBrush solidBrush = null == lgb ? brush as SolidColorBrush : null;

            if ( null != lgb )
            {
                // Covers the option change, the stop loading and the direction selection below.
                this.suppressStopsChanged = true;

                this.optLinearGradient.Checked = true;

                // Called explicitly with the brush, so its stops and colors are loaded whether or
                // not checking the option raised OnOptionChanged.
                this.Initialize_LinearGradient(lgb);

                // A null result means the points match none of the four presets, so the raw points
                // are kept and the Default entry is selected.
                LinearGradientMode? gradientMode = BrushEditor.ToLinearGradientMode(lgb.StartPoint, lgb.EndPoint);
                if (gradientMode == null)
                {
                    this.initialStartPoint = lgb.StartPoint;
                    this.initialEndPoint = lgb.EndPoint;
                    this.cboDirection.SelectedIndex = 0;
                }
                else
                    this.cboDirection.Text = this.ToString(gradientMode.Value);

                this.suppressStopsChanged = false;
            }
            else if ( null != solidBrush )
            {
                this.optSolid.Checked = true;

                this.initialSolidColor = solidBrush.Color;
                // The Color setter writes only one of the wheel or rgba, so rgba is also set
                // directly here.
                this.Color = solidBrush.Color;
                this.rgba.Color = solidBrush.Color;
            }
            else
            {
                // Recursion ends at once, because the new brush takes the solid branch.
                SolidColorBrush defaultBrush = new SolidColorBrush(DefaultColor);
                this.InitializeFrom(defaultBrush);
            }

            // set the callback for drawing the gradient beyond the stop thumbs.
            this.stop.StopAreaDrawCallback = this.StopAreaDrawCallback;
        }

        /// <summary>
        /// Builds the resource key from the enum name; for example, ForwardDiagonal gives
        /// "DataChart.BrushSelector.cboDirection.ForwardDiagonal.Text".
        /// </summary>
        private string ToString(LinearGradientMode gradientMode)
        {
            return SR.GetString(string.Format("DataChart.BrushSelector.cboDirection.{0}.Text", gradientMode.ToString()));
        }
        
        /// <summary>
        /// Selects the Default direction only when no brush is given; otherwise the selection is
        /// left unchanged.
        /// </summary>
        private void InitializeComboBox(LinearGradientBrush lgb)
        {
            if (null == lgb)
            {
                this.cboDirection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Draw callback for the stop editor's stop area. It paints the live gradient from
        /// CreateBrush, so the current direction and colors show across the whole strip.
        /// </summary>
        private bool StopAreaDrawCallback( UIElementDrawParams drawParams )
        {
            // fill the area with a gradient so we can visualize the gradient
            // outside of the range of the stops defined
            Rectangle rect = drawParams.ElementDrawingRect;

            // The GDI+ brush is disposed after each paint.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = this.CreateBrush(drawParams.ElementDrawingRect))
                drawParams.Graphics.FillRectangle(brush, rect);

            // don't draw the rest of the element
            return true;
        }

        /// <summary>
        /// Returns the gradient mode from the direction ComboBox.
        /// </summary>
        /// <value>The gradient mode from the direction ComboBox.</value>
        private LinearGradientMode? GradientMode
        {
            get
            {
                // The Default entry is a string, so it yields null; every other entry is a
                // ValueListItem whose DataValue is the mode.
                if (this.cboDirection.SelectedItem is string)
                    return null;

                ValueListItem item = this.cboDirection.SelectedItem as ValueListItem;
                return (LinearGradientMode)item.DataValue;
            }
        }

        /// <summary>
        /// Creates a brush to draw the gradient from existing gradient stops.
        /// </summary>
        /// <param name="rect">The rectangle to fill.</param>
        /// <returns>The brush.</returns>
        private System.Drawing.Drawing2D.LinearGradientBrush CreateBrush(Rectangle rect)
        {
            LinearGradientMode? mode = this.GradientMode;

            PointF start = PointF.Empty;
            PointF end = PointF.Empty;
            BrushEditor.FromLinearGradientMode(mode, out start, out end);
                      
            int count = this.stop.Stops.Count;

            // create an empty brush that won't match the control's background if we don't have any stops.
            if (count == 0 || this.colorTable == null || this.colorTable.Count != count)
                return new System.Drawing.Drawing2D.LinearGradientBrush((System.Drawing.Rectangle)rect, Color.Empty, Color.Empty, mode.HasValue ? mode.Value : LinearGradientMode.Horizontal);

            // create the slop list from the stops in the stop editor
            Color[] colors = new Color[count];
            // Kept in step with colors, so index i holds both the offset and the color of stop i.
            double[] offsets = new double[count];

            for (int i = 0; i < count; i++)
            {
                float o = this.stop.Stops[i];
                Color c = Color.Empty;

                if (this.colorTable.TryGetValue(o, out c))
                {
                    colors[i] = c;
                    offsets[i] = o;
                }
            }

            // Converts the start and end points and the color and offset arrays into a GDI+ brush
            // sized to rect.
            System.Drawing.Drawing2D.LinearGradientBrush lgb = LinearGradientBrush.ToBrush(start.X, start.Y, end.X, end.Y, colors, offsets, rect, 1.0f);
            return lgb;
        }

        /// <summary>
        /// Returns the <see cref="DialogResult"/> for the dialog.
        /// </summary>
        public DialogResult Result
        {
            // Set by OnButtonClick; it keeps the DialogResult default of None until a button is
            // clicked.
            get;
            private set;
        }

        /// <summary>
        /// This returns the selected Brush.
        /// </summary>
        public Brush Brush
        {
            get
            {
                // Each read builds a new brush. The solid brush takes the color wheel's current
                // color.
                if (this.optSolid.Checked)
                {
                    return new SolidColorBrush(this.colorWheel.Color);
                }
                else if (this.optLinearGradient.Checked)
                {
                    // Stops are taken in the stop editor's order, and a stop with no colorTable
                    // entry is left out.
                    GradientStopCollection gradientStops = new GradientStopCollection();

                    int count = stop.Stops.Count;
                    for (int i = 0; i < count; i++)
                    {
                        float f = stop.Stops[i];
                        Color c = Color.Empty;
                        if (colorTable.TryGetValue(f, out c))
                            gradientStops.Add(c, f);
                    }

                    LinearGradientBrush lgb = new LinearGradientBrush(gradientStops);
                    LinearGradientMode? mode = this.GradientMode;
                    // With Default selected, the original points are restored if there were any;
                    // otherwise the brush keeps its own default points.
                    if (mode == null)
                    {
                        if (this.initialStartPoint != null)
                            lgb.StartPoint = initialStartPoint.Value;

                        if (this.initialEndPoint != null)
                            lgb.EndPoint = this.initialEndPoint.Value;
                    }
                    else
                    {
                        PointF startPoint = PointF.Empty;
                        PointF endPoint = PointF.Empty;

                        // With a preset selected, the points are computed from the mode, replacing
                        // any original points.
                        BrushEditor.FromLinearGradientMode((LinearGradientMode)mode, out startPoint, out endPoint);

                        lgb.StartPoint = (Point)startPoint;
                        lgb.EndPoint = (Point)endPoint;
                    }

                    return lgb;
                }

                // Returned when neither option is checked.
                return null;
            }
        }

        /// <summary>
        /// Hooks all controls' events that we care about.
        /// </summary>
        private void HookEvents(bool hook)
        {
            EventHandler optionChanged = new EventHandler(this.OnOptionChanged);
            EventHandler valueChanged = new EventHandler(this.OnRGBAValueChanged);
            EventHandler colorWheelColor = new EventHandler(this.OnColorWheelColorChanged);
            EventHandler buttonClick = new EventHandler(this.OnButtonClick);
            EventHandler comboBoxChanged = new EventHandler(this.OnComboBoxChanged);
            ThumbActivatedHandler thumbActivated = new ThumbActivatedHandler(this.OnThumbActivated);
            StopsChangedHandler onStopsChanged = new StopsChangedHandler(this.OnStopsChanged);

            this.optSolid.CheckedChanged -= optionChanged;
            this.optLinearGradient.CheckedChanged -= optionChanged;
            this.rgba.ValueChanged -= valueChanged;
            this.colorWheel.ColorChanged -= colorWheelColor;
            this.cmdOk.Click -= buttonClick;
            this.cmdCancel.Click -= buttonClick;
            this.stop.ThumbActivated -= thumbActivated;
            this.stop.StopsChanged -= onStopsChanged;
            this.cboDirection.SelectedIndexChanged -= comboBoxChanged;          

            if (hook)
            {
                this.optSolid.CheckedChanged += optionChanged;
                this.optLinearGradient.CheckedChanged += optionChanged;
                this.rgba.ValueChanged += valueChanged;
                this.colorWheel.ColorChanged += colorWheelColor;
                this.cmdOk.Click += buttonClick;
                this.cmdCancel.Click += buttonClick;
                this.stop.ThumbActivated += thumbActivated;
                this.stop.StopsChanged += onStopsChanged;
                this.cboDirection.SelectedIndexChanged += comboBoxChanged;
            }
        }

        /// <summary>
        /// Fills the color table with gradient stops and colors.
        /// </summary>
        private void InitializeLinearGradientColors(LinearGradientBrush lgb)
        {
            // Replaces colorTable with a new table. AddColor overwrites repeated offsets, so the
            // last stop with a given offset wins.
            int count = lgb.GradientStops.Count;                            
            
            this.colorTable = new Dictionary<float, Color>();

            for (int i = 0; i < count; i++)
            {
                GradientStop stop = lgb.GradientStops[i];
                this.AddColor((float)stop.Offset, stop.Color);
            }
        }

        /// <summary>
        /// Clears the color table of colors that aren't included in the StopCollection
        /// </summary>
        /// <param name="stops">The StopCollection of a gradient</param>
        private void InitializeLinearGradientColors(StopsCollection stops)
        {
            // Skips nested calls while a rebuild is under way.
            if (this.isInInitializeGradientColors)
                return;

            try
            {
                this.isInInitializeGradientColors = true;

               // The old table supplies colors for offsets that are still present. Offsets that
               // are gone are dropped, and new ones get DefaultColor. For example, {0: White, 1:
               // Black} with stops 0, 0.5 and 1 becomes {0: White, 0.5: White, 1: Black}.
               Dictionary<float, Color> oldColorTable = this.colorTable;

                this.colorTable = new Dictionary<float, Color>();

                // A null stop list produces an empty table.
                int p = stops == null ? 0 : stops.Count;
                for (int i = 0; i < p; ++i)
                {
                    float n = stops[i];

                    // reuse the colors in the existing table for existing stops
                    Color c = Color.Empty;
                    if (oldColorTable != null && oldColorTable.TryGetValue(n, out c))
                        this.AddColor(n, c);
                    else
                        this.AddColor(n, DefaultColor);
                }
            }
            finally
            {
                this.isInInitializeGradientColors = false;
            }
        }

        /// <summary>
        /// Keeps colorTable keyed by the stop editor's current offsets.
        /// </summary>
        private void OnStopsChanged(object sender, StopsChangedEventArgs e)
        {
            if (this.suppressStopsChanged)
                return;

            StopEditorControl controlSender = sender as StopEditorControl;
            // If the sender is not a StopEditorControl, stops is null, and an Add, Remove or Clear
            // empties the table.
            StopsCollection stops = null != controlSender ? controlSender.Stops : null;

            switch (e.Change)
            {
                case StopsChangedType.Add:						
                case StopsChangedType.Remove:					
                case StopsChangedType.Clear:					
                    this.InitializeLinearGradientColors(stops);
                    break;
                
                // A moved stop keeps its color: dragging a stop from 0.25 to 0.3 re-keys its entry
                // from 0.25 to 0.3.
                case StopsChangedType.ValueChange:
                    
                    Color oldColor = Color.Empty;
                    
                    // If the old offset has no entry, nothing changes.
                    if (this.colorTable.TryGetValue(e.OldValue, out oldColor))
                    {
                        this.colorTable.Remove(e.OldValue);
                        this.AddColor(e.NewValue, oldColor);
                    }

                    break;
            }            
        }

        /// <summary>
        /// Writes color to the offset of the active stop. Both branches end in AddColor, which
        /// replaces any existing entry, so the entry is set in either case.
        /// </summary>
        private void SyncActiveThumb(Color color)
        {
            // With no stops there is no thumb to update.
            if (null == this.stop || this.stop.Stops.Count == 0)
                return;

            // Used directly as an index into Stops.
            int activeThumb = this.stop.ActiveThumb;

            float value = this.stop.Stops[activeThumb];

            Color oldColor = Color.Empty;
            if (this.colorTable.TryGetValue(value, out oldColor))
            {
                this.colorTable.Remove(value);
                this.AddColor(value, color);
            }
            else
            {
                AddColor(value, color);
            }
        }

        /// <summary>
        /// Shows the activated stop's color in the editors. A stop with no color is first stored as
        /// DefaultColor. Setting Color can then flow back through OnColorWheelColorChanged, which
        /// writes the same color to that stop.
        /// </summary>
        private void OnThumbActivated(object sender, ThumbActivatedEventArgs e)
        {            
            Color color = Color.Empty;
           
            if (!this.colorTable.TryGetValue(e.Value, out color))
            {
                color = DefaultColor;
                this.AddColor(e.Value, color);
            }

            Color = color;
        }

        /// <summary>
        /// Copies the wheel's color to rgba, to the preview panel and to the active stop, then
        /// repaints the stop editor so the gradient updates.
        /// </summary>
        private void OnColorWheelColorChanged(object sender, EventArgs e)
        {
            if (isInColorChanged)
                return;

            try
            {
                isInColorChanged = true;
                rgba.Color = this.colorWheel.Color;
                this.pnlPreview.BackColor = this.colorWheel.Color;
                this.SyncActiveThumb(this.colorWheel.Color);

                stop.Refresh();
            }
            finally
            {
               isInColorChanged = false;
            }
        }

        /// <summary>
        /// Forwards an RGBA edit through the Color setter, replacing an empty color with
        /// DefaultColor.
        /// </summary>
        private void OnRGBAValueChanged(object sender, EventArgs e)
        {
            if (isInValueChanged)
                return;

            try
            {
                isInValueChanged = true;

                Color color = this.rgba.Color;
                
                this.Color = color.IsEmpty ? DefaultColor : color;
            }
            finally
            {
                isInValueChanged = false;
            }
        }

        /// <summary>
        /// Chooses the branch by sender alone, not by Checked state: any event from optSolid sets
        /// up the solid view, and any event from the other button sets up the gradient view with
        /// the current stops.
        /// </summary>
        private void OnOptionChanged(object sender, EventArgs e)
        {
            RadioButton button = sender as RadioButton;

            if (sender == this.optSolid)
                this.Initialize_Solid();
            else
                this.Initialize_LinearGradient(null);
        }

        /// <summary>
        /// Only repaints the stop editor; the brush itself is built when Brush is read.
        /// </summary>
        private void OnComboBoxChanged(object sender, EventArgs e)
        {
            stop.Refresh();
        }

        /// <summary>
        /// Initializes the options associated with the solid brush.
        /// </summary>
        private void Initialize_Solid()
        {
            // Hides the gradient groups and moves the preview into the space the stops group uses.
            this.grpStops.Visible = false;
            this.grpDirection.Visible = false;
            grpPreview.Bounds = this.grpStops.Bounds;
            grpPreview.Visible = true;
            // Restores the incoming solid color, or DefaultColor if there was none; the next line
            // pushes it into the editors.
            pnlPreview.BackColor = this.initialSolidColor.IsEmpty ? DefaultColor : this.initialSolidColor;
            Color = this.pnlPreview.BackColor;
        }

        /// <summary>
        /// Fills the color table with gradient stops and colors.
        /// </summary>
        private void InitializeColorTable(LinearGradientBrush lgb)
        {
            if (null == lgb)
                return;

            if (null == this.colorTable)
                this.colorTable = new Dictionary<float, Color>(lgb.GradientStops.Count);
            else
                this.colorTable.Clear();

            GradientStopCollection gradientStopCollection = lgb.GradientStops;
            foreach (GradientStop gradient in gradientStopCollection)
            {
                Color color = Color.Empty;
                if (!this.colorTable.TryGetValue((float)gradient.Offset, out color))
                    this.colorTable.Add((float)gradient.Offset, gradient.Color);
            }
        }

        /// <summary>
        /// Initializes the options associated with the gradient brush.
        /// </summary>
        private void Initialize_LinearGradient(LinearGradientBrush lgb)
        {
            // Sets up the gradient view. With a brush, its stops and colors are loaded; with null,
            // the current stops are kept.
            cboDirection.Text = LinearGradientMode.Horizontal.ToString();

            this.grpDirection.Visible = true;
            this.grpPreview.Visible = false;
            this.grpStops.Visible = true;

            if (null != lgb)
            {
                this.stop.Initialize(lgb.GradientStops.Offsets);
                this.InitializeColorTable(lgb);
            }

            StopsCollection stops = this.stop.Stops;

            // With no stops, a white-to-black gradient over 0 to 1 is created. The table is
            // replaced after the adds, so any rebuild they trigger is overwritten.
            if (stops.Count == 0)
            {
                stops.Add(0.0f);
                stops.Add(1.0f);

                this.colorTable = new Dictionary<float, Color>();
                this.AddColor(0, Color.White);
                this.AddColor(1, Color.Black);
            }

            // Drops colors for offsets no longer present and gives any stop without a color
            // DefaultColor.
            this.InitializeLinearGradientColors(stops);

            // Makes the first stop active and shows its color in the editors.
            this.stop.ActiveThumb = 0;
            float value = this.stop.Stops.Count > 0 ? this.stop.Stops[0] : float.NaN;

            Color c = Color.White;
            if (this.colorTable.TryGetValue(value, out c))
                this.Color = c;

            // the gradient stop area callback needs to redraw because there 
            // may not be any stops defined (in which case drawing will not occur)
            stop.DirtyElement();
        }

        /// <summary>
        /// Called when one of the dialog buttons is clicked.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // OK comes from cmdOk; any other sender gives Cancel.
            this.Result = (DialogResult)(sender == this.cmdOk
                ? DialogResult.OK
                : DialogResult.Cancel);

            // Without an editor service, only Result is set.
            if (this.editorService != null)
                this.editorService.CloseDropDown();
        }

        /// <summary>
        /// Adds the color and value to the collection.
        /// </summary>
        /// <param name="value">The stop value.</param>
        /// <param name="color">The corresponding color.</param>
        private void AddColor(float value, Color color)
        {
            // Creates the table on first use, then replaces any existing entry, since
            // Dictionary.Add throws on a duplicate key.
            if (this.colorTable == null)
                this.colorTable = new Dictionary<float, Color>();

            Color oldColor = Color.Empty;
            
            if (this.colorTable.TryGetValue(value, out oldColor))
                this.colorTable.Remove(value);

            this.colorTable.Add(value, color);
        }

        /// <summary>
        /// The <see cref="Color"/> of the color wheel.
        /// </summary>
        /// <value>A <see cref="Color"/> that represents the selected color in the color wheel control.</value>
        private Color Color
        {
            // Reads the wheel, which is treated as the current color.
            get { return this.colorWheel.Color; }
            set
            {
                Color currentColor = this.colorWheel.Color;
                // Setting a different color on the wheel lets OnColorWheelColorChanged update
                // rgba, the preview and the active stop. When the wheel already holds an equal
                // color, only rgba is written.
                if (ColorEquals(value, currentColor))
                    this.rgba.Color = value;
                else
                    this.colorWheel.Color = value;
            }
        }

        /// <summary>
        /// Checks if two colors are equal.
        /// </summary>
        /// <param name="color1">The <see cref="Color"/> to compare with <paramref name="color2"/>.</param>
        /// <param name="color2">The <see cref="Color"/> to compare with <paramref name="color1"/>.</param>
        private static bool ColorEquals( Color color1, Color color2 )
        {
            // Compares ARGB values only, unlike Color.Equals, which also compares named-color
            // identity. So Color.White and Color.FromArgb(255, 255, 255, 255) are equal here.
            return color1.A == color2.A &&
                color1.R == color2.R &&
                color1.G == color2.G &&
                color1.B == color2.B;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing, releases the component container and detaches the handlers before
            // the base class disposes the child controls.
            if ( disposing )
            {
                if ( null != this.components )
                {
                    this.components.Dispose();

                    this.HookEvents( false );
                }
            }

            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.GroupBox grpBrush;
        private System.Windows.Forms.RadioButton optLinearGradient;
        private System.Windows.Forms.RadioButton optSolid;
        private System.Windows.Forms.GroupBox grpStops;
        /// <summary>
        /// Holds only the stop offsets; their colors are kept in colorTable.
        /// </summary>
        private Infragistics.Win.Design.StopEditor.StopEditorControl stop;
        private System.Windows.Forms.GroupBox grpColors;
        /// <summary>
        /// Shows the same color as the color wheel; the two are synchronized through the handlers
        /// above.
        /// </summary>
        private Infragistics.Win.DataVisualization.Design.RGBAInput rgba;
        private Infragistics.Win.UltraImageEditor.ColorWheelControl colorWheel;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.ComboBox cboDirection;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.grpBrush = new System.Windows.Forms.GroupBox();
            this.optLinearGradient = new System.Windows.Forms.RadioButton();
            this.optSolid = new System.Windows.Forms.RadioButton();
            this.grpStops = new System.Windows.Forms.GroupBox();
            this.stop = new Infragistics.Win.Design.StopEditor.StopEditorControl();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.grpColors = new System.Windows.Forms.GroupBox();
            this.rgba = new Infragistics.Win.DataVisualization.Design.RGBAInput();
            this.colorWheel = new Infragistics.Win.UltraImageEditor.ColorWheelControl();
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.cboDirection = new System.Windows.Forms.ComboBox();
            this.grpBrush.SuspendLayout();
            this.grpStops.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.grpColors.SuspendLayout();
            this.grpDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(262, 406);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(181, 406);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // grpBrush
            // 
            this.grpBrush.Controls.Add(this.optLinearGradient);
            this.grpBrush.Controls.Add(this.optSolid);
            this.grpBrush.Location = new System.Drawing.Point(13, 12);
            this.grpBrush.Name = "grpBrush";
            this.grpBrush.Size = new System.Drawing.Size(324, 69);
            this.grpBrush.TabIndex = 3;
            this.grpBrush.TabStop = false;
            this.grpBrush.Text = "Brush";
            // 
            // optLinearGradient
            // 
            this.optLinearGradient.AutoSize = true;
            this.optLinearGradient.Location = new System.Drawing.Point(18, 43);
            this.optLinearGradient.Name = "optLinearGradient";
            this.optLinearGradient.Size = new System.Drawing.Size(97, 17);
            this.optLinearGradient.TabIndex = 0;
            this.optLinearGradient.TabStop = true;
            this.optLinearGradient.Text = "Linear Gradient";
            this.optLinearGradient.UseVisualStyleBackColor = true;
            // 
            // optSolid
            // 
            this.optSolid.AutoSize = true;
            this.optSolid.Location = new System.Drawing.Point(18, 20);
            this.optSolid.Name = "optSolid";
            this.optSolid.Size = new System.Drawing.Size(48, 17);
            this.optSolid.TabIndex = 0;
            this.optSolid.TabStop = true;
            this.optSolid.Text = "Solid";
            this.optSolid.UseVisualStyleBackColor = true;
            // 
            // grpStops
            // 
            this.grpStops.Controls.Add(this.stop);
            this.grpStops.Location = new System.Drawing.Point(16, 260);
            this.grpStops.Name = "grpStops";
            this.grpStops.Size = new System.Drawing.Size(321, 83);
            this.grpStops.TabIndex = 5;
            this.grpStops.TabStop = false;
            this.grpStops.Text = "Gradient Stops";
            // 
            // stop
            // 
            this.stop.ActiveThumb = -1;
            this.stop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stop.BackColor = System.Drawing.SystemColors.ControlDark;
            this.stop.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.stop.Location = new System.Drawing.Point(6, 19);
            this.stop.Name = "stop";
            this.stop.Precision = 2;
            this.stop.Size = new System.Drawing.Size(309, 58);
            this.stop.StopAreaDrawCallback = null;
            this.stop.TabIndex = 6;
            this.stop.ThumbBackColor = System.Drawing.SystemColors.Control;
            this.stop.ThumbBorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.stop.ThumbSize = new System.Drawing.Size(13, 26);
            this.stop.Tick = 0.05F;
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.pnlPreview);
            this.grpPreview.Location = new System.Drawing.Point(22, 406);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(139, 48);
            this.grpPreview.TabIndex = 7;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // pnlPreview
            // 
            this.pnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Location = new System.Drawing.Point(13, 19);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(113, 20);
            this.pnlPreview.TabIndex = 0;
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.rgba);
            this.grpColors.Controls.Add(this.colorWheel);
            this.grpColors.Location = new System.Drawing.Point(13, 87);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(324, 167);
            this.grpColors.TabIndex = 6;
            this.grpColors.TabStop = false;
            this.grpColors.Text = "Color";
            // 
            // rgba
            // 
            this.rgba.BackColor = System.Drawing.Color.Transparent;
            this.rgba.Color = System.Drawing.Color.Empty;
            this.rgba.Location = new System.Drawing.Point(201, 17);
            this.rgba.Name = "rgba";
            this.rgba.Size = new System.Drawing.Size(117, 142);
            this.rgba.TabIndex = 5;
            // 
            // colorWheel
            // 
            this.colorWheel.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorWheel.Location = new System.Drawing.Point(6, 19);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new System.Drawing.Size(192, 140);
            this.colorWheel.TabIndex = 6;
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.cboDirection);
            this.grpDirection.Location = new System.Drawing.Point(16, 349);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(321, 51);
            this.grpDirection.TabIndex = 8;
            this.grpDirection.TabStop = false;
            this.grpDirection.Text = "Direction";
            // 
            // cboDirection
            // 
            this.cboDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDirection.FormattingEnabled = true;
            this.cboDirection.Location = new System.Drawing.Point(6, 19);
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.Size = new System.Drawing.Size(309, 21);
            this.cboDirection.TabIndex = 0;
            // 
            // BrushSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpDirection);
            this.Controls.Add(this.grpColors);
            this.Controls.Add(this.grpStops);
            this.Controls.Add(this.grpBrush);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Name = "BrushSelector";
            this.Size = new System.Drawing.Size(350, 436);
            this.grpBrush.ResumeLayout(false);
            this.grpBrush.PerformLayout();
            this.grpStops.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            this.grpColors.ResumeLayout(false);
            this.grpDirection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion																								
    }
}
