/*
 * Hosts a drop-down color editor with two tabs: a color wheel with RGBA text fields and a preview
 * swatch, and a list of named colors. The caller passes the current color and the editor service
 * to Initialize; afterwards Color reports the pick from whichever tab is selected, and
 * DialogResult tells whether OK or Cancel was pressed. The wheel and the RGBA fields push changes
 * into each other and into the swatch through event handlers guarded by two flags. OK stays
 * disabled until a change arrives after Initialize, and pressing it records the tab and list index
 * so a later Initialize can reopen on the named list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraImageEditor;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>
    /// Provides a UI for editing colors in the DataChart designer.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal class ColorSelector : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Margin kept on each side of the preview swatch inside its group box.
        /// </summary>
        private const int PREVIEW_PADDING = 20;

        #region Members
        /// <summary>
        /// Re-entry flags: isInColorChanged is set while a wheel change is copied to the RGBA
        /// fields, isInValueChanged while an RGBA change is copied to the wheel, and each handler
        /// returns at once while its own flag is set.
        /// </summary>
        bool isInColorChanged = false;
        bool isInValueChanged = false;
        IWindowsFormsEditorService editorService;
        Canvas preview;
        #endregion Members

        #region Events
        /// <summary>
        /// Remembers, between openings of the same instance, which tab was active and which list
        /// entry was selected when OK was last pressed.
        /// </summary>
        internal class SessionInfo
        {
            public SessionInfo(string selectedTab, int colorListBoxSelectedIndex)
            {
                this.SelectedTab = selectedTab;
                this.ColorListBoxSelectedIndex = colorListBoxSelectedIndex;
            }

            public string SelectedTab { get; set; }
            public int ColorListBoxSelectedIndex { get; set; } 
        }

        /// <summary>
        /// Null until the first OK; Cancel leaves it unchanged.
        /// </summary>
        SessionInfo lastSessionInfo;

        /// <summary>
        /// Event arguments provided when the ColorSelector user control closes.
        /// </summary>
        public class ClosedEventArgs : EventArgs
        {
            /// <summary>
            /// Creates a new ClosedEventArgs instance.
            /// </summary>
            /// <param name="result">The result of the dialog (ok or cancel)</param>
            internal ClosedEventArgs(DialogResult result) 
            { 
                Result = result; 
            }

            /// <summary>
            /// The result of the dialog (ok or cancel).
            /// </summary>
            public DialogResult Result { get; private set; }
        }

        /// <summary>
        /// Method prototype used to handle the Closed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">An instance of the ClosedEventArgs class.</param>
        public delegate void ClosedHandler(object sender, ClosedEventArgs e);

        /// <summary>
        /// Occurs when the ColorSelector user control closes.
        /// </summary>
        public event ClosedHandler Closed;
        #endregion Events

        #region Constructors
        /// <summary>
        /// Creates a new ColorSelector instance.
        /// </summary>
        public ColorSelector()
        {
            this.InitializeComponent();
            // Shrinking the group box's 126 by 108 rectangle by 20 on each side gives the swatch
            // bounds (20, 20, 86, 68).
            this.preview = new Canvas();
            Rectangle b = new Rectangle(Point.Empty, this.grpPreview.Size);
            b.Inflate(-PREVIEW_PADDING, -PREVIEW_PADDING);
            this.preview.Bounds = b;
            this.grpPreview.Controls.Add(this.preview);
            this.LocalizeDialogStrings();
            this.HookEvents(true);
        }

        private void LocalizeDialogStrings()
        {
            this.grpPreview.Text = SR.GetString("DataChart.ColorSelector.grpPreview.Text");
            this.cmdOk.Text = SR.GetString("DataChart.Designer.cmdOk.Text");
            this.cmdCancel.Text = SR.GetString("DataChart.Designer.cmdCancel.Text");
            this.tab.Tabs["custom"].Text = SR.GetString("DataChart.ColorSelector.tabCustom.Text");
            this.tab.Tabs["named"].Text = SR.GetString("DataChart.ColorSelector.tabNamed.Text");
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Initializes the color selector with a default color and editor service object.
        /// </summary>
        /// <param name="color">The current color.</param>
        /// <param name="editorService">The current UI editor service offered by Visual Studio.</param>
        public void Initialize(Color color, IWindowsFormsEditorService editorService)
        {
            this.editorService = editorService;
            // An empty color becomes Transparent so the wheel always gets a concrete value.
            this.colorWheel.Color = color.IsEmpty ? Color.Transparent : color;
            // The named tab is reopened only when the last OK was pressed on it, and the old list
            // index is restored only if it is positive, below the item count and holds a color
            // with the same ARGB channels as the incoming one, so a stale index is not reselected
            // for a different color.
            if (this.lastSessionInfo != null && this.lastSessionInfo.SelectedTab == this.tab.Tabs["named"].Key)
            {
                this.tab.SelectedTab = this.tab.Tabs["named"];
                int lastIndex = this.lastSessionInfo.ColorListBoxSelectedIndex;
                if (lastIndex > 0 && lastIndex < this.colorListBox.Items.Count)
                {
                    object oitem = this.colorListBox.Items[lastIndex];
                    if (oitem is Color)
                    {
                        Color item = (Color)oitem;
                        if (ColorEquals(color, item))
                        {
                            this.colorListBox.SelectedIndex = lastIndex;
                        }
                    }
                }
            }
            // Comes last so that any change events raised by the assignments above still leave OK
            // disabled; the user must change something before OK can be pressed.
            this.Dirty(false);
        }

        /// <summary>
        /// Compares channels only, because Color's == also compares names, so a known color and the
        /// same ARGB built from numbers would otherwise differ.
        /// </summary>
        private static bool ColorEquals(Color x, Color y)
        {
            return x.A == y.A &&
                   x.R == y.R &&
                   x.G == y.G &&
                   x.B == y.B;
        }

        /// <summary>
        /// The dialog result after the user has been picking a color.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// The current color selection.
        /// </summary>
        public Color Color
        {
            get
            {
                // Reads the list box only when the named tab's page is selected; with no selected
                // tab or with the custom tab it reports the wheel's color.
                UltraTabPageControl p = this.tab.SelectedTab != null ?
                    this.tab.SelectedTab.TabPage : null;

                return Object.ReferenceEquals(p, this.tpNamed) ?
                    this.colorListBox.Color : this.colorWheel.Color;
            }
        }

        /// <summary>
        /// Always removes first and adds only when hook is true, so repeated calls do not
        /// double-subscribe and false detaches everything; removal works with fresh delegates
        /// because delegates to the same method on the same target compare equal.
        /// </summary>
        private void HookEvents(bool hook)
        {
            EventHandler onRGBAChanged = new EventHandler(this.OnRGBAValueChanged);
            EventHandler onColorWheelChanged = new EventHandler(this.OnColorWheelColorChanged);
            EventHandler onButtonClick = new EventHandler(this.OnButtonClick);
            EventHandler onColorChanged = new EventHandler(this.OnColorListBoxChanged);
            EventHandler onColorDoubleClick = new EventHandler(this.OnColorListBoxDoubleClick);
            this.rgba.ValueChanged -= onRGBAChanged;
            this.colorWheel.ColorChanged -= onColorWheelChanged;
            this.cmdOk.Click -= onButtonClick;
            this.cmdCancel.Click -= onButtonClick;
            this.colorListBox.SelectedIndexChanged -= onColorChanged;
            this.colorListBox.DoubleClick -= onColorDoubleClick;
            if (hook)
            {
                this.rgba.ValueChanged += onRGBAChanged;
                this.colorWheel.ColorChanged += onColorWheelChanged;
                this.cmdOk.Click += onButtonClick;
                this.cmdCancel.Click += onButtonClick;
                this.colorListBox.SelectedIndexChanged += onColorChanged;
                this.colorListBox.DoubleClick += onColorDoubleClick;
            }
        }



        private void OnRGBAValueChanged(object sender, System.EventArgs e)
        {
            if (this.isInValueChanged)
            {
                return;
            }

            try
            {
                this.isInValueChanged = true;

                // An empty color, which the RGBA control reports while any field is unparsable,
                // leaves the wheel untouched, and the swatch then falls back to Transparent.
                Color color = this.UpdateColorWheel(this.rgba.Color);
                this.UpdateCanvas(color);
                this.Dirty();
            }
            finally
            {
                this.isInValueChanged = false;
            }
        }

        private void OnColorListBoxDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a named color acts like pressing OK, calling the handler directly
            // regardless of the button's enabled state.
            OnButtonClick(this.cmdOk, EventArgs.Empty);
        }

        private void OnColorListBoxChanged(object sender, EventArgs e)
        {
            this.Dirty();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Any sender other than cmdOk counts as Cancel.
            this.DialogResult = sender == this.cmdOk ? DialogResult.OK : DialogResult.Cancel;
            if (DialogResult == DialogResult.OK)
            {
                // Session info is saved only on OK; the list index is stored whenever a tab key
                // exists, even on the custom tab, and Initialize ignores it unless the key is the
                // named tab's.
                string selectedTab = this.tab.SelectedTab != null ? this.tab.SelectedTab.Key : null;
                int selectedIndex = string.IsNullOrEmpty(selectedTab) ? -1 :
                    this.colorListBox.SelectedIndex;
                this.lastSessionInfo = new SessionInfo(selectedTab, selectedIndex);
            }
            if (this.editorService != null)
            {
                this.editorService.CloseDropDown();
            }
        }

        private void OnColorWheelColorChanged(object sender, System.EventArgs e)
        {
            if (this.isInColorChanged)
            {
                return;
            }

            // The RGBA fields and swatch are copied from the wheel under the flag, so when the
            // resulting RGBA ValueChanged pushes a color back to the wheel, any ColorChanged it
            // raises cannot re-enter this handler.
            ColorWheelControl wheel = sender as ColorWheelControl;
            try
            {
                this.isInColorChanged = true;
                this.UpdateTextBoxes(wheel);
                this.Dirty();
            }
            finally
            {
                this.isInColorChanged = false;
            }

        }

        private void UpdateTextBoxes(ColorWheelControl colorWheel)
        {
            this.rgba.Color = colorWheel.Color;
            this.UpdateCanvas(colorWheel.Color);
        }

        /// <summary>
        /// Any edit enables OK; only Initialize passes false.
        /// </summary>
        private void Dirty(bool dirty = true)
        {
            this.cmdOk.Enabled = dirty;
        }

        private Color UpdateColorWheel(Color color)
        {
            if (color.IsEmpty == false)
            {
                this.colorWheel.Color = color;
                this.UpdateCanvas(color);
            }
            return color;
        }

        /// <summary>
        /// Empty maps to Transparent so the swatch never receives Color.Empty.
        /// </summary>
        private void UpdateCanvas(Color color)
        {
            this.preview.Color = color.IsEmpty ?
                Color.Transparent : color;
        }

        #endregion Methods

        /// <summary>
        /// Detaches the handlers from the child controls when managed resources are disposed and a
        /// component container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                HookEvents(false);
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpCustom;
        private System.Windows.Forms.GroupBox grpPreview;
        private Infragistics.Win.UltraImageEditor.ColorWheelControl colorWheel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpNamed;
        private Infragistics.Win.ColorListBox colorListBox;
        private RGBAInput rgba;

        /// <summary>
        /// Designer layout: the custom tab holds the wheel, the RGBA fields and the preview group,
        /// the named tab holds only the list box, and the control is fixed at 300 by 420.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tpCustom = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.colorWheel = new Infragistics.Win.UltraImageEditor.ColorWheelControl();
            this.tpNamed = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.colorListBox = new Infragistics.Win.ColorListBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.tab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.rgba = new RGBAInput();
            this.tpCustom.SuspendLayout();
            this.tpNamed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpCustom
            // 
            this.tpCustom.Controls.Add(this.rgba);
            this.tpCustom.Controls.Add(this.grpPreview);
            this.tpCustom.Controls.Add(this.colorWheel);
            this.tpCustom.Location = new System.Drawing.Point(1, 23);
            this.tpCustom.Name = "tpCustom";
            this.tpCustom.Size = new System.Drawing.Size(273, 343);
            // 
            // grpPreview
            // 
            this.grpPreview.Location = new System.Drawing.Point(135, 219);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(126, 108);
            this.grpPreview.TabIndex = 21;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // colorWheel
            // 
            this.colorWheel.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorWheel.Location = new System.Drawing.Point(8, 3);
            this.colorWheel.Name = "colorWheel";
            this.colorWheel.Size = new System.Drawing.Size(253, 204);
            this.colorWheel.TabIndex = 12;
            // 
            // tpNamed
            // 
            this.tpNamed.Controls.Add(this.colorListBox);
            this.tpNamed.Location = new System.Drawing.Point(-10000, -10000);
            this.tpNamed.Name = "tpNamed";
            this.tpNamed.Size = new System.Drawing.Size(273, 343);
            // 
            // colorListBox
            // 
            this.colorListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.colorListBox.Color = System.Drawing.Color.White;
            this.colorListBox.ColorStyle = Infragistics.Win.ColorStyle.ShortNames;
            this.colorListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorListBox.IntegralHeight = false;
            this.colorListBox.Location = new System.Drawing.Point(3, 3);
            this.colorListBox.Name = "colorListBox";
            this.colorListBox.Size = new System.Drawing.Size(267, 337);
            this.colorListBox.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(212, 385);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(131, 385);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 9;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // tab
            // 
            this.tab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tab.Controls.Add(this.tpCustom);
            this.tab.Controls.Add(this.tpNamed);
            this.tab.Location = new System.Drawing.Point(10, 10);
            this.tab.Name = "tab";
            this.tab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tab.Size = new System.Drawing.Size(277, 369);
            this.tab.TabIndex = 12;
            ultraTab1.Key = "custom";
            ultraTab1.TabPage = this.tpCustom;
            ultraTab1.Text = "Custom";
            ultraTab2.Key = "named";
            ultraTab2.TabPage = this.tpNamed;
            ultraTab2.Text = "Named";
            this.tab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(273, 343);
            // 
            // rgba
            // 
            this.rgba.Location = new System.Drawing.Point(8, 219);
            this.rgba.Name = "rgba";
            this.rgba.Size = new System.Drawing.Size(121, 121);
            this.rgba.TabIndex = 22;
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.MaximumSize = new System.Drawing.Size(300, 420);
            this.MinimumSize = new System.Drawing.Size(300, 420);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(300, 420);
            this.tpCustom.ResumeLayout(false);
            this.tpNamed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
