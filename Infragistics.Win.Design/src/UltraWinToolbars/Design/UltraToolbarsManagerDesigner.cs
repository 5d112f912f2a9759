/*
 * Provides the design-time behaviour of a toolbars manager component. It adds designer verbs and a
 * smart-tag action list that open dialogs, and it decides whether the manager should be in a
 * design-time customize mode. Two customizers provide that mode, and a bit in the manager's
 * DesignerFlags chooses between them. Selection changes, active-designer changes, IDE activation
 * changes, host load completion and manager property changes all lead to VerifyDesignModeState,
 * which compares the current state with the allowed state and enters or exits the selected
 * customizer. ShowDialog leaves customize mode for most dialogs while they are open and re-checks
 * the state once they close. Initialize subscribes to the services and events that drive this, and
 * Dispose removes those subscriptions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Reflection;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

using WinForms = System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars.Design
{
	/// <summary>
	/// UltraToolbarsManagerDesigner
	/// </summary>
	[PermissionSet( SecurityAction.LinkDemand, Name="FullTrust" )]
	[PermissionSet( SecurityAction.InheritanceDemand, Name="FullTrust" )]
	public class UltraToolbarsManagerDesigner : Infragistics.Win.Design.UltraComponentManagerDesigner, IUltraToolbarsManagerDesigner, IFormManagerDesigner
	{
		#region Private Variables

		/// <summary>
		/// Set after the first successful read of base.Verbs, so later reads do not append
		/// duplicate verbs. It becomes true even when the component is not a toolbars manager and
		/// no verbs were added.
		/// </summary>
		private bool verbsAdded;
		/// <summary>
		/// Each verb is kept in a field so SetVerbsEnabledStatus and the handlers can later change
		/// its Enabled, Visible and Checked state. All of them stay null until the Verbs getter
		/// first runs.
		/// </summary>
		private DesignerVerb verbCustomize;
		private DesignerVerb verbImportMainMenu;
		private DesignerVerb verbHideToolbars;
		private DesignerVerb verbGenerateToolClickCode;
		private DesignerVerb verbImportToolbarControls;
		private DesignerVerb verbLoadSaveConfiguration;
		/// <summary>
		/// The manager whose PropertyChanged event this designer is subscribed to. Initialize moves
		/// the subscription when the component changes, and Dispose removes it.
		/// </summary>
		private UltraToolbarsManager previousToolbarsManager;

        private DesignerVerb verbDesignToolbars;
        /// <summary>
        /// One of the two design-time customizers. IsInPlaceEditModeEnabled decides whether this
        /// one or toolbarDragCustomizer is entered. It is created in Initialize and disposed in
        /// Dispose.
        /// </summary>
        private InPlaceCustomizer inPlaceCustomizer;

        internal const bool IsCustomizeModeEnabledByDefault = true;

        private const bool IsIdeActivationRequired = true;
        /// <summary>
        /// True while ShowDialog shows a dialog that forces customize mode off.
        /// VerifyDesignModeState returns early while it is set, so customize mode is not re-entered
        /// underneath the open dialog.
        /// </summary>
        private bool isDesignerDialogDisplayed;

        private DesignerVerb verbImportTools;
        /// <summary>
        /// Set first in Dispose, which makes customizeAllowed false in VerifyDesignModeState so
        /// that call leaves any active design-time customize mode.
        /// </summary>
        private bool isDisposed;

        // Added ability to customize toolbars at design-time
        private DesignTimeToolbarDragCustomizer toolbarDragCustomizer;

        // The designer flag that turns on in place editing of the toolbars.
        private const int InPlaceEditToolbarsFlag = 1;

        #endregion Private Variables

        #region Verbs

        /// <summary>
        /// Returns the set of DesignerVerbs supported by the component associated with the designer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DesignerVerbCollection Verbs
		{
			// Verbs are created lazily on the first read rather than in Initialize, so
			// SetVerbsEnabledStatus returns early until this getter has run once.
			get
			{
				DesignerVerbCollection verbCollection = base.Verbs;

				// If base.Verbs returns null, nothing is added and the flag stays false, so the
				// next read tries again.
				if ( false == this.verbsAdded && 
					null != verbCollection )
				{
					UltraToolbarsManager mgr = this.Component as UltraToolbarsManager;
					if ( null != mgr )
					{
						this.verbCustomize = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbCustomize" ), 
							new EventHandler( this.Customize ) );
						verbCollection.Add( this.verbCustomize );

						this.verbImportMainMenu = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbImportMainMenu" ),
							new EventHandler( this.ImportMainMenu ) );
						verbCollection.Add( this.verbImportMainMenu );

						this.verbImportToolbarControls = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbImportToolbarControls" ),
							new EventHandler( this.ImportToolbarControls ) );
						verbCollection.Add( this.verbImportToolbarControls );

						this.verbHideToolbars = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbHideToolbars" ),
							new EventHandler( this.HideToolbars ) );
						verbCollection.Add( this.verbHideToolbars );

						this.verbLoadSaveConfiguration = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbLoadSaveConfiguration" ), 
							new EventHandler( this.LoadSaveConfiguration ) );
						verbCollection.Add( this.verbLoadSaveConfiguration );

						this.verbGenerateToolClickCode = new DesignerVerb( SR.GetString( "ToolbarsManagerDesigntimeVerbGenerateToolClickCode" ),
							new EventHandler( this.GenerateToolClickCode ) );
						verbCollection.Add( this.verbGenerateToolClickCode );

						this.verbDesignToolbars = new DesignerVerb( SR.GetString("ToolbarsManagerDesigntimeVerbDesignInPlace"),
							new EventHandler( this.OnDesignToolbars ) );
                        // The design-in-place verb is shown checked when bit 1 of DesignerFlags is
                        // set. OnDesignToolbars toggles that bit and updates this check mark.
                        this.verbDesignToolbars.Checked = this.IsInPlaceEditModeEnabled;
						verbCollection.Add( this.verbDesignToolbars );

                        this.verbImportTools = new DesignerVerb( SR.GetString("ToolbarsManagerDesigntimeVerbImportToolsAndToolbars"),
                            new EventHandler( this.OnImportToolsAndToolbars ) );
                        verbCollection.Add( this.verbImportTools );
                    }

					this.verbsAdded = true;
				}

				// Enabled and visible states are refreshed on every read because they depend on
				// DockWithinContainer, FormMainMenu, the tool count and inheritance, all of which
				// can change between reads.
				this.SetVerbsEnabledStatus( this.Component as UltraToolbarsManager );
				return verbCollection;
			}
		}

        /// <summary>
        /// Collection of components associated with the primary component in a design environment.
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                // The direct cast throws for a component of any other type, so only a null
                // Component reaches the base fallback through the null check.
                UltraToolbarsManager manager = (UltraToolbarsManager)this.Component;
				
                if ( manager != null )
                {
                    // The dock areas are returned in place of the base collection only when the
                    // array exists and its first entry is set. Otherwise the base result is used.
                    UltraToolbarsDockArea[] dockAreas = manager.GetDockAreas(); 
                    if( dockAreas != null ) 
                    {
                        if( dockAreas[0] != null ) 
                        {
                            return dockAreas;
                        }
                    }
                }

                return base.AssociatedComponents;
            }
        }

		#endregion Verbs

        #region Customize

        /// <summary>
        /// Leaves any design-time customize mode of this designer, then opens the manager's own
        /// customize session. The final VerifyDesignModeState finds the manager customizing through
        /// a customizer that is not this designer's, so it leaves that session alone.
        /// </summary>
        private void Customize( object sender, EventArgs e )
        {
            try
            {
                // Close customize mode if it's already active.
                if( this.ToolbarsManager.Customizing )
                    this.ExitCustomizeMode( );

                this.ToolbarsManager.Customize( );

                VerifyDesignModeState( );
            }
            // Just catch any exceptions. This method is only called when the user right 
            // clicks and selects the Customize verb.
            //
            catch (Exception)
            {
            }
        }

        #endregion Customize
		
		#region Dispose

		/// <summary>
		/// Performs clean-up for the designer.
		/// </summary>
		/// <param name="disposing">If true, cleans-up all aggregated resources.</param>
		protected override void Dispose( bool disposing )
		{
			// Order matters here: the flag is set and customize mode is left before the
			// customizers it may be using are disposed.
			if ( disposing )
			{
                this.isDisposed = true;
                // With isDisposed now true, customizeAllowed is false, so an active design-time
                // customize session is exited here.
                this.VerifyDesignModeState( );

                if ( null != this.previousToolbarsManager )
                {
                    this.previousToolbarsManager.PropertyChanged -= new PropertyChangedEventHandler( this.OnManagerPropertyChanged );
                    this.previousToolbarsManager = null;
                }

                if ( null != this.inPlaceCustomizer ) 
                {
                    ((IDisposable)this.InPlaceCustomizer).Dispose();
                }

                // Added ability to customize toolbars at design-time
                if ( this.toolbarDragCustomizer != null )
                    ((IDisposable)this.toolbarDragCustomizer).Dispose();

                // Removes the handlers attached in Initialize. Removal matches on the same target
                // and method, so a new delegate instance works.
                ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;
                if (selectionService != null)
                    selectionService.SelectionChanged -= new EventHandler(this.OnDesignerSelectionChanged);

                IDesignerEventService eventService = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
                if (eventService != null)
                    eventService.ActiveDesignerChanged -= new ActiveDesignerEventHandler(this.OnActiveDesignerChanged);

                // ActivationChanged is static, so the handler must be removed. Otherwise the
                // static event keeps this designer reachable and keeps calling it after disposal.
                DropDownManager.ActivationChanged -= new DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);
			}

			base.Dispose( disposing );
		}

		#endregion Dispose

		#region ImportMainMenu

		/// <summary>
		/// This verb is enabled and visible only when the manager has a container and a
		/// FormMainMenu (see SetVerbsEnabledStatus). Showing the dialog through ShowDialog handles
		/// customize mode around it, and any exception is swallowed.
		/// </summary>
		private void ImportMainMenu( object sender, EventArgs e )
		{
            // wrapped in a try/catch so the designer doesnt die if there is an exception
            try
            {
                UltraToolbarsManager mgr = this.Component as UltraToolbarsManager;
                ImportMainMenuDialog dialog = new ImportMainMenuDialog( mgr );

                this.ShowDialog(dialog);
            }
            catch (Exception)
            {
            }
		}

		#endregion ImportMainMenu

		#region ImportToolbarControls

		/// <summary>
		/// This verb is enabled and visible only when the manager has a container and
		/// FormToolbarControls is set. The dialog goes through ShowDialog like the other verb
		/// handlers.
		/// </summary>
		private void ImportToolbarControls( object sender, EventArgs e )
		{
            // wrapped in a try/catch so the designer doesnt die if there is an exception
            try
            {
                UltraToolbarsManager mgr = this.Component as UltraToolbarsManager;
                ImportToolbarControlsDialog dialog = new ImportToolbarControlsDialog( mgr );

                this.ShowDialog(dialog);
            }
            catch (Exception)
            {
            }
		}

		#endregion ImportToolbarControls

		#region Initialize

		/// <summary>
		/// Initializes the designer with the specified component.
		/// </summary>
		/// <param name="component">The UltraToolbarsManager.</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize( component );

			UltraToolbarsManager manager = component as UltraToolbarsManager;

			// On the first Initialize this returns early because the verbs do not exist yet. The
			// Verbs getter calls it again once they have been created.
			this.SetVerbsEnabledStatus( manager );

			// Comparing with the previous manager means a repeated Initialize on the same manager
			// does not subscribe twice. A different manager first loses the old subscription.
			if ( this.previousToolbarsManager != manager )
			{
				if ( null != this.previousToolbarsManager )
				{
					this.previousToolbarsManager.PropertyChanged -= new PropertyChangedEventHandler( this.OnManagerPropertyChanged );
				}

				this.previousToolbarsManager = manager;

				if ( null != manager )
				{
					manager.PropertyChanged += new PropertyChangedEventHandler( this.OnManagerPropertyChanged );
				}
			}
            // Both customizers are created with a reference to this designer. Which one is used is
            // decided later from DesignerFlags.
            this.inPlaceCustomizer = new InPlaceCustomizer( this );

            // Added ability to customize toolbars at design-time
            this.toolbarDragCustomizer = new DesignTimeToolbarDragCustomizer( this );

            ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;
            if (selectionService != null)
                selectionService.SelectionChanged += new EventHandler(this.OnDesignerSelectionChanged);

            IDesignerEventService eventService = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
            if (eventService != null)
                eventService.ActiveDesignerChanged += new ActiveDesignerEventHandler(this.OnActiveDesignerChanged);

            // The UnmanagedCode permission is asserted only around the subscription to the static
            // activation event and then reverted. If anything throws, the designer simply gets no
            // activation notifications and isIdeActive keeps its initial true.
            try
            {
                SecurityPermission unmce = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                unmce.Assert();
				
                DropDownManager.ActivationChanged += new DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);

                CodeAccessPermission.RevertAssert();
            }
            catch { }

            // While the host is still loading, the state check waits for
            // OnDesignerHostLoadComplete. That handler also runs the floating-window and
            // ribbon-caption checks and refreshes the design verb from the loaded flags.
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            bool verifyDesignModeState = true;
            if (host != null && host.Loading)
            {
                host.LoadComplete += new EventHandler(this.OnDesignerHostLoadComplete);
                verifyDesignModeState = false;
            }

            if (verifyDesignModeState)
                this.VerifyDesignModeState();
		}

		#endregion Initialize

		#region HideToolbars

		private void HideToolbars( object sender, EventArgs e )
		{
            // wrapped in a try/catch so the designer doesnt die if there is an exception
            try
            {
                // The direct cast assumes the component is a toolbars manager. Any exception,
                // including a failed cast, is caught below.
                UltraToolbarsManager mgr = (UltraToolbarsManager)this.Component;

                // Close customize mode if it's already active.
                if( mgr.Customizing )
                    this.ExitCustomizeMode( );

                // Toggles the current value; for example, false becomes true and hides the
                // toolbars. The verb's check mark mirrors the new value, and SetVerbsEnabledStatus
                // also syncs it from the manager.
                mgr.HideToolbars = !mgr.HideToolbars;
                this.verbHideToolbars.Checked = mgr.HideToolbars;

                VerifyDesignModeState( );
            }
            catch (Exception)
            {
            }
		}

		#endregion HideToolbars

		#region LoadSaveConfiguration

		/// <summary>
		/// Enabled and visible only when the component is not inherited. The dialog is shown
		/// through ShowDialog, and any exception is swallowed.
		/// </summary>
		private void LoadSaveConfiguration( object sender, EventArgs e )
		{
            try
            {
                UltraToolbarsManager mgr = (UltraToolbarsManager)this.Component;

                CustomizeDialogLoadSave dialog = new CustomizeDialogLoadSave( mgr );

                this.ShowDialog(dialog);
            }
            catch (Exception)
            {
            }
		}

		#endregion LoadSaveConfiguration

		#region GenerateToolClickCode

		/// <summary>
		/// Enabled and visible only when the manager has at least one tool. The smart-tag action
		/// list calls this handler directly as well.
		/// </summary>
		private void GenerateToolClickCode( object sender, EventArgs e )
		{
			try
			{
				UltraToolbarsManager mgr = (UltraToolbarsManager)this.Component;

				CustomizeDialogGenerateCode dialog = new CustomizeDialogGenerateCode( mgr );

                this.ShowDialog(dialog);
			}
			catch (Exception)
			{
			}
		}

		#endregion GenerateToolClickCode

		#region OnManagerPropertyChanged

		/// <summary>
		/// Only changes whose id is a PropertyIds value equal to DockWithinContainer or HasRibbon
		/// are handled. Every other change is ignored.
		/// </summary>
		private void OnManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.ChangeInfo.PropId is PropertyIds)
			{
				PropertyIds prop = (PropertyIds)e.ChangeInfo.PropId;

				if (prop == PropertyIds.DockWithinContainer || prop == PropertyIds.HasRibbon)
				{
					#region Catch errors when IsCustomizable is false on Toolbars

					try
					{
						// The verbs are refreshed before the state check because
						// VerifyDesignModeState reads verbDesignToolbars.Enabled as its
						// customizeEnabled input.
						this.SetVerbsEnabledStatus( this.Component as UltraToolbarsManager );
					}
                    catch { }
					#endregion Catch errors when IsCustomizable is false on Toolbars
					
					// Runs even if the verb refresh above threw, because that exception is
					// swallowed.
					this.VerifyDesignModeState( );
				}
			}
		}

		#endregion OnManagerPropertyChanged

		#region SetVerbsEnabledStatus

		/// <summary>
		/// Returns without changes until the verbs exist and when there is no manager. Otherwise it
		/// sets enabled, checked and visible states from the manager's current properties.
		/// </summary>
		private void SetVerbsEnabledStatus( UltraToolbarsManager toolbarsManager )
		{
            // The verbs may not have been created yet.
            //
            if (this.verbCustomize == null)
                return;

			if ( toolbarsManager == null )
				return;

			// Without a container, the verbs that work on docked toolbars are disabled. With one,
			// Import Main Menu and Import Toolbar Controls still also need FormMainMenu and
			// FormToolbarControls to be set.
			if ( toolbarsManager.DockWithinContainer == null )
			{
				this.verbCustomize.Enabled = false;
				this.verbImportMainMenu.Enabled = false;
				this.verbHideToolbars.Enabled = false;
                this.verbImportToolbarControls.Enabled = false;
                
                this.verbDesignToolbars.Enabled = false;
			}
			else
			{
				this.verbCustomize.Enabled = true;
				this.verbImportMainMenu.Enabled = toolbarsManager.FormMainMenu != null;
				this.verbHideToolbars.Enabled = true;
				this.verbImportToolbarControls.Enabled = toolbarsManager.FormToolbarControls != null;
                
                this.verbDesignToolbars.Enabled = true;
			}

			// An inherited component cannot use load/save configuration or import tools. For
			// example, an inherited manager with tools shows Generate Code but not these two
			// verbs.
			this.verbLoadSaveConfiguration.Enabled = !this.Inherited;
			this.verbImportTools.Enabled = !this.Inherited;
			this.verbHideToolbars.Checked = toolbarsManager.HideToolbars;
			this.verbGenerateToolClickCode.Enabled = toolbarsManager.Tools.Count > 0;

			// Visibility follows Enabled for these five verbs only. Customize, Hide Toolbars and
			// the design verb stay visible even when disabled.
			this.verbGenerateToolClickCode.Visible = this.verbGenerateToolClickCode.Enabled;
			this.verbImportTools.Visible = this.verbImportTools.Enabled;
			this.verbLoadSaveConfiguration.Visible = this.verbLoadSaveConfiguration.Enabled;
			this.verbImportMainMenu.Visible = this.verbImportMainMenu.Enabled;
			this.verbImportToolbarControls.Visible = this.verbImportToolbarControls.Enabled;
		}

		#endregion SetVerbsEnabledStatus

        #region OnDesignerHostLoadComplete

        private void OnDesignerHostLoadComplete(object sender, EventArgs e)
        {
            // Removes itself so this handler runs once for each subscription made in Initialize.
            IDesignerHost host = sender as IDesignerHost;
            if (host != null)
                host.LoadComplete -= new EventHandler(this.OnDesignerHostLoadComplete);

            // Components that are inherited at any level are marked with DesignModeBeginInitCalled
            // here. New components get the same mark in InitializeNewComponent.
            if ( this.InheritanceAttribute != InheritanceAttribute.NotInherited )
            {
                this.ToolbarsManager.DesignModeBeginInitCalled = true;
            }

            // The check mark is re-read from DesignerFlags now that loading has finished and the
            // loaded value is in place.
            if (this.verbDesignToolbars != null)
                this.verbDesignToolbars.Checked = this.IsInPlaceEditModeEnabled;

            this.VerifyDesignModeState();
            this.VerifyFloatingWindowVisibility( );
            this.VerifyRibbonCaptionState();

            // InvalidateMetrics in case things changed while we weren't active.
			if ( ToolbarsManager != null && ToolbarsManager.HasRibbon )
			{
				// Marks element states, element heights and tab-area metrics as dirty so the
				// ribbon re-measures them after load.
				ToolbarsManager.Ribbon.Metrics.Dirty(
					Ribbon.RibbonMetricsFlags.ElementStatesDirty | 
					Ribbon.RibbonMetricsFlags.DirtyAllElementHeights |
					Ribbon.RibbonMetricsFlags.DirtyTabAreaMetrics );
			}
            this.ToolbarsManager.SynchronizeFormBorderStyle( true );

            // When SupportsOffice2007ViewStyle is false but the ribbon is visible or the tools
            // contain such a tool, the user is shown a message. Nothing else changes.
            if (!this.ToolbarsManager.SupportsOffice2007ViewStyle)
            {
                if (this.ToolbarsManager.Ribbon.Visible ||
                    this.ToolbarsManager.Tools.ContainsOffice2007Tool())
                {
                    MessageBox.Show( SR.GetString("ToolbarsManagerLE_Exception_3"),
                        SR.GetString("ToolbarsManagerErrorMessageCaption"));
                }
            }
        }

        #endregion OnDesignerHostLoadComplete

        #region OnActivationChanged

        /// <summary>
        /// Only Deactivate notifications are handled. A nonzero deactivated handle is treated as
        /// the IDE becoming inactive, a nonzero activated handle as it becoming active, and if both
        /// are zero nothing happens.
        /// </summary>
        private void OnActivationChanged( object sender, DropDownManager.ActivationChangedEventArgs e )
        {
            if ( e.Type == DropDownManager.ActivationChangeType.Deactivate )
			{
                if ( e.HwndDeactivated != IntPtr.Zero )
                {
                    // Marks the IDE inactive, disables the in-place customizer's native hooks, and
                    // closes its context menus and all popups before re-running the three checks.
                    // isIdeActive feeds IsDesignerActive, which drives floating-window visibility
                    // and the ribbon caption.
                    this.isIdeActive = false;
                    this.InPlaceCustomizer.AreNativeHooksDisabled = true;
                    ((IToolbarCustomizer)this.InPlaceCustomizer).CloseToolContextMenus();

                    // Added support for long presses
                    this.ToolbarsManager.PopupManager.CloseAllPopups(false, true);

                    this.VerifyDesignModeState();
                    this.VerifyFloatingWindowVisibility();
                    this.VerifyRibbonCaptionState();
                }
                else if (e.HwndActivated != IntPtr.Zero)
                {
                    // Re-enables the native hooks and repeats the three checks with the IDE
                    // counted as active.
                    this.isIdeActive = true;
                    this.InPlaceCustomizer.AreNativeHooksDisabled = false;

                    this.VerifyDesignModeState();
                    this.VerifyFloatingWindowVisibility();
                    this.VerifyRibbonCaptionState();
                }
            }
        }

        #endregion OnActivationChanged

        #region VerifyDesignModeState

        /// <summary>
        /// Lets code that holds only the interface request the same state check.
        /// </summary>
        void IUltraToolbarsManagerDesigner.VerifyDesignModeState()
        {
            this.VerifyDesignModeState();
        }

        /// <summary>
        /// The central decision about design-time customize mode. It combines selection, the active
        /// designer, the design verb's enabled state and disposal to get customizeAllowed, then
        /// enters or exits the customizer that DesignerFlags selects.
        /// </summary>
        internal void VerifyDesignModeState()
        {
            bool areSelected = false;
            bool isDesignerActive = false;

            ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;
            if (selectionService != null)
            {
                // areSelected is true only when the selection is non-empty and every selected item
                // is this manager or a dock area of this manager. For example, the manager plus
                // its dock area gives true, while the manager plus any other control gives false.
                if (selectionService.SelectionCount > 0)
                {
                    bool found = true;

                    // loop to check that only UltraToolbarsManager and UltraToolbarsDockArea objects are selected
                    foreach (object selected in selectionService.GetSelectedComponents())
                    {	
						if (selected != this.Component)
                        {
							UltraToolbarsDockArea dockArea = selected as UltraToolbarsDockArea;
							if ( dockArea != null && dockArea.ToolbarsManager == this.Component )
							{
							}
                            else
							{
								found = false;
								break;
							}
                        }
                    }

                    areSelected = found;
                }
            }

            // The designer counts as active when the event service's active designer is this
            // designer's own host. Unlike IsDesignerActive, this check does not look at
            // isIdeActive.
            IDesignerEventService designerService = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
            if (designerService != null)
            {
                if (designerService.ActiveDesigner != null &&
                    designerService.ActiveDesigner == this.GetService(typeof(IDesignerHost)))
                    isDesignerActive = true;
            }

            UltraToolbarsManager mgr = this.ToolbarsManager;

            // Before the verbs exist, the same rule the design verb would use is applied directly:
            // a manager with a container.
            bool customizeEnabled = this.verbDesignToolbars == null ? 
                (mgr != null && mgr.DockWithinContainer != null) :
                this.verbDesignToolbars.Enabled;

            bool enableCustomizeMode = this.IsInPlaceEditModeEnabled;

            bool isCustomizing = mgr != null && mgr.Customizing;
            // All four conditions must hold. For example, selecting the manager in a document that
            // is not active gives false, so customize mode is exited or never entered.
            bool customizeAllowed = (areSelected) && (isDesignerActive) && (customizeEnabled) && (false == this.isDisposed);

            // A session run by some other customizer, such as the manager's own customize dialog,
            // is left untouched. The same applies to this designer's other customizer when the
            // mode bit no longer matches it.
            if (isCustomizing)
            {
                // If we are customizing through something other than the customizer for the current mode,
                //	leave it alone.
                if(enableCustomizeMode && (mgr.CustomizeDialog != this.inPlaceCustomizer))
                    return;

                if(!enableCustomizeMode && (mgr.CustomizeDialog != this.toolbarDragCustomizer))
                    return;
            }
			
            // While a forcing dialog is shown, no transition happens. ShowDialog calls this method
            // again after clearing the flag.
            if(this.isDesignerDialogDisplayed)
                return;

            // Customizing but not allowed leads to an exit. Not customizing but allowed leads to
            // entering the customizer the mode bit selects. Customizing and allowed needs no
            // change.
            if (isCustomizing && !customizeAllowed)
            {
                this.ExitCustomizeMode();
            }
            else if (!isCustomizing)
            {
                if (customizeAllowed)
                {
                    this.ExitCustomizeMode();

                    if (enableCustomizeMode)
                        ((InPlaceCustomizerBase)this.InPlaceCustomizer).EnterCustomizeMode();
                    else
                        ((InPlaceCustomizerBase)this.toolbarDragCustomizer).EnterCustomizeMode();
                }
            }

        }

        #endregion VerifyDesignModeState

        #region OnDesignerSelectionChanged

        /// <summary>
        /// Selection changes affect areSelected, so the state is re-checked and the selection
        /// manager is refreshed afterwards.
        /// </summary>
        private void OnDesignerSelectionChanged(object sender, EventArgs e)
        {
            this.VerifyDesignModeState();
            this.RefreshSelectionManager();
        }

        #endregion OnDesignerSelectionChanged

        #region OnActiveDesignerChanged

        /// <summary>
        /// A change of active designer affects isDesignerActive and IsDesignerActive, so all three
        /// checks run again.
        /// </summary>
        private void OnActiveDesignerChanged(object sender, ActiveDesignerEventArgs e)
        {
            this.VerifyDesignModeState();
            this.VerifyFloatingWindowVisibility();
            this.VerifyRibbonCaptionState();
        }

        #endregion OnActiveDesignerChanged

        #region OnDesignToolbars

        private void OnDesignToolbars(object sender, EventArgs e)
        {
            DesignerVerb verb = sender as DesignerVerb;
            // Setting the value through the property descriptor, rather than the property itself,
            // lets the designer host see the change. A CheckoutException from that path leaves the
            // flags, the verb and the mode unchanged.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(this.ToolbarsManager)["DesignerFlags"];
            int newFlags = this.ToolbarsManager.DesignerFlags;
            // When the bit is set, XOR clears it; for example, 3 becomes 2. Otherwise OR sets it;
            // for example, 2 becomes 3.
            if (this.IsInPlaceEditModeEnabled)
                newFlags ^= InPlaceEditToolbarsFlag;
            else
                newFlags |= InPlaceEditToolbarsFlag;

            try
            {
                prop.SetValue(this.ToolbarsManager, newFlags);
                verb.Checked = this.IsInPlaceEditModeEnabled;
				// Leaves whichever of this designer's customizers is active, then enters the one
				// that matches the new check state.
				this.ExitCustomizeMode( );
				if ( verb.Checked )
                    ((InPlaceCustomizerBase)this.InPlaceCustomizer).EnterCustomizeMode( );
				else
                    ((InPlaceCustomizerBase)this.toolbarDragCustomizer).EnterCustomizeMode( );

            }
            catch (CheckoutException)
            {
                return;
            }
        }

        #endregion OnDesignToolbars

        #region InPlaceCustomizer

        /// <summary>
        /// Returns the instance created in Initialize, which is null before Initialize runs.
        /// </summary>
        internal InPlaceCustomizer InPlaceCustomizer
        {
            get { return this.inPlaceCustomizer; }
        }
        
        #endregion InPlaceCustomizer

        #region ShowDialog

        /// <summary>
        /// Displays the specified dialog, leaving toolbar customize mode while it is shown where required.
        /// </summary>
        /// <param name="form">The dialog to display.</param>
        /// <param name="owner">The owner of the dialog.</param>
        /// <returns>The result of the dialog.</returns>
        protected override DialogResult ShowDialog(System.Windows.Forms.Form form, IWin32Window owner)
        {
            // Returns DialogResult.None without showing anything when the component is not a
            // toolbars manager.
            UltraToolbarsManager toolbarsManager = this.ToolbarsManager;
            if (toolbarsManager == null)
				return DialogResult.None;

            IUIService ui = this.GetService(typeof(IUIService)) as IUIService;

            // The previous value is restored in the finally block, so nested dialogs unwind
            // correctly. For example, a non-forcing dialog opened while a forcing one is open
            // restores true, not false, when it closes.
            bool oldDesignerDialogDisplayed = this.isDesignerDialogDisplayed;

            // Dialogs that force an exit raise the flag before leaving customize mode, so the
            // VerifyDesignModeState calls made while the dialog is open return early.
            if (UltraToolbarsManagerDesigner.ShouldDialogForceCustomizeModeExit(form))
			{
				this.isDesignerDialogDisplayed = true;

				if (toolbarsManager.Customizing)
					this.ExitCustomizeMode();
			}
            // Cache off the result value while we do the in finally block related
			// to logic for determining toolbar customization state.
			DialogResult dialogResult;

            try
            {
                // Native message filter mode is active only while the dialog is open, and it is
                // exited in the finally block even if showing the dialog throws.
                Utilities.EnterNativeMessageFilterMode();
                // The host's IUIService is used when available. Otherwise the container owns the
                // dialog when no owner was passed, and the given owner, possibly null, is used in
                // all other cases.
                if (ui != null)
                {
					dialogResult = ui.ShowDialog(form);
				}
                else
                {
                    if (owner == null && toolbarsManager.DockWithinContainer != null)
					{
						dialogResult = form.ShowDialog(toolbarsManager.DockWithinContainer);
					}
                    else
					{
						dialogResult =  form.ShowDialog(owner);
					}
                }
            }
            finally
            {
                // The flag is restored before the state check so that check can re-enter customize
                // mode once the forcing dialog has closed.
                this.isDesignerDialogDisplayed = oldDesignerDialogDisplayed;
                this.VerifyDesignModeState();
                Utilities.ExitNativeMessageFilterMode();
            }

			return dialogResult;
        }

        DialogResult IUltraToolbarsManagerDesigner.ShowDialogInternal(System.Windows.Forms.Form form, IWin32Window owner)
        {
            return this.ShowDialog(form, owner);
        }

        /// <summary>
        /// Returns false for the mini toolbar designer, the about dialog and the new toolbar, new
        /// tool and existing tool dialogs, so customize mode stays on for them. Every other form
        /// type forces an exit.
        /// </summary>
        internal static bool ShouldDialogForceCustomizeModeExit(System.Windows.Forms.Form form)
		{
            // We should stay in toolbar and/or or command customize mode for toolbar designer
            // verbs that don't rely on user interaction outside of this designer (such as choosing
            // the toolbar to add the tool to).
            if ( form is MiniToolbarDesigner )
            {
                return false;
            }
			else if ( form is AboutDialog ||
					  form is CustomizeDialogNewToolbar || 
					  form is CustomizeDialogNewTool || 
					  form is CustomizeDialogExistingTool )
			{
				return false; 
			}

			return true;				
		}

        internal bool IsDesignerDialogDisplayed
        {
            get { return this.isDesignerDialogDisplayed; }
        }

        bool IUltraToolbarsManagerDesigner.IsInheritedReadOnly
        {
            // True only for components inherited at the InheritedReadOnly level.
            get { return InheritanceAttribute.InheritanceLevel == System.ComponentModel.InheritanceLevel.InheritedReadOnly; }
        }

        void IUltraToolbarsManagerDesigner.ShowNewToolbarDialog()
        {
            // This dialog type is one that does not force an exit, so ShowDialog keeps any active
            // customize mode while it is open.
            CustomizeDialogNewToolbar dlg = new CustomizeDialogNewToolbar(this.ToolbarsManager);

            if (dlg != null)
                this.ShowDialog(dlg);
        }
        #endregion //ShowDialog

		#region IsDesignerActive
		/// <summary>
		/// Requires a host and an event service, an IDE that the activation handler has not marked
		/// inactive, and this host being the active designer. If any of these is missing, it
		/// returns false.
		/// </summary>
		private bool IsDesignerActive()
		{
			IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			IDesignerEventService designerService = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;

			// No designer/no event service so we are done.
			if (host == null || designerService == null)
				return false;

			// The IDE itself is not active.
			if (this.isIdeActive == false)
				return false;

			return host == designerService.ActiveDesigner;
		}

		#endregion IsDesignerActive
		
		#region ToolbarsManager
		private UltraToolbarsManager ToolbarsManager
		{
			get 
			{
				// Null when there is no component or it is not a toolbars manager.
				UltraToolbarsManager result = this.Component as UltraToolbarsManager;
				return result;
			}
		}

		#endregion ToolbarsManager

		#region VerifyFloatingWindowVisibility

		/// <summary>
		/// Floating windows are shown only when IsDesignerActive is true, for example not while the
		/// IDE is in the background.
		/// </summary>
		private void VerifyFloatingWindowVisibility()
		{

			// Check if the ToolbarsManager is not disposed
			// We were getting an NRE since at disposal time the component was being 
			// set to null.
			if (this.Component != null)
				this.ToolbarsManager.VerifyFloatingWindowVisibility( this.IsDesignerActive( ) );
		}
		#endregion // VerifyFloatingWindowVisibility

		#region OnImportToolsAndToolbars
		private void OnImportToolsAndToolbars(object sender, EventArgs e)
		{
            // Enabled and visible only for components that are not inherited. The smart-tag action
            // list also calls this handler.
            ImportToolsDialog dlg = new ImportToolsDialog(this.ToolbarsManager);
			this.ShowDialog(dlg);
		}
		#endregion //OnImportToolsAndToolbars

        #region IsInPlaceEditModeEnabled

        /// <summary>
        /// Tests bit 1 of DesignerFlags. For example, 5 gives true and 4 gives false, and a missing
        /// manager gives false.
        /// </summary>
        private bool IsInPlaceEditModeEnabled
        {
            get
            {
                UltraToolbarsManager manager = this.ToolbarsManager;
                if (manager == null)
                    return false;

                return (manager.DesignerFlags & InPlaceEditToolbarsFlag) != 0;
            }
        }

        #endregion //IsInPlaceEditModeEnabled

		#region VerifyRibbonCaptionState
		/// <summary>
		/// Draws the ribbon caption as active only while IsDesignerActive is true, and dirties the
		/// caption element so it repaints with the new state.
		/// </summary>
		private void VerifyRibbonCaptionState()
		{

			if (this.Component != null)
			{
				this.ToolbarsManager.ForceDrawCaptionAsActive = this.IsDesignerActive();
				this.ToolbarsManager.Ribbon.DirtyRibbonCaptionElement();
			}
		}
		#endregion //VerifyRibbonCaptionState

		#region ExitCustomizeMode
		/// <summary>
		/// Exits only a session run by one of this designer's two customizers. Any other customize
		/// session is left running, and nothing happens when the manager is not customizing.
		/// </summary>
		private void ExitCustomizeMode()
		{
			UltraToolbarsManager manager = this.ToolbarsManager;

			if (!this.ToolbarsManager.Customizing)
				return;

			// Close customize mode if it's already active.
			if (manager.CustomizeDialog == this.inPlaceCustomizer)
				((InPlaceCustomizerBase)this.inPlaceCustomizer).ExitCustomizeMode();
			else if (manager.CustomizeDialog == this.toolbarDragCustomizer)
				((InPlaceCustomizerBase)this.toolbarDragCustomizer).ExitCustomizeMode();
		}
		#endregion //ExitCustomizeMode	

		#region Infragistics.Win.Design.IFormManagerDesigner Members

		void IFormManagerDesigner.CheckForFillControl(System.Windows.Forms.Control containerControl)
		{
			// Looks up a ServiceContainer service and returns without action if there is none. The
			// check itself is passed the manager's type name.
			ServiceContainer serviceContainer =  (ServiceContainer)this.GetService(typeof(ServiceContainer));
			if ( null == serviceContainer)
				return;

			Win.Design.DesignerUtilities.CheckForFillControl(serviceContainer, containerControl, typeof(UltraToolbarsManager).Name);
		}

		#endregion
        #region RefreshSelectionManager
        /// <summary>
        /// Ensure the selection manager (which draws the blue grippers in design mode) 
        /// is refreshed to handle a redraw problem on 64 bit computers.
        /// </summary>  
		private void RefreshSelectionManager()
        {
            // The selection manager is reached by reflection, using its assembly-qualified name, a
            // service lookup and its public Refresh method. If any of the three cannot be found,
            // the method returns without doing anything.
            Type selectionManagerType = Type.GetType("System.Windows.Forms.Design.Behavior.SelectionManager, System.Design");

            if (selectionManagerType != null)
            {
                object instance = this.GetService(selectionManagerType);
                if (instance != null)
                {
                    MethodInfo theMethod = selectionManagerType.GetMethod("Refresh", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.FlattenHierarchy);
                    if (theMethod != null)
                        theMethod.Invoke(instance, null);
                }
            }
        }
        #endregion RefreshSelectionManager

        #region ActionLists
        /// <summary>
        /// Created on the first read of ActionLists and reused afterwards.
        /// </summary>
        private DesignerActionListCollection actionLists;
        /// <summary>
        /// Gets the design-time action list collection associated with the designed component. (Overrides ComponentDesigner.ActionLists.)
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
					this.actionLists = new DesignerActionListCollection( );

                    // The list receives the component as a toolbars manager, or null when it is
                    // not one.
                    this.actionLists.Add(new UltraToolbarsManagerActionList(this.Component as UltraToolbarsManager));
                }

                return this.actionLists;
            }
        }

        /// <summary>
        /// Called when a new component is added and gives a chance to customize any of the properties on a component that may be set before the item is sited has been called.
        /// </summary>
        /// <param name="defaultValues">The new default property values to set.</param>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            // The base call runs first. Then the newly added manager is marked with
            // DesignModeBeginInitCalled, the same mark that load completion gives to inherited
            // components.
            base.InitializeNewComponent(defaultValues);

            if (this.ToolbarsManager != null)
                this.ToolbarsManager.DesignModeBeginInitCalled = true; 
        }

        /// <summary>
        /// Called when an existing component is bound to a designer. By default this will call InitializeNewComponent.
        /// </summary>
        /// <param name="defaultValues">An IDictionary of properties names and property types with their new default values.</param>
        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);

            // Synchronizes the form border style for components bound to this designer as existing
            // components. Load completion performs the same call.
            this.ToolbarsManager.SynchronizeFormBorderStyle( true );
        }
        #endregion //ActionLists

        #region Private Variables

        /// <summary>
        /// Starts true, so the designer counts as IDE-active before any activation notification
        /// arrives. OnActivationChanged sets it, and only IsDesignerActive reads it.
        /// </summary>
        private bool isIdeActive = true;
	
		#endregion Private Variables

        #region UltraToolbarsManagerActionList class

        /// <summary>
        /// UltraToolbarsManagerActionList.
        /// </summary>	
        [PermissionSet( SecurityAction.LinkDemand, Name="FullTrust" )]
        [PermissionSet( SecurityAction.InheritanceDemand, Name="FullTrust" )]
        public class UltraToolbarsManagerActionList : Infragistics.Win.Design.UltraActionListBase<UltraToolbarsManager>
        {
            #region Constructor
            /// <summary>
            /// UltraToolbarsManagerActionList Constructor
            /// </summary>
            /// <param name="product"></param>
            public UltraToolbarsManagerActionList(UltraToolbarsManager product)
                : base(product)
            {
            }
            #endregion //Constructor

            #region CreateActionItems

            /// <summary>
            /// Creates the action items associated with this list
            /// </summary>
            /// <param name="actionItems"></param>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                // Three property items and two method items. The member-name strings match the
                // properties and methods declared below in this class.
                this.AddActionPropertyItem(actionItems, "Style", SR.GetString("UltraToolbarsManagerActionList_P_Style_DisplayName"), "Style");
                this.AddActionPropertyItem(actionItems, "MenuAnimationStyle", SR.GetString("UltraToolbarsManagerActionList_P_MenuAnimationStyle_DisplayName"), "MenuAnimationStyle");
                this.AddActionPropertyItem(actionItems, "RuntimeCustomizationOptions", SR.GetString("UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName"), "RuntimeCustomizationOptions");

                this.AddActionMethodItem(actionItems, this, "GenerateToolClickCode", SR.GetString("UltraToolbarsManagerActionList_M_GenerateToolClickCode_DisplayName"),
                    null, SR.GetString("UltraToolbarsManagerActionList_M_GenerateToolClickCode_Description"));

                this.AddActionMethodItem(actionItems, this, "ImportToolsAndToolbars", SR.GetString("UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_DisplayName"),
                    null, SR.GetString("UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_Description"));
            }

            #endregion //CreateActionItems

            #region Properties

            /// <summary>
            /// The ToolbarStyle property of the UltraToolbarsManager.
            /// </summary>
            public ToolbarStyle Style
            {
                // Reads and writes go through the base helpers by property name rather than
                // through the product directly.
                get { return this.GetValueTypeValue<ToolbarStyle>("Style"); }
                set { this.SetValue("Style", value); }
            }

            /// <summary>
            /// The MeuAnimationStyle property of the UltraToolbarsManager.
            /// </summary>
            public MenuAnimationStyle MenuAnimationStyle
            {
                get { return this.GetValueTypeValue<MenuAnimationStyle>("MenuAnimationStyle"); }
                set { this.SetValue("MenuAnimationStyle", value); }
            }

            /// <summary>
            /// The RuntimeCustomizationOptions property of the UltraToolbarsManager.
            /// </summary>
            [Editor(typeof(FlagsEnumUITypeEditor), typeof(UITypeEditor))]
            public RuntimeCustomizationOptions RuntimeCustomizationOptions
            {
                get { return this.GetValueTypeValue<RuntimeCustomizationOptions>("RuntimeCustomizationOptions"); }
                set { this.SetValue("RuntimeCustomizationOptions", value); }
            }

            #endregion //Properties

            #region Methods

            /// <summary>
            /// Displays the GenerateToolClickCodeDialog.
            /// </summary>
            public void GenerateToolClickCode()
            {
                // Calls the designer's private verb handler, which the nested class can reach, so
                // the smart tag gets the same dialog and error handling. Nothing happens when the
                // designer is not a toolbars manager designer.
                UltraToolbarsManagerDesigner designer = this.Designer as UltraToolbarsManagerDesigner;
                if (designer != null)
                {
                    designer.GenerateToolClickCode(this, EventArgs.Empty);

                    // The smart tag panel doesn't refresh the state of the verbs on its own,
                    // so refresh it explicitly.
                    //
                    this.RefreshSmartTagPanel();
                }
            }

            /// <summary>
            /// Displays the ImportToolsAndToolbarsDialog.
            /// </summary>
            public void ImportToolsAndToolbars()
            {
                UltraToolbarsManagerDesigner designer = this.Designer as UltraToolbarsManagerDesigner;
                if (designer != null)
                {
                    // Uses the same handler as the Import Tools verb, so the dialog is shown
                    // through the designer's ShowDialog.
                    designer.OnImportToolsAndToolbars(this, EventArgs.Empty);

                    // The smart tag panel doesn't refresh the state of the verbs on its own,
                    // so refresh it explicitly.
                    //
                    this.RefreshSmartTagPanel();
                }
            }
            #endregion //Methods
        }

        #endregion UltraToolbarsManagerActionList class
    }
}
