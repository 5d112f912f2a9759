/*
 * Hosts an editable working copy of an UltraRadialMenu, made by an XML round-trip from the menu
 * being designed. The copy is edited through property grids, a tool combo, move buttons, a context
 * menu and per-wedge delete buttons, and is copied back inside a designer transaction on OK, on
 * Apply, or when the user confirms on cancel. A single ActiveTool setter keeps the focus
 * rectangle, delete-button images, property grid, selected tab, combo and label in step. Paint and
 * menu change events mark delete buttons dirty, and the next paint rebuilds them around the menu's
 * edge. The dialog's position, size and left pane width are saved to and restored from the current
 * user's registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Win.UltraWinRadialMenu.Design;
using Infragistics.Win.UltraWinRadialMenu.Shared;
using Microsoft.Win32;

namespace Infragistics.Win.Design.RadialMenu
{
	/// <summary>
	/// RadialMenu Designer Form.
	/// </summary>
	/// <seealso cref="UltraRadialMenuDesigner"/>
	public class RadialMenuDesignerForm : System.Windows.Forms.Form
	{
		#region Private Member Variables
		/// <summary>
		/// The menu handed in by the designer; it is read once at construction and written only by
		/// CommitChanges.
		/// </summary>
		private UltraRadialMenu radialMenuBeingDesigned = null;
		/// <summary>
		/// Working copy shown on the form; every edit in the dialog goes here until it is
		/// committed.
		/// </summary>
		private UltraRadialMenu radialMenu = null;
		/// <summary>
		/// The working menu's RadialMenuForm, reparented into pnlRight so it draws inside the
		/// dialog.
		/// </summary>
		private UltraRadialMenuControl radialMenuControl = null;
        private IComponentChangeService componentService = null;
        private IDesignerHost designerHostService = null;
        /// <summary>
        /// Replaced on each BeginTransaction, so it only ever refers to the latest commit.
        /// </summary>
        private DesignerTransaction transaction = null;
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that holds the saved dialog geometry.
        /// </summary>
        internal const string REG_KEY = @"Software\Infragistics\UltraWinRadialMenu\DesignerDialog";
        /// <summary>
        /// Backing field for ActiveTool; it is set through the property so the dependent UI stays
        /// in step.
        /// </summary>
        private RadialMenuTool activeTool = null;
        private UltraPropPagePropertyGrid activeToolPropertyGrid = null;
		private UltraPropPagePropertyGrid menuPropertyGrid = null;
        /// <summary>
        /// Maps each drawn tool to its delete button so buttons can be reused across rebuilds
        /// instead of recreated.
        /// </summary>
        private Dictionary<RadialMenuTool, Infragistics.Win.Misc.UltraButton> deleteButtons = null;
        /// <summary>
        /// CenterTool seen at the last VerifyActiveTool call; a different instance means the tool
        /// set was swapped and the selection must be recomputed.
        /// </summary>
        private RadialMenuTool lastCenterToolForVerifyActiveTool = null;
        /// <summary>
        /// Starts true so the first paint builds the delete buttons.
        /// </summary>
        private bool deleteButtonsDirty = true;
		/// <summary>
		/// Created lazily by GetCachedImage; the same Bitmap instances are shared by every button
		/// that shows them.
		/// </summary>
		private Dictionary<CachedImages, Bitmap> cachedImages = null;
        /// <summary>
        /// Passed on to AddNewToolDialog when a new tool is added.
        /// </summary>
        private UltraRadialMenuDesigner designer = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.Panel pnlBottom;
		private Infragistics.Win.Misc.UltraButton btnOk;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnApply;
		private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RadialMenuDesignerForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RadialMenuDesignerForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RadialMenuDesignerForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.Misc.UltraButton btnCounterClockwise;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private Infragistics.Win.Misc.UltraLabel lblActiveToolText;
		private Infragistics.Win.Misc.UltraButton btnClockwise;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboActiveTool;
		#endregion // Private Member Variables

		#region Constructor/Dispose
		/// <summary>
		/// Initializes a new instance of the <see cref="RadialMenuDesignerForm"/> class.
		/// </summary>
		/// <param name="radialMenuBeingDesigned">The <see cref="UltraRadialMenu"/> object being designed by the <see cref="UltraRadialMenuDesigner"/>.</param>
		/// <param name="designer">The <see cref="UltraRadialMenuDesigner"/> object sending the designer request.</param>
		public RadialMenuDesignerForm(UltraRadialMenu radialMenuBeingDesigned, UltraRadialMenuDesigner designer)
		{
			// Must run first, because InitializeUI reads the controls it creates and both fields
			// below must be set before InitializeUI copies the menu.
			InitializeComponent();
			this.radialMenuBeingDesigned = radialMenuBeingDesigned;
            this.designer = designer;
            InitializeUI();
			
			// Set the style for the dialog itself.
			RadialMenuDesignerUtilities.SetStyleLibraryName((Form)this);

			// Load embedded style for main manager
			System.IO.Stream styleStream = this.GetType().Assembly.GetManifestResourceStream("Infragistics.Win.Design.RadialMenu.RadialMenuTheme.isl");
			// Loads the embedded style library under the name "RadialMenuDesigner"; the stream
			// comes from this assembly's manifest resources.
			StyleManager.Load(styleStream, true, "RadialMenuDesigner");
		}

        /// <summary>
        /// Builds the working menu, places it on the right panel, creates both property grids, then
        /// syncs the buttons and tool list and hooks events last, so no handler fires during setup.
        /// </summary>
        private void InitializeUI()
        {
            // Set text
			this.Text = SR.GetString("RadialMenuDesigner_Form_Title");
			// The resource key spelling for Cancel is used as it stands.
			this.btnOk.Text = SR.GetString("DesignerForm_BtnOK");
			this.btnApply.Text = SR.GetString("DesignerForm_BtnApply");
			this.btnCancel.Text = SR.GetString("DesignerForm_BtnCacnel");

			// GetUltraToolTip returns the tool-tip info the manager keeps for the given control,
			// so setting its text here is enough.
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTip = this.ultraToolTipManager1.GetUltraToolTip(btnClockwise);
			toolTip.ToolTipText = SR.GetString("RadialMenuDesigner_ClockWise_Button_ToolTipText");

			toolTip = this.ultraToolTipManager1.GetUltraToolTip(btnCounterClockwise);
			toolTip.ToolTipText = SR.GetString("RadialMenuDesigner_CounterClockWise_Button_ToolTipText");

			// Setup the UltraRadialMenu that will be displayed on the form.
			// NOTE: we must create a new menu object and copy it with Xml, because otherwise
			// creating the Exception tools list will conflict at design time because all
			// of the static ExceptionTool collections will claim ownership of the tools.
			this.radialMenu = new UltraRadialMenu(this.components, true, true);
			// Source is the designed menu and the destination is the copy; CommitChanges swaps the
			// two arguments.
			this.CopyRadialMenu(this.radialMenuBeingDesigned, this.radialMenu);

			// Expand the RadialMenu for design time
			this.radialMenu.Expanded = true;

			// Pull the UltraRadialMenuControl out from the child control collection
			this.radialMenuControl = (UltraRadialMenuControl)this.radialMenu.RadialMenuForm;

			// Moved the RadialMenu to the design panel
			this.pnlRight.Controls.Add(this.radialMenuControl);

			// Setup the Tool Properites grid
			this.activeToolPropertyGrid = new UltraPropPagePropertyGrid(radialMenuBeingDesigned);

			// Account for the ComboBox and the label that will be left above the prop grid
			int compensation = this.cboActiveTool.Bounds.Bottom + 8;

			// Setup rest of the UI
			this.activeToolPropertyGrid.SetBounds(
				0,
				compensation,
				this.ultraTabControl1.Tabs["ActiveTool"].TabPage.Bounds.Width,
				(this.ultraTabControl1.Tabs["ActiveTool"].TabPage.Bounds.Height - compensation)
				);
			// The grid starts below the combo. With the combo at y 57 and height 21, compensation
			// is 57 + 21 + 8 = 86, so on a 264-high tab page the grid is 178 high, and the anchors
			// let it grow with the page.
			this.activeToolPropertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.activeToolPropertyGrid.PropertyValueChanged +=
				new PropertyValueChangedEventHandler(activeToolPropertyGrid_PropertyValueChanged);

			// Both grids are built from the designed menu, but this one shows a surrogate wrapping
			// the working copy, so its edits land on the copy.
			this.menuPropertyGrid = new UltraPropPagePropertyGrid(radialMenuBeingDesigned);
			this.menuPropertyGrid.Dock = DockStyle.Fill;
			this.menuPropertyGrid.SelectedObject = new RadialMenuSurrogate(this.radialMenu);

			// The tab keys "Menu" and "ActiveTool" match the keys set in InitializeComponent.
			Infragistics.Win.UltraWinTabControl.UltraTab tabMenu = this.ultraTabControl1.Tabs["Menu"];
			Infragistics.Win.UltraWinTabControl.UltraTab tabActiveTool = this.ultraTabControl1.Tabs["ActiveTool"];

			tabMenu.Text = SR.GetString("RadialMenuDesigner_MenuTab_Text");
			tabMenu.TabPage.Controls.Add(this.menuPropertyGrid);
			tabActiveTool.TabPage.Controls.Add(this.activeToolPropertyGrid);
			tabActiveTool.Text = SR.GetString("RadialMenuDesigner_ActiveToolTab_Text");

            // Verify Delete buttons and tools list and hook events.
            this.VerifyButtonsEnabled();
            // ActiveTool is still null here, so the combo is filled without a selection.
            this.VerifyToolsList();
            this.HookEvents(true);
        }

        /// <summary>
        /// Looks up the change service and designer host through the designed menu's Site; when it
        /// has no site both stay null and no transaction or notification is made, but the caller
        /// still copies the menu.
        /// </summary>
        private void BeginTransaction()
        {
            ISite site = this.radialMenuBeingDesigned.Site;
            if (site != null)
            {
                // Retrieve the component change service
                this.componentService = site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

                // Retrieve the designer host
                this.designerHostService = site.GetService(typeof(IDesignerHost)) as IDesignerHost;
            }

            // Before editing a component on the design surface, we need to call IComponentChangeService.OnComponentChanging(). 
            // This is facilitated by Undo/Redo functionality provided by the Visual Studio designer. 
            // A transaction is essentially an Undoable event, designated by a description.
            if (this.designerHostService != null)
            {
                // Opens an undoable designer transaction named from resources; it stays open until
                // CommitTransaction.
                this.transaction = this.designerHostService.CreateTransaction(SR.GetString("UltraRadialMenuDesignerTransactionName"));
            }

            // If the component change service is not null and a change is about to occur, notify listeners
            if (this.componentService != null)
            {
                // Both notifications go out before the copy, with null member and values, which
                // reports a change to the component as a whole.
                this.componentService.OnComponentChanging(this.radialMenuBeingDesigned, null);

                // Giving OnComponentChanged() the component further notifies the IComponentChangeService that a change has taken place
                // which is required for the Visual Studio designer to properly serialize the component.
                this.componentService.OnComponentChanged(this.radialMenuBeingDesigned, null, null, null);
            }
            
            // Indicate to the object that the Visual Studio designer has taken over and it shouldn't call DirtyObject() while it is happening.
            ((IUltraComponent)this.radialMenuBeingDesigned).DesignerChangeNotificationsEnabled = false;
        }

        /// <summary>
        /// Re-enables change notifications first, then commits the transaction if one was opened,
        /// so notifications are back on whether or not a host exists.
        /// </summary>
        private void CommitTransaction()
        {
            // The VS designer has finished modifying the object, which means the VS Designer Has Control indicator should be turned off.
            ((IUltraComponent)this.radialMenuBeingDesigned).DesignerChangeNotificationsEnabled = true;

            // Once you've finished with the component, a call to COmmit() sets off any chain of events which need to happen in order to notify listeners that changes the 
            // user requested to be applied have happened. At this point, any handler that needs to do additional work can conduct such operations.
            if (this.transaction != null)
            {
                this.transaction.Commit();
            }
        }

        /// <summary>
        /// Mirrors CommitTransaction but cancels the open transaction instead of committing it.
        /// </summary>
        private void CancelTransaction()
        {
            // The VS designer has finished modifying the object, which means the VS Designer Has Control indicator should be turned off.
            ((IUltraComponent)this.radialMenuBeingDesigned).DesignerChangeNotificationsEnabled = true;

            // If the user was making changes, but then decided to luck them and hit cancel, we can inform the Visual Studio designer that
            // it can discard its changes or let them remain.
            if (this.transaction != null)
            {
                this.transaction.Cancel();
            }
        }

		/// <summary>
		/// Order matters: notifications are turned off and the transaction opened before the XML
		/// copy overwrites the designed menu, and both are restored after it.
		/// </summary>
		private void CommitChanges()
		{
            this.BeginTransaction();
			this.CopyRadialMenu(this.radialMenu, this.radialMenuBeingDesigned);
            this.CommitTransaction();
		}

		/// <summary>
		/// Values that are missing from the registry fall back to the current geometry, so a first
		/// run changes nothing.
		/// </summary>
		private void ApplySettingsFromRegistry()
		{
			// Restore the windows position and size
            RegistryKey regKey = null;

			try
			{
				// OpenSubKey returns null when the key does not exist yet, which skips the whole
				// restore.
				regKey = Registry.CurrentUser.OpenSubKey(REG_KEY);
				if (regKey != null)
				{
					int x = Convert.ToInt32(regKey.GetValue("DialogX", this.Left));
					int y = Convert.ToInt32(regKey.GetValue("DialogY", this.Top));
					Point location = new Point(x, y);

					// Screen.FromPoint returns the nearest screen even for an off-screen point, so
					// the Contains test is what keeps a saved location from a display that is no
					// longer there from being applied.
					Screen dialogScreen = Screen.FromPoint(location);
					if (dialogScreen.Bounds.Contains(location))
					{
						this.Location = location;
					}

					int width = Convert.ToInt32(regKey.GetValue("DialogWidth", this.Width));
					int height = Convert.ToInt32(regKey.GetValue("DialogHeight", this.Height));
					// Size is restored without a bounds check, unlike the location.
					this.ClientSize = new Size(width, height);

					x = Convert.ToInt32(regKey.GetValue("LeftPaneWidth", pnlLeft.Width));
					pnlLeft.Width = x;
				}
			}
			finally
			{
				if (regKey != null)
				{
					// Closing in finally releases the key even when a stored value fails to
					// convert.
					regKey.Close();
				}
			}
		}

		/// <summary>
		/// Called from the closing handler unless the close is cancelled there.
		/// </summary>
		private void SaveSettingsToRegistry()
		{
            RegistryKey regKey = null;

			try
			{
				// CreateSubKey opens the key or creates it, so the values are written on the first
				// run too.
				regKey = Registry.CurrentUser.CreateSubKey(REG_KEY);
				if (regKey != null)
				{
					regKey.SetValue("DialogX", this.Location.X);
					regKey.SetValue("DialogY", this.Location.Y);
					regKey.SetValue("DialogWidth", this.ClientSize.Width);
					regKey.SetValue("DialogHeight", this.ClientSize.Height);
					regKey.SetValue("LeftPaneWidth", this.pnlLeft.Width);
				}
			}
			finally
			{
				if (regKey != null)
				{
					regKey.Close();
				}
			}
		}

		/// <summary>
		/// Integer division centers the control; with a 404x337 panel and a 300x300 control it
		/// lands at (52, 18). A control larger than the panel gets negative coordinates.
		/// </summary>
		private void CenterRadialMenu()
		{
			this.radialMenuControl.Location = new Point(
				(this.pnlRight.Width - this.radialMenuControl.Width) / 2,
				(this.pnlRight.Height - this.radialMenuControl.Height) / 2
			);
		}

		/// <summary>
		/// Copies all menu settings by saving the source as XML into memory and loading that into
		/// the destination.
		/// </summary>
		private void CopyRadialMenu(UltraRadialMenu source, UltraRadialMenu dest)
		{
			MemoryStream stream = new MemoryStream();
			source.SaveAsXml(stream);
			// Rewinds the stream; otherwise LoadFromXml would start reading at the end of what was
			// just written.
			stream.Position = 0;
			dest.LoadFromXml(stream);
		}

        /// <summary>
        /// The button carries its tool in Tag, which deleteButton_Click reads back; the image
        /// depends on whether the tool is currently active.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton CreateDeleteButton(RadialMenuTool tool)
        {
            Infragistics.Win.Misc.UltraButton button = new Infragistics.Win.Misc.UltraButton();
            button.Tag = tool; // Store the tool with the button for later reference
            button.Click += new EventHandler(this.deleteButton_Click);

			button.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			button.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			button.ShowOutline = false;

            // Called from VerifyDeleteButtons after VerifyActiveTool on each paint, so ActiveTool
            // is already settled when the image is picked.
            Bitmap image = this.GetDeleteButtonImage(this.ActiveTool == tool);
			button.Appearance.Image = image;
			// ImageSize follows the bitmap, so the image must exist in resources; GetCachedImage
			// returns null when it does not.
			button.ImageSize = image.Size;
			button.HotTrackAppearance.Image = this.GetCachedImage(CachedImages.DeleteButtonHotTracked);
			button.AutoSize = true;

			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTip = this.ultraToolTipManager1.GetUltraToolTip(button);
			toolTip.ToolTipText = SR.GetString("RadialMenuDesigner_DeleteTool_Button_ToolTipText",
                tool.ToString());

            return button;
        }

        /// <summary>
        /// Used by the context menu's delete command; it does nothing when no tool is active and
        /// always asks for confirmation.
        /// </summary>
        private void DeleteActiveTool()
        {
            RadialMenuTool tool = this.ActiveTool;

            if (null != tool)
            {
                this.DeleteTool(tool, true);
            }
        }

        /// <summary>
        /// With prompt true, a Cancel answer leaves the menu untouched; OK goes on to the removal.
        /// </summary>
        private void DeleteTool(RadialMenuTool tool, bool prompt)
        {
            if (prompt)
            {
                string message = SR.GetString("RadialMenuDesigner_ConfirmDeleteToolMessage");
				string title = SR.GetString("RadialMenuDesigner_ConfirmDeleteToolTitle");
				DialogResult result = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(
					this,
					message,
					title,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question);

                if (DialogResult.Cancel == result)
                {
                    // Exit early
                    return;
                }
            }

            // Fetch the collection now because we will not have access to it after
            // the remove, since it will be removed from the collection.
            RadialMenuToolsCollection collection = tool.ParentCollection;

            // Verify the Active Tool is valid now because if we later
            // ask for RadialMenu.ActiveTool property it will freak out,
            // because the tool may not really be in the collection anymore
            // The ActiveTool verification will deal with null values.
            this.VerifyActiveToolIsValid(tool);

            // Do the Remove, which raises events, which can verify the menu and updates the UI
            collection.Remove(tool);
        }

		/// <summary>
		/// Resource names come from the enum member's name, for example Clockwise gives
		/// "Infragistics.Win.Design.RadialMenu.Graphics.Clockwise.png". Magenta pixels become
		/// transparent and the bitmap is kept for later calls.
		/// </summary>
		private Bitmap GetCachedImage(CachedImages cachedImages)
		{
			if (null == this.cachedImages)
			{
				this.cachedImages = new Dictionary<CachedImages, Bitmap>();
			}

			Bitmap bitmap;
			bool isCached = this.cachedImages.TryGetValue(cachedImages, out bitmap);

			if (!isCached)
			{
				string resourceName = string.Format("Infragistics.Win.Design.RadialMenu.Graphics.{0}.png",
					cachedImages.ToString());

				Stream imageStream = this.GetType().Assembly.GetManifestResourceStream(resourceName);
				// A missing resource is not cached, so each later request for it searches the
				// assembly again.
				if (null == imageStream)
				{
					// Return null if no image exists, this will be used by the GetDeleteButtonImage method.
					return null;
				}

				bitmap = (Bitmap)Bitmap.FromStream(imageStream);
				bitmap.MakeTransparent(Color.Magenta);
				this.cachedImages[cachedImages] = bitmap;
			}

			return bitmap;
		}

		/// <summary>
		/// Chooses between the active and inactive delete-button images, which are both cached.
		/// </summary>
		private Bitmap GetDeleteButtonImage(bool isActive)
		{
			if (!isActive)
			{
				return this.GetCachedImage(CachedImages.DeleteButtonInactive);
			}

			// Still in Active State
			return this.GetCachedImage(CachedImages.DeleteButtonActive);
		}

        /// <summary>
        /// Hooks or unhooks the same handler set on the working menu and its control; Dispose calls
        /// it with false to detach them.
        /// </summary>
        private void HookEvents(bool hook)
        {
            if (hook)
            {
                this.radialMenu.AddNewToolButtonClick += this.radialMenu_AddNewToolButtonClick;
                this.radialMenu.ToolClick += this.radialMenu_ToolClick;
                this.radialMenu.PropertyChanged += this.radialMenu_PropertyChanged;

                this.radialMenuControl.MouseUp += this.radialMenuControl_MouseUp;
                this.radialMenuControl.Paint += this.radialMenuControl_Paint;
                this.radialMenuControl.SizeChanged += this.radialMenuControl_SizeChanged;
                this.radialMenuControl.LocationChanged += this.radialMenuControl_LocationChanged;
            }
            else
            {
                this.radialMenu.AddNewToolButtonClick -= this.radialMenu_AddNewToolButtonClick;
                this.radialMenu.ToolClick -= this.radialMenu_ToolClick;
                this.radialMenu.PropertyChanged -= this.radialMenu_PropertyChanged;

                this.radialMenuControl.MouseUp -= this.radialMenuControl_MouseUp;
                this.radialMenuControl.Paint -= this.radialMenuControl_Paint;
                this.radialMenuControl.SizeChanged -= this.radialMenuControl_SizeChanged;
                this.radialMenuControl.LocationChanged -= this.radialMenuControl_LocationChanged;
            }
        }

        /// <summary>
        /// Linear search of the center tool's direct children by reference; the ActiveTool setter
        /// uses it to reject tools outside the displayed collection.
        /// </summary>
        private bool IsToolDisplayed(RadialMenuTool tool)
        {
            foreach (RadialMenuTool toolOnMenuTemp in this.RadialMenu.CenterTool.Tools)
            {
                if (tool == toolOnMenuTemp)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With performMove false, only reports whether the active tool can move one step, which
        /// VerifyButtonsEnabled uses to enable the arrows. Clockwise looks at the wedge just past
        /// the tool's span, counterclockwise at the wedge just before it.
        /// </summary>
        private bool MoveTool(bool clockwise, bool performMove)
        {
            RadialMenuTool tool = this.ActiveTool;

            if (null == tool)
            {
                return false;
            }

            // Positions are valid from 0 to WedgeCount - 1; for example, with 8 wedges, a tool at
            // 6 spanning 2 wedges has clockwise candidate 8 and cannot move.
            int wedgeCount = this.radialMenu.MenuSettings.WedgeCount;

            int currentPosition = tool.VisiblePositionResolved;
            if (-1 == currentPosition)
			{
                // visible tool not in the tool collection
                return false;
            }

            int wedgeSpan = tool.WedgeSpanResolved;

            int candidateIndex = clockwise ? currentPosition + wedgeSpan : currentPosition - 1;

            // If the requested position is not within bounds, exit early
            if (candidateIndex >= wedgeCount || candidateIndex < 0)
            {
                return false;
            }

            int newCurrentPosition;
            int displacePosition;

            // An empty candidate wedge shifts the tool one step. An occupied one swaps the two
            // tools, keeping both spans.
            RadialMenuTool displacedTool = this.radialMenu.GetToolAtVisiblePosition(candidateIndex);

            if (null == displacedTool)
            {
                newCurrentPosition = clockwise ? currentPosition + 1 : currentPosition - 1;
                displacePosition = -1;
            }
            else if (clockwise)
            {
                displacePosition = currentPosition;
                // Clockwise swap example: tool at 2 with span 2, neighbour at 4 with span 1; the
                // neighbour moves to 2 and the tool to 4 + 1 - 2 = 3, so it covers 3 and 4.
                newCurrentPosition = candidateIndex + displacedTool.WedgeSpanResolved - wedgeSpan;
            }
            else
            {
                // Counterclockwise swap example: tool at 2 with span 2, neighbour at 1 with span
                // 1; the tool moves to 1 and the neighbour to 1 + 2 = 3.
                newCurrentPosition = displacedTool.VisiblePositionResolved;
                displacePosition = newCurrentPosition + wedgeSpan;
            }

            if (performMove)
            {
                RadialMenuToolsCollection collection = tool.ParentCollection;

                // Enumerate across all tools. Ensure that all visible buttons are on-menu
                // and that all explicitly-assigned buttons are still in use
                foreach (RadialMenuTool toolTemp in collection)
                {
                    // Tools with VisiblePosition -1 are placed automatically; pinning each one to
                    // its current resolved position keeps the rest of the layout fixed when the
                    // two positions below are reassigned. Resolved positions at or beyond the
                    // collection count are left unpinned.
                    if (-1 == toolTemp.VisiblePosition && toolTemp.Visible)
                    {
                        int actualResolvedPosition = toolTemp.VisiblePositionResolved;
                        if (actualResolvedPosition >= 0
                            && actualResolvedPosition < collection.Count)
                        {
                            toolTemp.VisiblePosition = actualResolvedPosition;
                        }
                    }
                }

                tool.VisiblePosition = newCurrentPosition;

                if (null != displacedTool)
                {
                    displacedTool.VisiblePosition = displacePosition;
                }

                // The grid shows the active tool, whose VisiblePosition just changed.
                this.activeToolPropertyGrid.Refresh();
            }

            return true;
        }

        private string GetToolString(RadialMenuTool tool)
        {
            // Produces the combo and label text, such as "[ RadialMenuTool ] Save" for a tool of
            // that type whose ToString returns "Save".
            return string.Format("[ {0} ] {1}", tool.GetType().Name, tool.ToString());
        }

        private void UpdateActiveToolLabel()
        {
            if (null == this.activeTool)
            {
                this.lblActiveToolText.Text = SR.GetString("RadialMenuDesigner_NoToolSelected_Label");
            }
            else
            {
                this.lblActiveToolText.Text = this.GetToolString(this.activeTool);
            }
        }

        /// <summary>
        /// Does nothing before the first button rebuild or for a tool that has no button yet.
        /// </summary>
        private void UpdateDeleteButtonImage(RadialMenuTool tool, bool isActive)
        {
            if (null == deleteButtons)
            {
                return;
            }

            Infragistics.Win.Misc.UltraButton button;
            deleteButtons.TryGetValue(tool, out button);
            if (null != button)
            {
                this.UpdateDeleteButtonImage(button, isActive);
            }
        }

        private void UpdateDeleteButtonImage(Infragistics.Win.Misc.UltraButton button, bool isActive)
        {
            button.Appearance.Image = this.GetDeleteButtonImage(isActive);
        }

        /// <summary>
        /// Turns the ArgumentException thrown by the collection's key check into an out value, so a
        /// null ex means the key is free; other exception types still propagate.
        /// </summary>
        internal void ValidateKeyDoesNotExist(string key, out Exception ex)
        {
            ex = null;
            try
            {
                this.radialMenu.CenterTool.Tools.ValidateKeyDoesNotExist(key);
            }
            catch (ArgumentException arg)
            {
                ex = arg;
            }
        }

        /// <summary>
        /// Ensures that the ActiveTool property has a valid value
        /// </summary>
        private void VerifyActiveTool()
        {
            // Called on every paint of the menu control; it recomputes only when nothing is active
            // or the center tool instance has changed.
            RadialMenuTool activeToolTemp = this.ActiveTool;
            RadialMenuTool centerTool = this.radialMenu.CenterTool;

            // If there is an active tool, and we have not swapped to an entirely new collection of tools,
            // do nothing and exit
            if (null != activeToolTemp && this.lastCenterToolForVerifyActiveTool == centerTool)
            {
                return;
            }

            RadialMenuTool newActiveTool = null;

            // Since we've swapped to an entirely new collection of tools (ExceptionTool collection),
            // to maintain the reasonable level of continuity, we will attempt to keep an item with a
            // particular wedge index active between the swaps.
            if (null != this.lastCenterToolForVerifyActiveTool)
            {
                int wedgeIndex = -1;
                // The out wedge index is not used; only whether the previous center tool is placed
                // in a wedge decides whether it becomes active.
                bool inWedge = this.radialMenu.TryGetWedgeIndexOfTool(this.lastCenterToolForVerifyActiveTool, out wedgeIndex);
                if (inWedge)
                {
                    // we are now using the same tool
                    newActiveTool = this.lastCenterToolForVerifyActiveTool;
                }
            }

            // If nothing is selected, and something is visible, try to choose the first item
            // and mark it as the active tool. If there is nothing visible, then the
            // ActiveTool will be null anyways.
            if (null == newActiveTool && this.radialMenu.VisibleTools.Count > 0)
            {
                // Falls back to the first visible tool, or to null when no tool is visible.
                newActiveTool = this.radialMenu.VisibleTools[0];
            }

            // Set ActiveTool
            this.ActiveTool = newActiveTool;

            // Recorded after the assignment, so the next paint sees an unchanged center tool and
            // returns early.
            this.lastCenterToolForVerifyActiveTool = centerTool;
        }

        /// <summary>
        /// Verifies that if the given tool was going to be removed right now, that the ActiveTool
        /// would not be affected at all. If the ActiveTool would be affected, then update our internal
        /// member variable  
        /// </summary>
        /// <param name="toolBeingRemoved">Tool being removed from the collection</param>
        private void VerifyActiveToolIsValid(RadialMenuTool toolBeingRemoved)
        {
            // Called before the tool leaves its collection, while it can still be compared with
            // ActiveTool; when it is the active tool, ActiveTool ends up null.
            bool isActiveTool = toolBeingRemoved == this.ActiveTool;
            if (isActiveTool)
            {
                // Select another tool among the tools that are not hidden
                foreach (RadialMenuTool tool in this.radialMenu.VisibleTools)
                {
                    // Search for a tool that is not the one we're removing
                    if (tool != toolBeingRemoved)
                    {
                        this.ActiveTool = tool;
                        break;
                    }
                }

                // Select nothing, to avoid the annoying mouse state
                this.ActiveTool = null; // We're removing it, so we can't select it. It gets selected above anyway.
            }
        }

        /// <summary>
        /// Arrows are enabled only while the menu is expanded and a one-step move is possible, and
        /// each state gets its matching cached image.
        /// </summary>
        private void VerifyButtonsEnabled()
        {
            bool expanded = this.RadialMenu.Expanded;

            this.btnClockwise.Enabled = expanded && MoveTool(true, false);
            this.btnCounterClockwise.Enabled = expanded && MoveTool(false, false);

            this.btnClockwise.Appearance.Image = this.btnClockwise.Enabled
                ? this.GetCachedImage(CachedImages.Clockwise)
                : this.GetCachedImage(CachedImages.ClockwiseDisabled);

            this.btnCounterClockwise.Appearance.Image = this.btnCounterClockwise.Enabled
                ? this.GetCachedImage(CachedImages.CounterClockwise)
                : this.GetCachedImage(CachedImages.CounterClockwiseDisabled);
        }

        /// <summary>
        /// Rebuilds the delete buttons only when marked dirty. Existing buttons are moved from the
        /// old map to the new one, new tools get new buttons, and buttons left in the old map
        /// belong to tools no longer drawn and are disposed.
        /// </summary>
        private void VerifyDeleteButtons()
        {
            if (!deleteButtonsDirty)
            {
                return; // Exit early
            }

            Dictionary<RadialMenuTool, Infragistics.Win.Misc.UltraButton> deleteButtonsNew
                = new Dictionary<RadialMenuTool, Infragistics.Win.Misc.UltraButton>();

            Infragistics.Win.Misc.UltraButton deleteButton = null;

            Infragistics.Win.UIElement uiElement = this.radialMenuControl.UIElement;

            // Returning here leaves the dirty flag set, so the next paint tries again once the
            // menu has built its elements.
            if (uiElement.ChildElements.Count == 0)
            {
                return; // Exit early
            }

            // When the menu is collapsed, no buttons are placed and every old button falls through
            // to disposal.
            if (this.RadialMenu.Expanded)
            {
                foreach (UIElement uiElemTemp in uiElement.ChildElements)
                {
                    RadialMenuToolUIElement toolUIElement = uiElemTemp as RadialMenuToolUIElement;

                    if (null != toolUIElement)
                    {
                        RadialMenuTool tool = toolUIElement.Tool;

                        bool deleteButtonFound = null != deleteButtons
                            ? deleteButtons.TryGetValue(tool, out deleteButton)
                            : false;

                        if (!deleteButtonFound)
                        {
                            deleteButton = this.CreateDeleteButton(tool);
                        }
                        else
                        {
                            // Removing the reused entry from the old map keeps it out of the
                            // disposal loop below.
                            deleteButtons.Remove(tool);
                        }

                        deleteButtonsNew[tool] = deleteButton;

                        Size deleteButtonSize = deleteButton.PreferredSize;

                        GraphicsPathMenuMetrics metrics = this.radialMenu.MenuSettings.Metrics;
                        Rectangle bounds = this.radialMenuControl.Bounds;
                        int padding = 5;
                        // Inflates the control's bounds by half a button plus 5 pixels. For a
                        // 100x100 control at (150, 100) and a 20x20 button, that gives (135, 85,
                        // 130, 130), so button centers sit on an ellipse just outside the menu.
                        bounds.Inflate(deleteButtonSize.Width / 2 + padding, deleteButtonSize.Height / 2 + padding);
                        MenuMetrics<GraphicsPathBuilder>.WedgeMetrics wedgeMetrics = toolUIElement.WedgeMetrics;
                        double angle = wedgeMetrics.GetCenterAngleInRadians();

						// The point lies on that ellipse at the wedge's center angle, so each
						// button lines up with its own wedge.
						PointF deleteButtonPoint = WedgeMetricsUtilities.GetPointOnEllipse((RectangleF)bounds, angle);
						
						// Moving back by half the button size centers the button on the point;
						// Point.Ceiling rounds the fractional result up.
						deleteButtonPoint.X -= deleteButtonSize.Width / 2;
						deleteButtonPoint.Y -= deleteButtonSize.Height / 2;
						deleteButton.Location = Point.Ceiling(deleteButtonPoint);

                        this.pnlRight.Controls.Add(deleteButton);
                        // Keeps the button above the menu control, which shares pnlRight with it.
                        deleteButton.BringToFront();
                    }
                }
            }

            // Remove extraneous delete buttons
            if (null != deleteButtons)
            {
                // Only buttons whose tools were not found in this pass are still in the old map.
                foreach (RadialMenuTool tool in deleteButtons.Keys)
                {
                    deleteButton = deleteButtons[tool];
                    deleteButton.Click -= new EventHandler(this.deleteButton_Click);
                    deleteButton.Dispose();
                }
            }

            // Update members
            this.deleteButtons = deleteButtonsNew;

            this.deleteButtonsDirty = false;
        }

        /// <summary>
        /// Refills the combo from the center tool's direct children, reselecting the active tool
        /// when it is among them.
        /// </summary>
        private void VerifyToolsList()
        {
            this.cboActiveTool.Items.Clear();

            foreach (RadialMenuTool tool in this.radialMenu.CenterTool.Tools)
            {
                // The tool is the item's value and GetToolString gives its display text.
                this.cboActiveTool.Items.Add(tool, GetToolString(tool));

                if (this.activeTool == tool)
                {
                    // This raises ValueChanged, which reaches the ActiveTool setter with the
                    // current value and returns early there.
                    this.cboActiveTool.Value = tool;
                }
            }
        }
		#endregion // Constructor/Dispose

		#region Public Properties
		internal UltraRadialMenu RadialMenu
		{
			get
			{
				return this.radialMenu;
			}
		}
        /// <summary>
        /// Setting a value equal to the current one, or a non-null tool that is not a direct child
        /// of the center tool, is ignored.
        /// </summary>
        internal RadialMenuTool ActiveTool
        {
            get
            {
                return this.activeTool;
            }
            set
            {
                if (this.activeTool == value)
                {
                    return; // Nothing to do
                }

                if (null != value && !this.IsToolDisplayed(value))
                {
                    return; // Exit early...because tool is invalid.
                }

                if (null != this.activeTool)
                {
                    // The outgoing tool loses its focus rectangle and its delete button goes back
                    // to the inactive image.
                    this.activeTool.DrawsFocusRect = false;
                    this.UpdateDeleteButtonImage(this.activeTool, false);
                }

                this.activeTool = value;

                if (null != this.activeTool)
                {
                    this.activeTool.DrawsFocusRect = true;
                    this.UpdateDeleteButtonImage(this.activeTool, true);
                }

                // A null value clears the tool grid, and the Menu tab is shown instead below.
                this.activeToolPropertyGrid.SelectedObject = this.activeTool;

                this.VerifyButtonsEnabled();

                if (null == this.activeTool)
                {
                    // Activate Primary tab
                    this.ultraTabControl1.Tabs["Menu"].Selected = true;
                }
                else
                {
                    // Activate Property Grid tab
                    this.ultraTabControl1.Tabs["ActiveTool"].Selected = true;
                }

                // The handler is detached while the combo is updated, so the combo does not call
                // back into this setter.
                this.cboActiveTool.ValueChanged -= new EventHandler(this.cboActiveTool_ValueChanged);

                this.cboActiveTool.Value = this.activeTool;

                this.cboActiveTool.ValueChanged += new EventHandler(this.cboActiveTool_ValueChanged);

                this.UpdateActiveToolLabel();
            }
        }
		#endregion // Public Properties

		#region Event Handlers
		private void RadialMenuDesignerForm_Load(object sender, EventArgs e)
		{
			this.ApplySettingsFromRegistry();
		}

		/// <summary>
		/// The prompt appears only when the close carries DialogResult.Cancel and Apply is enabled,
		/// which means changes were made after the last commit. Yes commits before closing, No
		/// discards, and Cancel keeps the dialog open.
		/// </summary>
		private void RadialMenuDesignerForm_Closing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.Cancel && this.btnApply.Enabled)
			{
				string title = SR.GetString("RadialMenuDesigner_ConfirmCancelTitle");
				string message = SR.GetString("RadialMenuDesigner_ConfirmCancelText");

				DialogResult result = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(
					this,
					message,
					title,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning);

				switch (result)
				{
					case DialogResult.Yes:
						this.CommitChanges();
						break;

					case DialogResult.No:
						// Do nothing, allow to close form and cancel.
						break;

					case DialogResult.Cancel:
						// Returning here also skips saving the geometry, since the dialog stays
						// open.
						e.Cancel = true;
						return;
				}
			}

			this.SaveSettingsToRegistry();
        }

		private void activeToolPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// btnOk has DialogResult OK, so the form closes after this commit, and the closing handler
		/// skips the prompt.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			this.CommitChanges();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Apply stays disabled until radialMenu_PropertyChanged sees the next change.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			this.CommitChanges();
			this.btnApply.Enabled = false;
		}

		/// <summary>
		/// Both arrow handlers perform the move; the menu's change events then refresh the UI.
		/// </summary>
		private void btnClockwise_Click(object sender, EventArgs e)
		{
            this.MoveTool(true, true);
		}

		private void btnCounterClockwise_Click(object sender, EventArgs e)
		{
            this.MoveTool(false, true);
		}

        /// <summary>
        /// A null or non-tool combo value clears ActiveTool.
        /// </summary>
        private void cboActiveTool_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor cboActiveTool = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            RadialMenuTool tool = cboActiveTool.Value as RadialMenuTool;
            this.ActiveTool = tool;
        }

        /// <summary>
        /// The tool comes from the Tag set in CreateDeleteButton, and removal is confirmed first.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraButton button = (Infragistics.Win.Misc.UltraButton)sender;
            RadialMenuTool tool = (RadialMenuTool)button.Tag;
            this.DeleteTool(tool, true);
        }

		/// <summary>
		/// Unlike the other handlers, resizing the panel rebuilds the buttons right away instead of
		/// waiting for the next paint.
		/// </summary>
		private void pnlRight_Resize(object sender, EventArgs e)
		{
			this.CenterRadialMenu();
            this.deleteButtonsDirty = true;
            this.VerifyDeleteButtons();
        }

        /// <summary>
        /// Only marks the buttons dirty; they are moved on the next paint.
        /// </summary>
        private void radialMenuControl_LocationChanged(object sender, EventArgs e)
        {
            // Mark Dirty
            this.deleteButtonsDirty = true;
        }
		
		/// <summary>
		/// Re-centering after a size change moves the control, which also raises LocationChanged.
		/// </summary>
		private void radialMenuControl_SizeChanged(object sender, EventArgs e)
		{
			CenterRadialMenu();
            this.deleteButtonsDirty = true;
		}
		
		private void RadialMenuDesignerForm_Shown(object sender, EventArgs e)
		{
			// Center the RadialMenu
			CenterRadialMenu();
		}

		/// <summary>
		/// Only an OK result adds the tool; the new tool takes the visible position of the wedge
		/// that was clicked.
		/// </summary>
		private void radialMenu_AddNewToolButtonClick(object sender, RadialMenuAddNewToolButtonClickEventArgs e)
		{
			// Show the dialog
			AddNewToolDialog dlg = new AddNewToolDialog(this.designer);
			DialogResult result = dlg.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				// Currently unused by the dialog.
				int visiblePosition = e.VisiblePosition;

				// Add to Tools collection
				RadialMenuTool tool = dlg.NewTool;
                tool.VisiblePosition = visiblePosition;
				this.radialMenu.CenterTool.Tools.Add(tool);

                // Select the Tool
                this.ActiveTool = tool;
			}
		}

		/// <summary>
		/// Clicking a tool on the design surface selects it instead of running it.
		/// </summary>
		private void radialMenu_ToolClick(object sender, RadialMenuToolClickEventArgs e)
		{
			this.ActiveTool = e.Tool;
        }

        /// <summary>
        /// A right click over a tool selects it before showing the popup, because the popup's
        /// delete command acts on ActiveTool.
        /// </summary>
        private void radialMenuControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                RadialMenuTool mouseOverTool = this.radialMenu.GetToolFromPoint(e.Location);

                if (null != mouseOverTool)
                {
                    this.ActiveTool = mouseOverTool;
                    this.ultraToolbarsManager1.ShowPopup("ToolContextMenu");
                }
            }
        }

		/// <summary>
		/// Runs on every paint. The active tool is settled before the delete buttons are rebuilt,
		/// so new buttons get the right image, and the arrows are checked against the final state.
		/// </summary>
		private void radialMenuControl_Paint(object sender, PaintEventArgs e)
		{
            // Verify Active Tool
            VerifyActiveTool();

            // Verify remaining Delete Buttons
            VerifyDeleteButtons();

            // Verify the Buttons
            this.VerifyButtonsEnabled();
        }

        /// <summary>
        /// Any change to the working menu marks the delete buttons dirty and enables Apply and OK.
        /// The combo is refilled only for changes that can alter which tools it lists or how they
        /// are labelled.
        /// </summary>
        private void radialMenu_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            deleteButtonsDirty = true;
            // FindTrigger(null) gives the change at the start of the notification chain, whose
            // PropId can come from one of several enum types, so each type is tested in turn.
            PropChangeInfo trigger = e.ChangeInfo.FindTrigger(null);

            if (trigger.PropId is ToolPropertyIds)
            {
                ToolPropertyIds propertyId = (ToolPropertyIds)trigger.PropId;
                switch (propertyId)
                {
                    // VisiblePosition, Visible or Key was changed
                    case ToolPropertyIds.VisiblePosition:
                    case ToolPropertyIds.Visible:
                    case ToolPropertyIds.Key:
                        this.VerifyToolsList();
                        break;
                }
            }
            else if (trigger.PropId is PropertyIds)
            {
                PropertyIds propertyId = (PropertyIds)trigger.PropId;
                switch (propertyId)
                {
                    // Tools were changed
                    case PropertyIds.Tools:
                        this.VerifyToolsList();
                        break;
                }

            }
            else if (trigger.PropId is SubObjectBase.NotifyId)
            {
                SubObjectBase.NotifyId propertyId = (SubObjectBase.NotifyId)trigger.PropId;
                switch (propertyId)
                {
                    case SubObjectBase.NotifyId.Tag:
                        this.VerifyToolsList();
                        break;
                }
            }

            this.btnApply.Enabled = true; //We can now apply changes to the UltraRadialMenu since a change was just made
            this.btnOk.Enabled = true;

            this.UpdateActiveToolLabel();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys match the tools added to the toolbars manager in InitializeComponent; the
            // popup's own key is ignored.
            switch (e.Tool.Key)
            {
                case "ToolContextMenu":
                    // Do nothing
                    break;
                case "Delete Tool":
                    this.DeleteActiveTool();
                    break;
                default:
                    System.Diagnostics.Debug.Fail(string.Format("Tool not supported: '{0}'", e.Tool.Key));
                    break;
            }
        }


		#endregion // Event Handlers

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are unhooked before the container, which also holds the working menu
			// created with it, is disposed.
			if (disposing && (components != null))
			{
                this.HookEvents(false);
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion // Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadialMenuDesignerForm));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolContextMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Tool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Tool");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.cboActiveTool = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblActiveToolText = new Infragistics.Win.Misc.UltraLabel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.btnClockwise = new Infragistics.Win.Misc.UltraButton();
			this.btnCounterClockwise = new Infragistics.Win.Misc.UltraButton();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnApply = new Infragistics.Win.Misc.UltraButton();
			this.btnOk = new Infragistics.Win.Misc.UltraButton();
			this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboActiveTool)).BeginInit();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.pnlRight.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(289, 264);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.cboActiveTool);
			this.ultraTabPageControl1.Controls.Add(this.lblActiveToolText);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 21);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(289, 264);
			// 
			// cboActiveTool
			// 
			this.cboActiveTool.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cboActiveTool.DropDownListWidth = -1;
			this.cboActiveTool.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cboActiveTool.Location = new System.Drawing.Point(9, 57);
			this.cboActiveTool.Name = "cboActiveTool";
			this.cboActiveTool.Size = new System.Drawing.Size(276, 21);
			this.cboActiveTool.TabIndex = 1;
			this.cboActiveTool.ValueChanged += new System.EventHandler(this.cboActiveTool_ValueChanged);
			// 
			// lblActiveToolText
			// 
			this.lblActiveToolText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblActiveToolText.Location = new System.Drawing.Point(9, 10);
			this.lblActiveToolText.Name = "lblActiveToolText";
			this.lblActiveToolText.Size = new System.Drawing.Size(277, 37);
			this.lblActiveToolText.TabIndex = 0;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.ultraTabControl1);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(316, 337);
			this.pnlLeft.TabIndex = 0;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.ImageSize = new System.Drawing.Size(13, 13);
			this.ultraTabControl1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.ultraTabControl1.Location = new System.Drawing.Point(10, 12);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(293, 288);
			this.ultraTabControl1.TabIndex = 0;
			appearance1.Image = resources.GetObject("appearance1.Image");
			ultraTab1.Appearance = appearance1;
			ultraTab1.Key = "Menu";
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Menu";
			appearance2.Image = resources.GetObject("appearance2.Image");
			ultraTab2.Appearance = appearance2;
			ultraTab2.Key = "ActiveTool";
			ultraTab2.TabPage = this.ultraTabPageControl1;
			ultraTab2.Text = "ActiveTool";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				ultraTab1,
				ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(289, 264);
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.btnClockwise);
			this.pnlRight.Controls.Add(this.btnCounterClockwise);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRight.Location = new System.Drawing.Point(324, 0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(404, 337);
			this.pnlRight.TabIndex = 0;
			this.pnlRight.Resize += new System.EventHandler(this.pnlRight_Resize);
			// 
			// btnClockwise
			// 
			appearance3.Image = resources.GetObject("appearance3.Image");
			this.btnClockwise.Appearance = appearance3;
			this.btnClockwise.AutoSize = true;
			this.btnClockwise.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			appearance4.Image = resources.GetObject("appearance4.Image");
			this.btnClockwise.HotTrackAppearance = appearance4;
			this.btnClockwise.ImageSize = new System.Drawing.Size(30, 26);
			this.btnClockwise.Location = new System.Drawing.Point(59, 12);
			this.btnClockwise.Name = "btnClockwise";
			this.btnClockwise.ShowOutline = false;
			this.btnClockwise.Size = new System.Drawing.Size(34, 30);
			this.btnClockwise.TabIndex = 1;
			this.btnClockwise.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnClockwise.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnClockwise.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnClockwise.Click += new System.EventHandler(this.btnClockwise_Click);
			// 
			// btnCounterClockwise
			// 
			appearance5.Image = resources.GetObject("appearance5.Image");
			this.btnCounterClockwise.Appearance = appearance5;
			this.btnCounterClockwise.AutoSize = true;
			this.btnCounterClockwise.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			appearance6.Image = resources.GetObject("appearance6.Image");
			this.btnCounterClockwise.HotTrackAppearance = appearance6;
			this.btnCounterClockwise.ImageSize = new System.Drawing.Size(30, 26);
			this.btnCounterClockwise.Location = new System.Drawing.Point(27, 12);
			this.btnCounterClockwise.Name = "btnCounterClockwise";
			this.btnCounterClockwise.ShowOutline = false;
			this.btnCounterClockwise.Size = new System.Drawing.Size(34, 30);
			this.btnCounterClockwise.TabIndex = 0;
			this.btnCounterClockwise.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnCounterClockwise.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnCounterClockwise.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnCounterClockwise.Click += new System.EventHandler(this.btnCounterClockwise_Click);
			// 
			// pnlBottom
			// 
			this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnApply);
			this.pnlBottom.Controls.Add(this.btnOk);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 337);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(728, 40);
			this.pnlBottom.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance7.ForeColor = System.Drawing.Color.White;
			appearance7.ForeColorDisabled = System.Drawing.Color.White;
			appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
			appearance7.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackgroundDisabled")));
			this.btnCancel.Appearance = appearance7;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
			this.btnCancel.HotTrackAppearance = appearance8;
			this.btnCancel.Location = new System.Drawing.Point(512, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowOutline = false;
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance9.ForeColor = System.Drawing.Color.White;
			appearance9.ForeColorDisabled = System.Drawing.Color.White;
			appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
			appearance9.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackgroundDisabled")));
			this.btnApply.Appearance = appearance9;
			this.btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.btnApply.Enabled = false;
			appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
			this.btnApply.HotTrackAppearance = appearance10;
			this.btnApply.Location = new System.Drawing.Point(616, 6);
			this.btnApply.Name = "btnApply";
			this.btnApply.ShowOutline = false;
			this.btnApply.Size = new System.Drawing.Size(96, 24);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnApply.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance11.ForeColor = System.Drawing.Color.White;
			appearance11.ForeColorDisabled = System.Drawing.Color.White;
			appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
			appearance11.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackgroundDisabled")));
			this.btnOk.Appearance = appearance11;
			this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			appearance12.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
			this.btnOk.HotTrackAppearance = appearance12;
			this.btnOk.Location = new System.Drawing.Point(408, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.ShowOutline = false;
			this.btnOk.Size = new System.Drawing.Size(96, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnOk.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// ultraSplitter1
			// 
			this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.None;
			this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraSplitter1.Location = new System.Drawing.Point(316, 0);
			this.ultraSplitter1.Name = "ultraSplitter1";
			this.ultraSplitter1.RestoreExtent = 0;
			this.ultraSplitter1.Size = new System.Drawing.Size(8, 337);
			this.ultraSplitter1.TabIndex = 3;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			popupMenuTool1.SharedPropsInternal.Caption = "ToolContextMenu";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool1});
			appearance13.Image = resources.GetObject("appearance13.Image");
			buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
			appearance14.Image = resources.GetObject("appearance14.Image");
			buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			buttonTool2.SharedPropsInternal.Caption = "&Delete Tool";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				popupMenuTool1,
				buttonTool2});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _RadialMenuDesignerForm_Toolbars_Dock_Area_Left
			// 
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Window;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.WindowText;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.Name = "_RadialMenuDesignerForm_Toolbars_Dock_Area_Left";
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 377);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _RadialMenuDesignerForm_Toolbars_Dock_Area_Right
			// 
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Window;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.WindowText;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(728, 0);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.Name = "_RadialMenuDesignerForm_Toolbars_Dock_Area_Right";
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 377);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _RadialMenuDesignerForm_Toolbars_Dock_Area_Top
			// 
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Window;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.WindowText;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.Name = "_RadialMenuDesignerForm_Toolbars_Dock_Area_Top";
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(728, 0);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom
			// 
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Window;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.WindowText;
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 377);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.Name = "_RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom";
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(728, 0);
			this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2013;
			// 
			// RadialMenuDesignerForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(728, 377);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.ultraSplitter1);
			this.Controls.Add(this.pnlRight);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this._RadialMenuDesignerForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._RadialMenuDesignerForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._RadialMenuDesignerForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._RadialMenuDesignerForm_Toolbars_Dock_Area_Top);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RadialMenuDesignerForm";
			this.Text = "UltraRadialMenu Designer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RadialMenuDesignerForm_Closing);
			this.Load += new System.EventHandler(this.RadialMenuDesignerForm_Load);
			this.Shown += new System.EventHandler(this.RadialMenuDesignerForm_Shown);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboActiveTool)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			this.pnlRight.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion // Windows Form Designer generated code
    }
}
