/*
 * Builds one radial menu tool from what the user enters: a tool type, text, key, optional image
 * and the settings on that type's tab. Choosing a type in the combo selects the tab whose Key
 * equals the enum member name, and VerifyAddButtonEnabled runs again after every input that can
 * change whether Add is allowed. Clicking Add stores a freshly built tool in newTool; since Add
 * carries DialogResult.OK the form then closes, and FormClosing checks the key against the owning
 * designer form, cancelling on a duplicate. Window position and size are read from the current
 * user's registry on Load and written back on each close that is not cancelled.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.Win;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Win.UltraWinRadialMenu.Design;
using Microsoft.Win32;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraMessageBox;

namespace Infragistics.Win.Design.RadialMenu
{
	/// <summary>
	/// The dialog for adding one radial menu tool. After it closes with OK, NewTool holds the tool
	/// the user built.
	/// </summary>
	internal class AddNewToolDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The window position and size are stored under this key in the current user's registry
		/// hive.
		/// </summary>
		internal const string REG_KEY = @"Software\Infragistics\UltraWinRadialMenu\AddNewToolDialog";

		/// <summary>
		/// Passed as the designer argument to the type descriptor contexts that the list-item and
		/// image editors receive.
		/// </summary>
		private UltraRadialMenuDesigner radialMenuDesigner;
		/// <summary>
		/// Replaced on every Add click and exposed through NewTool; null until Add is first
		/// clicked.
		/// </summary>
		private RadialMenuTool newTool;
		/// <summary>
		/// Starts false, so the key follows the text from the first character typed into the text
		/// box.
		/// </summary>
		private bool toolKeyModifiedByUser = false;

		/// <summary>
		/// Every ToolType member, ordered by value. It drives both the combo items and the
		/// description label lookup, so a new member shows up in both places.
		/// </summary>
		private ToolType[] toolTypes = (ToolType[]) Enum.GetValues( typeof( ToolType ) );

		/// <summary>
		/// Two separate editor instances, one per tab, so the Numeric and NumericGauge settings are
		/// kept apart while the user switches types.
		/// </summary>
		private NumericToolEditor numericToolEditor;
		private NumericToolEditor numericGaugeToolEditor;

		/// <summary>
		/// Null until Edit Items is first clicked; CreateNewTool passes it to a List tool only when
		/// it exists.
		/// </summary>
		private ValueList valueListForListTool;

		/// <summary>
		/// Created in InitializeComponent; the tooltip manager is registered with it, and Dispose
		/// disposes it.
		/// </summary>
		private System.ComponentModel.IContainer components;

	    #region Embedded Designer Controls
		private Panel pnlBottom;
		private Infragistics.Win.Misc.UltraButton btnAdd;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboToolType;
		private Infragistics.Win.Misc.UltraLabel lblToolType;
		private Infragistics.Win.Misc.UltraLabel lblText;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtText;
		private Infragistics.Win.Misc.UltraLabel lblKey;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKey;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCheckableButton;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionButton;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionColor;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionNumeric;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionList;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionFontNameList;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optOneNoteMxColors;
		private Infragistics.Win.Misc.UltraGroupBox ugbColorCategories;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHighlight;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFont;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFill;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optSimpleColors;
		private Panel pnlNumericToolEditor;
		private Panel pnlNumericGaugeEditor;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionNumericGauge;
		private Infragistics.Win.Misc.UltraLabel lblToolTypeDescriptionColorWell;
		private Infragistics.Win.Misc.UltraLabel lblColorWellColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorWellColor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCheckableColorWell;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private Misc.UltraLabel lblImagePreview;
		private Infragistics.Win.Misc.UltraButton btnEditListItems;
		private Infragistics.Win.Misc.UltraButton btnEditImage;
        #endregion //Embedded Designer Controls

		/// <summary>
		/// The order matters. InitializeComponent creates the controls and wires their handlers.
		/// The string and UI setup that follow fill those controls, and the value changes they make
		/// go through the handlers already wired.
		/// </summary>
		public AddNewToolDialog( UltraRadialMenuDesigner radialMenuDesigner )
		{
			this.radialMenuDesigner = radialMenuDesigner;

			InitializeComponent();

			this.InitializeDialogStrings();
			this.InitializeUI();

			RadialMenuDesignerUtilities.SetStyleLibraryName( this );
		}

		/// <summary>
		/// Called from Load, so the saved bounds replace the designer's default size before the
		/// form is shown.
		/// </summary>
		private void ApplySettingsFromRegistry()
		{
			RegistryKey key = null;

			try {
				key = Registry.CurrentUser.OpenSubKey( REG_KEY );

				if ( key != null ) {
					// Values missing from the registry fall back to the current bounds. A saved
					// position is used only if it falls on a screen that exists now, so a monitor
					// that has been removed does not leave the dialog off screen.
					int x = Convert.ToInt32( key.GetValue( "DialogX", this.Left ) );
					int y = Convert.ToInt32( key.GetValue( "DialogY", this.Top ) );
					System.Drawing.Point location = new System.Drawing.Point( x, y );

					// For example, a point saved as (-1500, 200) on a monitor to the left that is
					// no longer attached: FromPoint returns the nearest screen, its bounds do not
					// contain the point, and the form keeps its default location.
					System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromPoint( location );
					if ( screen.Bounds.Contains( location ) ) {
						this.Location = location;
					}
					
					int width = Convert.ToInt32( key.GetValue( "DialogWidth", this.Width ) );
					int height = Convert.ToInt32( key.GetValue( "DialogHeight", this.Height ) );
					// Size is restored as ClientSize because SaveSettingsToRegistry stores
					// ClientSize. Storing one and restoring the other would make the window creep
					// in size each time it is opened.
					this.ClientSize = new System.Drawing.Size( width, height );
				}
			}
			finally {
				// Runs in finally, so the key is closed even when a stored value fails to convert.
				if ( key != null ) {
					key.Close();
				}
			}
		}

		/// <summary>
		/// Called only from FormClosing, on each close except one cancelled for a duplicate key.
		/// Integers are written, which Convert.ToInt32 reads back in ApplySettingsFromRegistry.
		/// </summary>
		private void SaveSettingsToRegistry()
		{
			RegistryKey key = null;

			try {
				// CreateSubKey opens the key, creating it if it is absent, so the first save works
				// when no settings exist yet.
				key = Registry.CurrentUser.CreateSubKey( REG_KEY );

				if ( key != null ) {
					key.SetValue( "DialogX", this.Location.X );
					key.SetValue( "DialogY", this.Location.Y );

					key.SetValue( "DialogWidth", this.ClientSize.Width );
					key.SetValue( "DialogHeight", this.ClientSize.Height );
				}
			}
			finally {
				if ( key != null ) {
					key.Close();
				}
			}
		}

		#region Create New Tool

		/// <summary>
		/// Reads the text, key and image shared by all tabs, then builds the tool for the chosen
		/// type. Each call returns a new instance, so a second Add after a rejected key replaces
		/// the earlier tool.
		/// </summary>
		private RadialMenuTool CreateNewTool()
		{
			// The cast relies on Add being enabled only while the combo holds a ToolType, which
			// VerifyAddButtonEnabled enforces.
			ToolType toolType = (ToolType) this.cboToolType.Value;
			string toolKey = this.txtKey.Text;
			string toolText = this.txtText.Text;
			System.Windows.Forms.ImageList imageList = this.GetImageList();
			// The preview label holds the picked image, which may be an index into the menu's
			// ImageList, so the image is resolved against that list here.
			System.Drawing.Image image = this.lblImagePreview.Appearance.GetImage( imageList );

			RadialMenuTool newTool;

			switch ( toolType ) {
				case ToolType.Button:
					newTool = new RadialMenuTool( toolKey );
					newTool.Text = toolText;
					newTool.ToolSettings.Appearance.Image = image;
					newTool.Checkable = this.chkCheckableButton.Checked;
					break;
				
				case ToolType.Color: {
					// The two option sets act as one radio group: each clears the other when
					// chosen, so a non-null OneNoteMx value means that style is selected and a
					// null one means the simple style.
					if ( this.optOneNoteMxColors.Value != null ) {
						OneNoteMxColorCategories colorCategories = this.GetOneNoteMxColorCategories();
						newTool = UltraRadialMenu.CreateOneNoteMxColorTool( toolKey, colorCategories );
					}
					else {
						// The simple style always passes 8 to CreateROYGBIVColorTool; the dialog
						// has no control for this number.
						newTool = UltraRadialMenu.CreateROYGBIVColorTool( toolKey, 8 );
					}

					newTool.Text = toolText;
					newTool.ToolSettings.Appearance.Image = image;
				}
					break;

				case ToolType.Numeric:
					// The third argument is false here and true for NumericGauge. Otherwise both
					// types are built by the same editor class, each from its own instance.
					newTool = this.numericToolEditor.CreateNumericTool( toolKey, toolText, false );
					newTool.ToolSettings.Appearance.Image = image;
					break;

				case ToolType.List:
					newTool = new RadialMenuListTool();
					newTool.Key = toolKey;
					newTool.Text = toolText;
					newTool.ToolSettings.Appearance.Image = image;

					if ( this.valueListForListTool != null ) {
						RadialMenuListTool list = (RadialMenuListTool) newTool;
						list.ValueList = valueListForListTool;
						// The list is handed over to the new tool. The field is cleared only when
						// the dialog closes with that tool, so an Add that is rejected and tried
						// again keeps the edited items.
					}
					break;

				case ToolType.FontNameList:
					newTool = new RadialMenuFontListTool( toolKey );
					newTool.Text = toolText;
					newTool.ToolSettings.Appearance.Image = image;
					break;

				case ToolType.NumericGauge:
					newTool = this.numericGaugeToolEditor.CreateNumericTool( toolKey, toolText, true );
					// Unlike the other types, NumericGauge and ColorWell tools get no image. The
					// image controls are hidden for their tabs in
					// ultraTabControl1_SelectedTabChanged.
					break;

				case ToolType.ColorWell:
					// The colour comes from the picker, which starts as Red in
					// InitializeComponent. Checkable starts checked for this type but unchecked
					// for Button.
					newTool = new RadialMenuColorWellTool( toolKey, this.ucpColorWellColor.Color );
					newTool.Checkable = this.chkCheckableColorWell.Checked;
					newTool.Text = toolText;
					break;

				default:
					newTool = null;
					break;
			}

			return newTool;
		}

		#endregion // Create New Tool

		/// <summary>
		/// Used both for resolving the preview image and by the image editor, so both see the same
		/// list.
		/// </summary>
		private System.Windows.Forms.ImageList GetImageList()
		{
			// Owner is set only when the dialog is shown with a RadialMenuDesignerForm as owner.
			// Without one there is no ImageList and no duplicate-key check.
			var owningForm = this.OwningForm;
			if ( owningForm == null )
				return null;

			return owningForm.RadialMenu.ImageList;
		}

		private OneNoteMxColorCategories GetOneNoteMxColorCategories()
		{
			// Starts at no categories; each checked box ORs in its flag, so all three checked give
			// BackColor | ForeColor | Highlight.
			OneNoteMxColorCategories categories = 0;

			if ( this.chkFill.Checked )
				categories |= OneNoteMxColorCategories.BackColor;
			if ( this.chkFont.Checked )
				categories |= OneNoteMxColorCategories.ForeColor;
			if ( this.chkHighlight.Checked )
				categories |= OneNoteMxColorCategories.Highlight;

			return categories;
		}

		/// <summary>
		/// Controls.Find with true searches nested controls, so labels inside tab pages are found.
		/// The first match is returned, or null when none is found or it is not an UltraLabel.
		/// </summary>
		private UltraLabel GetToolTypeDescriptionLabel( ToolType toolType )
		{
			// Labels are found by control name built from the enum member name, e.g.
			// ToolType.ColorWell gives "lblToolTypeDescriptionColorWell". Renaming a label or a
			// member breaks the match and leaves the text unset, with no error.
			string key = string.Format( "lblToolTypeDescription{0}", toolType.ToString() );
			Control[] controls = this.Controls.Find( key, true );
			UltraLabel lbl = controls != null && controls.Length > 0 ? controls[0] as UltraLabel : null;
			return lbl;
		}

		/// <summary>
		/// Subscribes with true and unsubscribes with false; InitializeUI and Dispose each call it
		/// once, keeping the two in pairs.
		/// </summary>
		private void HookEvents( bool hook )
		{
			if ( hook ) {
				((INotifyPropertyChanged)this.numericGaugeToolEditor).PropertyChanged += AddNewToolDialog_PropertyChanged;
			}
			else {
				((INotifyPropertyChanged)this.numericGaugeToolEditor).PropertyChanged -= AddNewToolDialog_PropertyChanged;
			}
		}

		/// <summary>
		/// Replaces the designer's text with localized resources. The description resource key
		/// follows the same naming pattern as the labels; for example, ToolType.List reads
		/// "RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_List". Types with no matching
		/// label are skipped.
		/// </summary>
		private void InitializeDialogStrings()
		{
			this.lblToolType.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ToolType" );
			this.lblKey.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_Key" );
			this.lblText.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_Text" );
			this.chkCheckableButton.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_IsCheckable" );
			this.chkCheckableColorWell.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_IsCheckable" );

			this.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_Title" );
			this.btnAdd.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_AddButton" );
			this.btnClose.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_CloseButton" );

			foreach ( ToolType toolType in toolTypes ) {
				string key = string.Format( "RadialMenuDesigner_AddNewToolDialog_ToolTypeDescription_{0}", toolType.ToString() );
				var label = this.GetToolTypeDescriptionLabel( toolType );
				if ( label != null )
					label.Text = Shared.SR.GetString( key );
			}

			// Each option set holds a single item, added in InitializeComponent, so index 0 is its
			// only option.
			this.optOneNoteMxColors.Items[0].DisplayText = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_OneNoteMxStyle" );
			this.optSimpleColors.Items[0].DisplayText = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_SimpleStyle" );

			this.ugbColorCategories.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_ColorToolCategories" );
			this.chkFill.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_Fill" );
			this.chkFont.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_Font" );
			this.chkHighlight.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorTool_Highlight" );
			this.btnEditListItems.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ListTool_EditListItemsButton" );
			this.btnEditImage.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_EditImageButton" );
			this.lblColorWellColor.Text = Shared.SR.GetString( "RadialMenuDesigner_AddNewToolDialog_ColorWellTool_ColorLabel" );
		}

		/// <summary>
		/// Each combo item stores the enum value as its data and a localized name as its display
		/// text, so cboToolType.Value is a ToolType whenever a listed item is chosen.
		/// </summary>
		private void InitializeUI()
		{
			foreach ( ToolType toolType in toolTypes ) {
				this.cboToolType.Items.Add( toolType, RadialMenuDesignerUtilities.GetLocalizedString( toolType ) );
			}

			// Set the initial value of the Tool Type editor.
			this.cboToolType.Value = ToolType.Button;

			// Selecting the OneNoteMx option clears the simple option through
			// optOneNoteMxColors_ValueChanged, so the colour tab opens with exactly one style
			// chosen.
			this.optOneNoteMxColors.Value = this.optOneNoteMxColors.Items[0].DataValue;

			// Both editors are created here rather than in InitializeComponent and docked to fill
			// placeholder panels on their tabs. CreateNewTool relies on both being non-null.
			this.numericToolEditor = new NumericToolEditor();
			this.pnlNumericToolEditor.Controls.Add( this.numericToolEditor );
			this.numericToolEditor.Dock = DockStyle.Fill;

            this.numericGaugeToolEditor = new NumericToolEditor();
			this.pnlNumericGaugeEditor.Controls.Add( this.numericGaugeToolEditor );
			this.numericGaugeToolEditor.Dock = DockStyle.Fill;

			// Only the gauge editor is hooked, because only the gauge type's Add state depends on
			// it; Dispose unhooks it.
			this.HookEvents( true );
		}

		/// <summary>
		/// The single place that decides whether Add is enabled. It is called from Load, from type
		/// and colour-style changes, from the category check boxes and from the gauge editor's
		/// PropertyChanged. Any value that is not a ToolType, null included, disables Add.
		/// </summary>
		private void VerifyAddButtonEnabled()
		{
			if ( !( this.cboToolType.Value is ToolType ) ) {
				this.btnAdd.Enabled = false;
				return;
			}

			switch ( (ToolType) this.cboToolType.Value ) {
				case ToolType.Button:
				case ToolType.Numeric:
				case ToolType.FontNameList:
				case ToolType.ColorWell:
					this.btnAdd.Enabled = true;
					break;

				case ToolType.Color:
					if ( this.optOneNoteMxColors.Value != null ) {
						OneNoteMxColorCategories categories = this.GetOneNoteMxColorCategories();
						// A OneNoteMx colour tool needs at least one category. With Fill, Font and
						// Highlight all cleared the flags are None and Add is disabled.
						this.btnAdd.Enabled = categories != OneNoteMxColorCategories.None;
					}
					else {
						this.btnAdd.Enabled = true;
					}
					break;

				case ToolType.NumericGauge:
					// A gauge can be added only when the embedded editor reports it can create
					// one. Its PropertyChanged event, hooked in HookEvents, triggers this check
					// again.
					this.btnAdd.Enabled = this.numericGaugeToolEditor.CanCreateGauge;
					break;

				// A List tool can always be added, with or without edited items.
				case ToolType.List:
					this.btnAdd.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Null when the dialog has no owner or its owner is some other form type. GetImageList and
		/// the duplicate-key check both depend on it.
		/// </summary>
		private RadialMenuDesignerForm OwningForm { get { return this.Owner as RadialMenuDesignerForm; } }

		#region Properties

		/// <summary>
		/// The caller reads this after the dialog returns OK; by then FormClosing has let the close
		/// go ahead.
		/// </summary>
		public RadialMenuTool NewTool { get { return this.newTool; } }

		#endregion  // Properties

		#region Event Handlers

		private void AddNewToolDialog_Load( object sender, EventArgs e )
		{
			this.ApplySettingsFromRegistry();
			// Add is first enabled or disabled here, once the controls and the initial tool type
			// are in place.
			this.VerifyAddButtonEnabled();
		}

		/// <summary>
		/// Closing comes from the button's DialogResult of Cancel. The form's CancelButton also
		/// maps Escape to this button.
		/// </summary>
		private void btnClose_Click( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Add has DialogResult OK, so this click also closes the form, and the tool built here is
		/// then checked in FormClosing.
		/// </summary>
		private void btnAdd_Click( object sender, EventArgs e )
		{
			this.newTool = this.CreateNewTool();
		}

		/// <summary>
		/// Setting txtKey.Text from code, as txtText_TextChanged does, raises no KeyPress, so the
		/// copied text does not set the flag.
		/// </summary>
		private void txtKey_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			this.toolKeyModifiedByUser = true;
		}

		private void txtText_TextChanged( object sender, EventArgs e )
		{
			// The key follows the text only until the user types in the key box. For example, text
			// "&Save" gives key "Save", because the ampersand only marks a mnemonic. A KeyPress
			// sets the flag for good; the key stops following even if the box is later cleared.
			if ( this.toolKeyModifiedByUser == false ) {
				this.txtKey.Text = this.txtText.Text.Replace( "&", string.Empty );
			}
		}

		/// <summary>
		/// A value that is not a ToolType only updates the Add state; no tab is selected for it.
		/// </summary>
		private void cboToolType_ValueChanged( object sender, EventArgs e )
		{
			UltraComboEditor comboEditor = (UltraComboEditor) sender;
			if ( !( comboEditor.Value is ToolType ) ) {
				this.VerifyAddButtonEnabled();
				return;
			}
			ToolType toolType = (ToolType) comboEditor.Value;

			// The tab is looked up by the enum member's name, so every ToolType member needs a tab
			// whose Key matches it exactly. A member without one makes the indexer fail when that
			// type is chosen.
			this.ultraTabControl1.Tabs[ toolType.ToString() ].Selected = true;
			this.VerifyAddButtonEnabled();
		}

		/// <summary>
		/// Clearing the other set raises its ValueChanged. That handler sees a null value and
		/// clears nothing in return, so the pair does not loop.
		/// </summary>
		private void optOneNoteMxColors_ValueChanged( object sender, EventArgs e )
		{
			UltraOptionSet os = (UltraOptionSet) sender;

			if ( os.Value != null ) {
				this.optSimpleColors.Value = null;
			}

			VerifyAddButtonEnabled();
		}

		/// <summary>
		/// Mirrors optOneNoteMxColors_ValueChanged. Choosing Simple also clears OneNoteMx, which
		/// makes VerifyAddButtonEnabled ignore the category check boxes.
		/// </summary>
		private void optSimpleColors_ValueChanged( object sender, EventArgs e )
		{
			UltraOptionSet os = (UltraOptionSet) sender;

			if ( os.Value != null ) {
				this.optOneNoteMxColors.Value = null;
			}

			VerifyAddButtonEnabled();
		}

		/// <summary>
		/// Fill, Font and Highlight all share this handler, wired in InitializeComponent.
		/// </summary>
		private void chkColorCategories_CheckedChanged( object sender, EventArgs e ) { this.VerifyAddButtonEnabled(); }

		/// <summary>
		/// Raised only by the gauge editor, the one editor hooked in HookEvents.
		/// </summary>
		private void AddNewToolDialog_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e ) { this.VerifyAddButtonEnabled(); }

		private void btnEditListItems_Click( object sender, EventArgs e )
		{
			// The ValueList is created on first use and kept between edits, so items typed in
			// separate editor sessions add up until a List tool takes them.
			if ( this.valueListForListTool == null )
				this.valueListForListTool = new Infragistics.Win.ValueList();

			// The editor's return value is not kept. CreateNewTool later hands the whole
			// valueListForListTool to the tool.
			ItemsUITypeEditor editor = new ItemsUITypeEditor();
			ListToolTypeDescriptorContext context = new ListToolTypeDescriptorContext(
				this.valueListForListTool, null, this.radialMenuDesigner );
			editor.EditValue( context, context, this.valueListForListTool.ValueListItems );
		}

		/// <summary>
		/// The preview's ImageList is set first, so an image the editor returns as an index into
		/// the menu's list can be resolved for display.
		/// </summary>
		private void btnEditImage_Click( object sender, EventArgs e )
		{
			var imageList = this.GetImageList();
			this.lblImagePreview.ImageList = imageList;

			ImageEditorWithImageList editor = new ImageEditorWithImageList( imageList );
            AppearanceImageTypeDescriptorContext context = new AppearanceImageTypeDescriptorContext( this.lblImagePreview, null, this.radialMenuDesigner );

			// The editor returns the chosen image, or the old one if the edit is cancelled, so the
			// preview keeps its image unless a new one is picked.
			this.lblImagePreview.Appearance.Image = editor.EditValue( context, context, this.lblImagePreview.Appearance.Image );

			var image = this.lblImagePreview.Appearance.GetImage( imageList );
			// The preview is resized to the chosen image's size. When no image resolves, the
			// previous ImageSize stays.
			if ( image != null )
				this.lblImagePreview.ImageSize = image.Size;
		}
		#endregion //Event Handlers

		/// <summary>
		/// Only the image controls depend on the tab. Keys other than the seven listed fall to the
		/// default branch and keep image editing available.
		/// </summary>
		private void ultraTabControl1_SelectedTabChanged( object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e )
		{
			UltraTabControl tabControl = (UltraTabControl) sender;

			switch ( tabControl.SelectedTab.Key ) {
				case "Button":
                case "Color":
                case "Numeric":
                case "List":
                case "FontNameList":
                    this.btnEditImage.Enabled = true;
					this.lblImagePreview.Visible = true;
					break;

				case "NumericGauge":
				case "ColorWell":
					this.btnEditImage.Enabled = false;
					this.lblImagePreview.Visible = false;
					break;

				default:
					this.btnEditImage.Enabled = true;
					this.lblImagePreview.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Closes other than OK skip the key check but still save the window bounds.
		/// </summary>
		private void AddNewToolDialog_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( this.DialogResult == DialogResult.OK ) {
				// NewTool comes from btnAdd_Click, which runs before the form closes, so on OK it
				// is set. If CreateNewTool reached its default branch it would be null here.
				string key = this.NewTool.Key;

				RadialMenuDesignerForm owningForm = this.OwningForm;
				if ( owningForm != null ) {
					System.Exception ex;
					// The result comes back through the out parameter. Any non-null exception is
					// shown to the user as the duplicate-key message.
					owningForm.ValidateKeyDoesNotExist( key, out ex );

					if ( ex != null ) {
						string title = Shared.SR.GetString( "RadialMenuDesigner_NewToolDialog_ToolCouldNotBeAdded_Title" );
						string errorMessage = Shared.SR.GetString( "RadialMenuDesigner_NewToolDialog_DuplicateKey_Text", key );

						UltraMessageBoxManager.Show( this, errorMessage, title );
						// Cancelling keeps the dialog open so the user can change the key.
						// Returning here also skips saving the window position, which is written
						// only when the dialog actually closes.
						e.Cancel = true;
						return;
					}
				}

				// The edited list now belongs to the new tool.
				this.valueListForListTool = null;
            }

			this.SaveSettingsToRegistry();
		}

		/// <summary>
		/// Unhooks the gauge editor before the container is disposed, and then base disposal
		/// releases the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				if ( this.components != null ) {
					// Unhooking sits inside the components check; it runs only when the designer
					// container was created, which InitializeComponent always does.
					this.HookEvents( false );

					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets defaults that the rest of the class relies on: all three colour categories checked,
		/// the OneNoteMx option preselected, ColorWell checkable and Red, and Add and Close
		/// carrying DialogResult OK and Cancel. Tab Keys must equal the ToolType member names for
		/// cboToolType_ValueChanged to find them. The NumericGauge tab uses ultraTabPageControl7
		/// and the ColorWell tab uses ultraTabPageControl6. Every event handler in this class is
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ValueListItem valueListItem1 = new ValueListItem();
			ValueListItem valueListItem2 = new ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AddNewToolDialog ) );
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			UltraTab ultraTab1 = new UltraTab();
			UltraTab ultraTab2 = new UltraTab();
			UltraTab ultraTab3 = new UltraTab();
			UltraTab ultraTab4 = new UltraTab();
			UltraTab ultraTab5 = new UltraTab();
			UltraTab ultraTab6 = new UltraTab();
			UltraTab ultraTab7 = new UltraTab();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkCheckableButton = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblToolTypeDescriptionButton = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugbColorCategories = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkHighlight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkFont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkFill = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.optSimpleColors = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.optOneNoteMxColors = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lblToolTypeDescriptionColor = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlNumericToolEditor = new System.Windows.Forms.Panel();
			this.lblToolTypeDescriptionNumeric = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnEditListItems = new Infragistics.Win.Misc.UltraButton();
			this.lblToolTypeDescriptionList = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblToolTypeDescriptionFontNameList = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlNumericGaugeEditor = new System.Windows.Forms.Panel();
			this.lblToolTypeDescriptionNumericGauge = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkCheckableColorWell = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucpColorWellColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.lblToolTypeDescriptionColorWell = new Infragistics.Win.Misc.UltraLabel();
			this.lblColorWellColor = new Infragistics.Win.Misc.UltraLabel();
			this.txtKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblKey = new Infragistics.Win.Misc.UltraLabel();
			this.txtText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblText = new Infragistics.Win.Misc.UltraLabel();
			this.cboToolType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblToolType = new Infragistics.Win.Misc.UltraLabel();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.btnAdd = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.lblImagePreview = new Infragistics.Win.Misc.UltraLabel();
			this.btnEditImage = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckableButton)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbColorCategories)).BeginInit();
			this.ugbColorCategories.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHighlight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFont)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optSimpleColors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optOneNoteMxColors)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraTabPageControl7.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckableColorWell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpColorWellColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboToolType)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add( this.chkCheckableButton );
			this.ultraTabPageControl1.Controls.Add( this.lblToolTypeDescriptionButton );
			this.ultraTabPageControl1.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size( 331, 319 );
			// 
			// chkCheckableButton
			// 
			this.chkCheckableButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkCheckableButton.Location = new System.Drawing.Point( 3, 52 );
			this.chkCheckableButton.Name = "chkCheckableButton";
			this.chkCheckableButton.Size = new System.Drawing.Size( 329, 22 );
			this.chkCheckableButton.TabIndex = 14;
			this.chkCheckableButton.Text = "Is Checkable";
			// 
			// lblToolTypeDescriptionButton
			// 
			this.lblToolTypeDescriptionButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionButton.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionButton.Name = "lblToolTypeDescriptionButton";
			this.lblToolTypeDescriptionButton.Size = new System.Drawing.Size( 331, 46 );
			this.lblToolTypeDescriptionButton.TabIndex = 13;
			this.lblToolTypeDescriptionButton.Text = "A basic button tool. May be checkable.";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add( this.ugbColorCategories );
			this.ultraTabPageControl2.Controls.Add( this.optSimpleColors );
			this.ultraTabPageControl2.Controls.Add( this.optOneNoteMxColors );
			this.ultraTabPageControl2.Controls.Add( this.lblToolTypeDescriptionColor );
			this.ultraTabPageControl2.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size( 331, 319 );
			// 
			// ugbColorCategories
			// 
			this.ugbColorCategories.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ugbColorCategories.Controls.Add( this.chkHighlight );
			this.ugbColorCategories.Controls.Add( this.chkFont );
			this.ugbColorCategories.Controls.Add( this.chkFill );
			this.ugbColorCategories.Location = new System.Drawing.Point( 31, 92 );
			this.ugbColorCategories.Name = "ugbColorCategories";
			this.ugbColorCategories.Size = new System.Drawing.Size( 297, 104 );
			this.ugbColorCategories.TabIndex = 23;
			this.ugbColorCategories.Text = "Color Categories";
			// 
			// chkHighlight
			// 
			this.chkHighlight.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkHighlight.Checked = true;
			this.chkHighlight.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHighlight.Location = new System.Drawing.Point( 6, 73 );
			this.chkHighlight.Name = "chkHighlight";
			this.chkHighlight.Size = new System.Drawing.Size( 285, 22 );
			this.chkHighlight.TabIndex = 24;
			this.chkHighlight.Text = "Highlight";
			this.chkHighlight.CheckedChanged += new System.EventHandler( this.chkColorCategories_CheckedChanged );
			// 
			// chkFont
			// 
			this.chkFont.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkFont.Checked = true;
			this.chkFont.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFont.Location = new System.Drawing.Point( 6, 45 );
			this.chkFont.Name = "chkFont";
			this.chkFont.Size = new System.Drawing.Size( 285, 22 );
			this.chkFont.TabIndex = 23;
			this.chkFont.Text = "Font";
			this.chkFont.CheckedChanged += new System.EventHandler( this.chkColorCategories_CheckedChanged );
			// 
			// chkFill
			// 
			this.chkFill.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkFill.Checked = true;
			this.chkFill.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFill.Location = new System.Drawing.Point( 6, 19 );
			this.chkFill.Name = "chkFill";
			this.chkFill.Size = new System.Drawing.Size( 285, 22 );
			this.chkFill.TabIndex = 22;
			this.chkFill.Text = "Fill";
			this.chkFill.CheckedChanged += new System.EventHandler( this.chkColorCategories_CheckedChanged );
			// 
			// optSimpleColors
			// 
			this.optSimpleColors.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = "Simple";
			valueListItem1.DisplayText = "Simple";
			this.optSimpleColors.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem1} );
			this.optSimpleColors.Location = new System.Drawing.Point( 10, 202 );
			this.optSimpleColors.Name = "optSimpleColors";
			this.optSimpleColors.Size = new System.Drawing.Size( 383, 29 );
			this.optSimpleColors.TabIndex = 21;
			this.optSimpleColors.ValueChanged += new System.EventHandler( this.optSimpleColors_ValueChanged );
			// 
			// optOneNoteMxColors
			// 
			this.optOneNoteMxColors.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem2.DataValue = "OneNoteMx";
			valueListItem2.DisplayText = "OneNoteMx Style";
			this.optOneNoteMxColors.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem2} );
			this.optOneNoteMxColors.Location = new System.Drawing.Point( 10, 70 );
			this.optOneNoteMxColors.Name = "optOneNoteMxColors";
			this.optOneNoteMxColors.Size = new System.Drawing.Size( 383, 29 );
			this.optOneNoteMxColors.TabIndex = 20;
			this.optOneNoteMxColors.ValueChanged += new System.EventHandler( this.optOneNoteMxColors_ValueChanged );
			// 
			// lblToolTypeDescriptionColor
			// 
			this.lblToolTypeDescriptionColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionColor.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionColor.Name = "lblToolTypeDescriptionColor";
			this.lblToolTypeDescriptionColor.Size = new System.Drawing.Size( 331, 64 );
			this.lblToolTypeDescriptionColor.TabIndex = 19;
			this.lblToolTypeDescriptionColor.Text = "A color tool. The user can drill down and select a color. May contain multiple ca" +
				"tegories like the OneNoteMx color tool, or be a simple color tool with a single " +
				"list of colors.";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add( this.pnlNumericToolEditor );
			this.ultraTabPageControl3.Controls.Add( this.lblToolTypeDescriptionNumeric );
			this.ultraTabPageControl3.Location = new System.Drawing.Point( 0, 0 );
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size( 331, 319 );
			// 
			// pnlNumericToolEditor
			// 
			this.pnlNumericToolEditor.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pnlNumericToolEditor.Location = new System.Drawing.Point( 0, 54 );
			this.pnlNumericToolEditor.Name = "pnlNumericToolEditor";
			this.pnlNumericToolEditor.Size = new System.Drawing.Size( 330, 257 );
			this.pnlNumericToolEditor.TabIndex = 22;
			// 
			// lblToolTypeDescriptionNumeric
			// 
			this.lblToolTypeDescriptionNumeric.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionNumeric.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionNumeric.Name = "lblToolTypeDescriptionNumeric";
			this.lblToolTypeDescriptionNumeric.Size = new System.Drawing.Size( 331, 46 );
			this.lblToolTypeDescriptionNumeric.TabIndex = 21;
			this.lblToolTypeDescriptionNumeric.Text = "A numeric tool that maintains a value. A numeric gauge will be created under this" +
				" tool to allow the user to choose a value.";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add( this.btnEditListItems );
			this.ultraTabPageControl4.Controls.Add( this.lblToolTypeDescriptionList );
			this.ultraTabPageControl4.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size( 331, 319 );
			// 
			// btnEditListItems
			// 
			appearance1.ForeColor = System.Drawing.Color.White;
			appearance1.ForeColorDisabled = System.Drawing.Color.White;
			appearance1.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance1.ImageBackground" ) ) );
			appearance1.ImageBackgroundDisabled = ( (System.Drawing.Image) ( resources.GetObject( "appearance1.ImageBackgroundDisabled" ) ) );
			this.btnEditListItems.Appearance = appearance1;
			this.btnEditListItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			appearance2.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance2.ImageBackground" ) ) );
			this.btnEditListItems.HotTrackAppearance = appearance2;
			this.btnEditListItems.Location = new System.Drawing.Point( 3, 52 );
			this.btnEditListItems.Name = "btnEditListItems";
			this.btnEditListItems.ShowOutline = false;
			this.btnEditListItems.Size = new System.Drawing.Size( 116, 24 );
			this.btnEditListItems.TabIndex = 16;
			this.btnEditListItems.Text = "Edit Items...";
			this.btnEditListItems.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnEditListItems.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnEditListItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnEditListItems.Click += new System.EventHandler( this.btnEditListItems_Click );
			// 
			// lblToolTypeDescriptionList
			// 
			this.lblToolTypeDescriptionList.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionList.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionList.Name = "lblToolTypeDescriptionList";
			this.lblToolTypeDescriptionList.Size = new System.Drawing.Size( 331, 46 );
			this.lblToolTypeDescriptionList.TabIndex = 14;
			this.lblToolTypeDescriptionList.Text = "A list tool. Drilling down into the list will show the user a rectangular list of" +
				" values to choose from.";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add( this.lblToolTypeDescriptionFontNameList );
			this.ultraTabPageControl5.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size( 331, 319 );
			// 
			// lblToolTypeDescriptionFontNameList
			// 
			this.lblToolTypeDescriptionFontNameList.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionFontNameList.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionFontNameList.Name = "lblToolTypeDescriptionFontNameList";
			this.lblToolTypeDescriptionFontNameList.Size = new System.Drawing.Size( 331, 46 );
			this.lblToolTypeDescriptionFontNameList.TabIndex = 14;
			this.lblToolTypeDescriptionFontNameList.Text = "A special type of List tool that shows a list of fonts installed on the system.";
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add( this.pnlNumericGaugeEditor );
			this.ultraTabPageControl7.Controls.Add( this.lblToolTypeDescriptionNumericGauge );
			this.ultraTabPageControl7.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size( 331, 319 );
			// 
			// pnlNumericGaugeEditor
			// 
			this.pnlNumericGaugeEditor.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pnlNumericGaugeEditor.Location = new System.Drawing.Point( 0, 83 );
			this.pnlNumericGaugeEditor.Name = "pnlNumericGaugeEditor";
			this.pnlNumericGaugeEditor.Size = new System.Drawing.Size( 330, 233 );
			this.pnlNumericGaugeEditor.TabIndex = 25;
			// 
			// lblToolTypeDescriptionNumericGauge
			// 
			this.lblToolTypeDescriptionNumericGauge.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionNumericGauge.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionNumericGauge.Name = "lblToolTypeDescriptionNumericGauge";
			this.lblToolTypeDescriptionNumericGauge.Size = new System.Drawing.Size( 331, 77 );
			this.lblToolTypeDescriptionNumericGauge.TabIndex = 22;
			this.lblToolTypeDescriptionNumericGauge.Text = resources.GetString( "lblToolTypeDescriptionNumericGauge.Text" );
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add( this.chkCheckableColorWell );
			this.ultraTabPageControl6.Controls.Add( this.ucpColorWellColor );
			this.ultraTabPageControl6.Controls.Add( this.lblToolTypeDescriptionColorWell );
			this.ultraTabPageControl6.Controls.Add( this.lblColorWellColor );
			this.ultraTabPageControl6.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size( 331, 319 );
			// 
			// chkCheckableColorWell
			// 
			this.chkCheckableColorWell.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkCheckableColorWell.Checked = true;
			this.chkCheckableColorWell.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCheckableColorWell.Location = new System.Drawing.Point( 4, 127 );
			this.chkCheckableColorWell.Name = "chkCheckableColorWell";
			this.chkCheckableColorWell.Size = new System.Drawing.Size( 329, 22 );
			this.chkCheckableColorWell.TabIndex = 27;
			this.chkCheckableColorWell.Text = "Is Checkable";
			// 
			// ucpColorWellColor
			// 
			this.ucpColorWellColor.Color = System.Drawing.Color.Red;
			this.ucpColorWellColor.Location = new System.Drawing.Point( 4, 88 );
			this.ucpColorWellColor.Name = "ucpColorWellColor";
			this.ucpColorWellColor.Size = new System.Drawing.Size( 144, 21 );
			this.ucpColorWellColor.TabIndex = 26;
			this.ucpColorWellColor.Text = "Red";
			// 
			// lblToolTypeDescriptionColorWell
			// 
			this.lblToolTypeDescriptionColorWell.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblToolTypeDescriptionColorWell.Location = new System.Drawing.Point( 0, 0 );
			this.lblToolTypeDescriptionColorWell.Name = "lblToolTypeDescriptionColorWell";
			this.lblToolTypeDescriptionColorWell.Size = new System.Drawing.Size( 331, 59 );
			this.lblToolTypeDescriptionColorWell.TabIndex = 25;
			this.lblToolTypeDescriptionColorWell.Text = "A color well representing a single color. The Color tool will create many Color w" +
				"ells underneath it, so this option only exists for advanced and unusual circumst" +
				"ances. ";
			// 
			// lblColorWellColor
			// 
			this.lblColorWellColor.Location = new System.Drawing.Point( 4, 70 );
			this.lblColorWellColor.Name = "lblColorWellColor";
			this.lblColorWellColor.Size = new System.Drawing.Size( 100, 23 );
			this.lblColorWellColor.TabIndex = 20;
			this.lblColorWellColor.Text = "Color";
			// 
			// txtKey
			// 
			this.txtKey.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtKey.Location = new System.Drawing.Point( 12, 137 );
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size( 331, 21 );
			this.txtKey.TabIndex = 15;
			this.txtKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtKey_KeyPress );
			// 
			// lblKey
			// 
			this.lblKey.Location = new System.Drawing.Point( 12, 119 );
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size( 100, 23 );
			this.lblKey.TabIndex = 14;
			this.lblKey.Text = "Key";
			// 
			// txtText
			// 
			this.txtText.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtText.Location = new System.Drawing.Point( 12, 83 );
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size( 331, 21 );
			this.txtText.TabIndex = 13;
			this.txtText.TextChanged += new System.EventHandler( this.txtText_TextChanged );
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point( 12, 65 );
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size( 100, 23 );
			this.lblText.TabIndex = 12;
			this.lblText.Text = "Text";
			// 
			// cboToolType
			// 
			this.cboToolType.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboToolType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.cboToolType.Location = new System.Drawing.Point( 12, 29 );
			this.cboToolType.Name = "cboToolType";
			this.cboToolType.Size = new System.Drawing.Size( 331, 21 );
			this.cboToolType.TabIndex = 11;
			this.cboToolType.ValueChanged += new System.EventHandler( this.cboToolType_ValueChanged );
			// 
			// lblToolType
			// 
			this.lblToolType.Location = new System.Drawing.Point( 12, 12 );
			this.lblToolType.Name = "lblToolType";
			this.lblToolType.Size = new System.Drawing.Size( 100, 23 );
			this.lblToolType.TabIndex = 10;
			this.lblToolType.Text = "Tool Type";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add( this.btnClose );
			this.pnlBottom.Controls.Add( this.btnAdd );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 534 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 355, 40 );
			this.pnlBottom.TabIndex = 3;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance3.ImageBackground" ) ) );
			appearance3.ImageBackgroundDisabled = ( (System.Drawing.Image) ( resources.GetObject( "appearance3.ImageBackgroundDisabled" ) ) );
			this.btnClose.Appearance = appearance3;
			this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			appearance4.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance4.ImageBackground" ) ) );
			this.btnClose.HotTrackAppearance = appearance4;
			this.btnClose.Location = new System.Drawing.Point( 247, 8 );
			this.btnClose.Name = "btnClose";
			this.btnClose.ShowOutline = false;
			this.btnClose.Size = new System.Drawing.Size( 96, 24 );
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance5.ImageBackground" ) ) );
			appearance5.ImageBackgroundDisabled = ( (System.Drawing.Image) ( resources.GetObject( "appearance5.ImageBackgroundDisabled" ) ) );
			this.btnAdd.Appearance = appearance5;
			this.btnAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
			appearance6.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance6.ImageBackground" ) ) );
			this.btnAdd.HotTrackAppearance = appearance6;
			this.btnAdd.Location = new System.Drawing.Point( 145, 8 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.ShowOutline = false;
			this.btnAdd.Size = new System.Drawing.Size( 96, 24 );
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnAdd.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ultraTabControl1.Controls.Add( this.ultraTabSharedControlsPage1 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl1 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl2 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl3 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl4 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl5 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl6 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl7 );
			this.ultraTabControl1.Location = new System.Drawing.Point( 12, 209 );
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size( 331, 319 );
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControl1.TabIndex = 10;
			ultraTab1.Key = "Button";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Button";
			ultraTab2.Key = "Color";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Color";
			ultraTab3.Key = "Numeric";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Numeric";
			ultraTab4.Key = "List";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "List";
			ultraTab5.Key = "FontNameList";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "FontNameList";
			ultraTab6.Key = "NumericGauge";
			ultraTab6.TabPage = this.ultraTabPageControl7;
			ultraTab6.Text = "NumericGauge";
			ultraTab7.Key = "ColorWell";
			ultraTab7.TabPage = this.ultraTabPageControl6;
			ultraTab7.Text = "ColorWell";
			this.ultraTabControl1.Tabs.AddRange( new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7} );
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler( this.ultraTabControl1_SelectedTabChanged );
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point( -10000, -10000 );
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size( 331, 319 );
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
			// 
			// lblImagePreview
			// 
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.lblImagePreview.Appearance = appearance7;
			this.lblImagePreview.Location = new System.Drawing.Point( 206, 168 );
			this.lblImagePreview.Name = "lblImagePreview";
			this.lblImagePreview.Size = new System.Drawing.Size( 35, 35 );
			this.lblImagePreview.TabIndex = 17;
			// 
			// btnEditImage
			// 
			appearance8.ForeColor = System.Drawing.Color.White;
			appearance8.ForeColorDisabled = System.Drawing.Color.White;
			appearance8.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance7.ImageBackground" ) ) );
			appearance8.ImageBackgroundDisabled = ( (System.Drawing.Image) ( resources.GetObject( "appearance7.ImageBackgroundDisabled" ) ) );
			this.btnEditImage.Appearance = appearance8;
			this.btnEditImage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			appearance9.ImageBackground = ( (System.Drawing.Image) ( resources.GetObject( "appearance8.ImageBackground" ) ) );
			this.btnEditImage.HotTrackAppearance = appearance9;
			this.btnEditImage.Location = new System.Drawing.Point( 12, 168 );
			this.btnEditImage.Name = "btnEditImage";
			this.btnEditImage.ShowOutline = false;
			this.btnEditImage.Size = new System.Drawing.Size( 119, 24 );
			this.btnEditImage.TabIndex = 18;
			this.btnEditImage.Text = "Edit Image...";
			this.btnEditImage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnEditImage.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnEditImage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnEditImage.Click += new System.EventHandler( this.btnEditImage_Click );
			// 
			// AddNewToolDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size( 355, 574 );
			this.Controls.Add( this.btnEditImage );
			this.Controls.Add( this.lblImagePreview );
			this.Controls.Add( this.txtKey );
			this.Controls.Add( this.txtText );
			this.Controls.Add( this.cboToolType );
			this.Controls.Add( this.ultraTabControl1 );
			this.Controls.Add( this.lblKey );
			this.Controls.Add( this.pnlBottom );
			this.Controls.Add( this.lblToolType );
			this.Controls.Add( this.lblText );
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "AddNewToolDialog";
			this.Text = "Add New Tool";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.AddNewToolDialog_FormClosing );
			this.Load += new System.EventHandler( this.AddNewToolDialog_Load );
			this.ultraTabPageControl1.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.chkCheckableButton)).EndInit();
			this.ultraTabPageControl2.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.ugbColorCategories)).EndInit();
			this.ugbColorCategories.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.chkHighlight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFont)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optSimpleColors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optOneNoteMxColors)).EndInit();
			this.ultraTabPageControl3.ResumeLayout( false );
			this.ultraTabPageControl4.ResumeLayout( false );
			this.ultraTabPageControl5.ResumeLayout( false );
			this.ultraTabPageControl7.ResumeLayout( false );
			this.ultraTabPageControl6.ResumeLayout( false );
			this.ultraTabPageControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckableColorWell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpColorWellColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboToolType)).EndInit();
			this.pnlBottom.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}
	}
}
