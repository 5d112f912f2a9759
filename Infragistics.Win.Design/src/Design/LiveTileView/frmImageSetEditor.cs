/*
 * A modal dialog for editing an image set. The left pane holds a resolution-scale combo above a
 * property grid, and the right pane an ImageCanvas preview. Along the bottom are a high-contrast
 * check box, OK and Cancel, and a status bar. The combo and check box push their values into the
 * ImageSet wrapper. OnImageSetPropChange records whether a counted edit happened, animates the
 * canvas from the previous drawing state to the new one, and refreshes the grid and status panels.
 * Closing with unsaved edits prompts the user, and Value yields the edited set only when the
 * dialog ends with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Shared;

namespace Infragistics.Win.Design.LiveTileView
{
	internal class frmImageSetEditor : System.Windows.Forms.Form
	{    
        #region Static var

        /// <summary>
        /// Localized text is resolved once, when the type is first used.
        /// </summary>
        private static readonly string AppTitle = SR.GetString("LiveTileViewDesigner_ImageSetEditor_Text");
        private static readonly string SaveChanges = SR.GetString("LiveTileViewDesigner_ImageSetEditor_SaveChanges");
        private static readonly string ImageSizePanelToolTip = SR.GetString("LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip");
        private static readonly string ImageSizePanelToolTip_Warning = SR.GetString("LiveTileViewDesigner_ImageSetEditor_ImageSizePanelToolTip_Warning");

        internal static readonly string ImageFiles = SR.GetString("LiveTileViewDesigner_ImageSetEditor_ImageFiles");
        internal static readonly string AllFiles = SR.GetString("LiveTileViewDesigner_ImageSetEditor_AllFiles");
        internal static readonly string ImageFileTypes = "*.gif;*.jpg;*.jpe;*.png;*.bmp;*.dib;*tif;*wmf;*ras;*.eps;*.pcx;*.pcd;*.tga;*.ico";

        internal static readonly string None = SR.GetString("LiveTileViewDesigner_ImageSetEditor_None");
        internal static readonly string Untitled = SR.GetString("LiveTileViewDesigner_ImageSetEditor_Untitled");

        #endregion

        #region Member variables

        private ImageSetWrapper imageSet;
        /// <summary>
        /// OnImageSetPropChange sets this for edits other than HighContrast and ResolutionScale. It
        /// enables OK and triggers the save prompt on close.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// Value hands this out only after the dialog ends with OK.
        /// </summary>
        private Infragistics.Win.UltraWinLiveTileView.MultiResolutionTileImageSet clone;		
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar status;
		private System.Windows.Forms.Panel pnlControl;
		private Infragistics.Win.Misc.UltraButton cmdOk;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboResolutionScale;
        private ImageCanvas canvas;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Shared.UltraPropPagePropertyGrid propertyGrid1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHighContrast;

        #endregion

        #region Constructor

        internal frmImageSetEditor()
		{	
			// InitializeComponent must run first, since InitializeUI configures the controls it
			// creates and replaces its designer texts.
			InitializeComponent();
            this.InitializeUI();
        }

        private void InitializeUI()
        {
            // Items are added in a fixed order with AllResolutions first. OnSelectionChanged reads
            // the selected item back as a Scale.
            this.cboResolutionScale.Items.Clear();
            this.cboResolutionScale.Items.Add(Infragistics.Win.Design.LiveTileView.Scale.AllResolutions);
            this.cboResolutionScale.Items.Add(Infragistics.Win.Design.LiveTileView.Scale.Scale80Percent);
            this.cboResolutionScale.Items.Add(Infragistics.Win.Design.LiveTileView.Scale.Scale100Percent);
            this.cboResolutionScale.Items.Add(Infragistics.Win.Design.LiveTileView.Scale.Scale140Percent);
            this.cboResolutionScale.Items.Add(Infragistics.Win.Design.LiveTileView.Scale.Scale180Percent);

            EventHandler temp = new EventHandler(this.OnSelectionChanged);
            // Removing before adding keeps a single subscription if this method runs more than
            // once. The buttons and the check box use the same pattern.
            this.cboResolutionScale.SelectionChanged -= temp;
            this.cboResolutionScale.SelectionChanged += temp;

            // A drop-down list allows only listed items, so the combo's value is either a Scale or
            // nothing.
            this.cboResolutionScale.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;

            // Panels are created by key, and UpdateStatusPanels looks up "ImageSize" and
            // "ImageInfo" by those keys. The spring-sized "Fill" panel between them pushes the
            // info panel to the right edge.
            this.status.Panels.Clear();

            UltraStatusPanel panel = null;
            panel = this.status.Panels.Add("ImageSize");
            panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            panel.ToolTipText = frmImageSetEditor.ImageSizePanelToolTip;

            panel = this.status.Panels.Add("Fill");
            panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;

            panel = this.status.Panels.Add("ImageInfo");
            panel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            panel.ToolTipText = "Image information";

            // One handler serves both buttons, and OnButtonClick tells them apart by sender.
            temp = new EventHandler(OnButtonClick);
            this.cmdOk.Click -= temp;
            this.cmdCancel.Click -= temp;
            this.cmdOk.Click += temp;
            this.cmdCancel.Click += temp;

            EventHandler tempCheckChanged = new EventHandler(this.OnCheckChanged);
            this.chkHighContrast.CheckedChanged -= tempCheckChanged;
            this.chkHighContrast.CheckedChanged += tempCheckChanged;

            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;

            this.Text = frmImageSetEditor.AppTitle;

            // Localize dialog strings
            this.LocalizeDialogStrings();
        }

        private void LocalizeDialogStrings()
        {
            this.cmdOk.Text = SR.GetString("LiveTileViewDesigner_ImageSetEditor_cmdOk");
            this.cmdCancel.Text = SR.GetString("LiveTileViewDesigner_ImageSetEditor_cmdCancel");
            this.chkHighContrast.Text = SR.GetString("LiveTileViewDesigner_ImageSetEditor_chkHighContrast");
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, which runs OnClosing with this result
            // already set.
            this.DialogResult = (sender == this.cmdOk) ? DialogResult.OK : DialogResult.Cancel;
        }

        #endregion // Constructor

        #region OnCheckChanged
        private void OnCheckChanged(object sender, EventArgs e)
        {
            // Only chkHighContrast is wired to this handler, so the cast yields that control.
            UltraCheckEditor editor = sender as UltraCheckEditor;
            this.ImageSet.HighContrast = editor.Checked;
        }
        #endregion //OnCheckChanged

        #region OnSelectionChanged
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            UltraComboEditor text = sender as UltraComboEditor;
            object value = text.Value;

            // Anything that is not a Scale, including no selection, falls back to AllResolutions.
            Scale scale = value is Scale ? (Scale)value : Infragistics.Win.Design.LiveTileView.Scale.AllResolutions;
            this.ImageSet.ResolutionScale = scale;
        }
        #endregion //OnSelectionChanged

        #region UpdateStatusPanels
        private void UpdateStatusPanels()
        {
            // With no image set, the panels keep whatever they showed before.
            if (this.imageSet == null)
                return;

            Size size = this.imageSet.ImageSize;

            // The tooltip and icon are reset on every call, so a warning from an earlier state
            // does not linger.
            UltraStatusPanel panel = this.status.Panels["ImageSize"];
            panel.Text = String.Format("({0}, {1})", size.Width, size.Height);
            panel.ToolTipText = frmImageSetEditor.ImageSizePanelToolTip;
            panel.Appearance.Image = null;

            Image image = this.ImageSet.ImageResolved;

            // A warning shows when the scaling includes LoadAtExactResolutions and the resolved
            // image is smaller than the target size in either direction. For example, a 120x150
            // image against a (150, 150) size warns because 120 < 150.
            if (image != null
                &&
                (this.imageSet.Scaling & ImageSizeScaling.LoadAtExactResolutions) == ImageSizeScaling.LoadAtExactResolutions
                &&
                (image.Width < size.Width || image.Height < size.Height))
            {
                panel.Appearance.Image =  SystemIcons.Warning.ToBitmap(); 
                panel.ToolTipText = frmImageSetEditor.ImageSizePanelToolTip_Warning;
            }

            panel = this.status.Panels["ImageInfo"];

            // Without a resolved image the info panel is cleared, while the size panel still shows
            // the target size.
            if (image == null)
            {
                panel.Text = String.Empty;
                return;
            }

            StringBuilder sb = new StringBuilder();
            
            // This is empty for formats ToString does not recognize, and in that case the leading
            // entry is left out.
            String extension = ToString(image.RawFormat);
            
            if (String.IsNullOrEmpty(extension) == false)
                sb.AppendFormat("{0}; ", extension.ToString());

            // PhysicalDimension is a SizeF, in pixels for bitmaps and in hundredths of a
            // millimetre for metafiles. Ceiling rounds up, so 99.2 becomes 100.
            Size physSize = Size.Ceiling( image.PhysicalDimension);            

            // Together with the format name this gives text such as "Png; 64W x 64H;
            // Format32bppArgb".
            sb.AppendFormat("{0}W x {1}H; ", physSize.Width, physSize.Height);            
            sb.Append(image.PixelFormat);

            panel.Text = sb.ToString();
        }
        #endregion //UpdateStatusPanels

        #region ImageSet
        internal ImageSetWrapper ImageSet
        {
            get { return this.imageSet; }
        }
        #endregion //ImageSet

        #region OnImageSetPropChange
        private void OnImageSetPropChange(string propName, ref ImageCanvasDrawInfo before)
        {
            bool flagAsModified = true;

            if (propName == "HighContrast" ||
                propName == "ResolutionScale")
                flagAsModified = false;

            // The OR keeps the flag set once it is true, even if the edit is later undone, so OK
            // stays enabled from the first counted edit on.
            this.modified |= flagAsModified;
            this.cmdOk.Enabled = this.modified;

            if (this.imageSet != null)
            {
                // before holds the drawing state captured ahead of the change, which lets the
                // canvas animate from the old state to the new one.
                ImageCanvasDrawInfo newInfo = this.imageSet.ToDrawInfo();
                this.canvas.StartTransition(before, newInfo);
            }

            this.propertyGrid1.Refresh();
            this.UpdateStatusPanels();
        }
        #endregion //OnImageSetPropChange

        #region Value
        internal Infragistics.Win.UltraWinLiveTileView.MultiResolutionTileImageSet Value
        {
            get
            {
                // Closing through Cancel, through a No answer, or in any way other than OK yields
                // null.
                if (this.DialogResult != DialogResult.OK)
                    return null;

                return this.clone;
            }
        }
        #endregion // Value

        /// <summary>
        /// returns string for ImageFormat
        /// </summary>
        /// <param name="imageFormat">image format</param>
        /// <returns>name of image format</returns>
        private static String ToString(ImageFormat imageFormat)
        {
            // Formats are compared by Guid, so an ImageFormat instance taken from RawFormat
            // matches the static one for the same format.
            if (imageFormat.Guid == ImageFormat.Bmp.Guid)
                return "Bmp";
            else if (imageFormat.Guid == ImageFormat.Emf.Guid)
                return "Emf";
            else if (imageFormat.Guid == ImageFormat.Exif.Guid)
                return "Exif";
            else if (imageFormat.Guid == ImageFormat.Gif.Guid)
                return "Gif";
            else if (imageFormat.Guid == ImageFormat.Icon.Guid)
                return "Icon";
            else if (imageFormat.Guid == ImageFormat.Jpeg.Guid)
                return "Jpeg";
            else if (imageFormat.Guid == ImageFormat.Png.Guid)
                return "Png";
            else if (imageFormat.Guid == ImageFormat.Tiff.Guid)
                return "Tiff";
            else if (imageFormat.Guid == ImageFormat.Wmf.Guid)
                return "Wmf";

            // Any unlisted format, such as an in-memory bitmap, gives an empty string.
            return String.Empty;
        }               

        #region OnClosing

        protected override void OnClosing(CancelEventArgs e)
		{
			// An unmodified dialog closes without asking.
			if (this.modified)
			{
				// Closing through OK counts as Yes, and any other close asks Yes/No/Cancel. Cancel
				// keeps the dialog open, Yes turns the result into OK so Value returns the clone,
				// and No forces Cancel.
				DialogResult dr = (this.DialogResult == DialogResult.OK) ?
					DialogResult.OK : MessageBox.Show(frmImageSetEditor.SaveChanges, frmImageSetEditor.AppTitle, MessageBoxButtons.YesNoCancel);

				switch (dr)
				{
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
					case DialogResult.Yes:
						this.DialogResult = DialogResult.OK;
						break;
					case DialogResult.No:
						this.DialogResult = DialogResult.Cancel;
						break;
				}
			}

			// This runs after the decision, so Closing handlers see the event args after any
			// cancellation.
			base.OnClosing(e);
		}

		#endregion //OnClosing

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds designer-created components that are not child controls. The
				// base class disposes the child controls.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion //Dispose

		#region InitializeComponent

		/// <summary>
		/// Designer-generated layout. The Text values set here are replaced by InitializeUI and
		/// LocalizeDialogStrings, which run afterwards.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.status = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.chkHighContrast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdOk = new Infragistics.Win.Misc.UltraButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboResolutionScale = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.propertyGrid1 = new Infragistics.Shared.UltraPropPagePropertyGrid();
            this.canvas = new Infragistics.Win.Design.LiveTileView.ImageCanvas();
            ((System.ComponentModel.ISupportInitialize)(this.status)).BeginInit();
            this.pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboResolutionScale)).BeginInit();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Location = new System.Drawing.Point(0, 315);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(577, 25);
            this.status.TabIndex = 0;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.chkHighContrast);
            this.pnlControl.Controls.Add(this.cmdCancel);
            this.pnlControl.Controls.Add(this.cmdOk);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(0, 280);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(577, 35);
            this.pnlControl.TabIndex = 1;
            // 
            // chkHighContrast
            // 
            this.chkHighContrast.AutoSize = true;
            this.chkHighContrast.Location = new System.Drawing.Point(6, 9);
            this.chkHighContrast.Name = "chkHighContrast";
            this.chkHighContrast.Size = new System.Drawing.Size(88, 17);
            this.chkHighContrast.TabIndex = 5;
            this.chkHighContrast.Text = "High contrast";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.cmdCancel.Appearance = appearance1;
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCancel.Location = new System.Drawing.Point(492, 7);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.cmdOk.Appearance = appearance2;
            this.cmdOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdOk.Location = new System.Drawing.Point(412, 7);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.canvas);
            this.splitContainer1.Size = new System.Drawing.Size(577, 280);
            this.splitContainer1.SplitterDistance = 245;
            this.splitContainer1.SplitterWidth = 9;
            this.splitContainer1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboResolutionScale);
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 280);
            this.panel1.TabIndex = 0;
            // 
            // cboResolutionScale
            // 
            this.cboResolutionScale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboResolutionScale.Location = new System.Drawing.Point(5, 7);
            this.cboResolutionScale.Name = "cboResolutionScale";
            this.cboResolutionScale.Size = new System.Drawing.Size(238, 21);
            this.cboResolutionScale.TabIndex = 4;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.CommandsActiveLinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.propertyGrid1.CommandsDisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.propertyGrid1.CommandsLinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.propertyGrid1.Location = new System.Drawing.Point(5, 31);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(238, 249);
            this.propertyGrid1.TabIndex = 3;
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.SystemColors.ControlDark;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(323, 280);
            this.canvas.TabIndex = 0;
            // 
            // frmImageSetEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 340);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.status);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "frmImageSetEditor";
            this.Text = "ImageSet editor";
            ((System.ComponentModel.ISupportInitialize)(this.status)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighContrast)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboResolutionScale)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion //InitializeComponent
    }    
}
