/*
 * Supplies design-time support for the UltraFormManager component: a smart-tag action list for
 * three of its properties, its dock areas as associated components, modal dialogs run inside a
 * native message filter, and a caption drawn as active only while this designer is the active one.
 * Initialize subscribes to selection changes, active-designer changes and the drop-down manager's
 * activation event, and Dispose unsubscribes from all three. Those events, host load completion
 * and dialog closing all call VerifyDesignModeState. The activation, active-designer and
 * load-complete paths also call VerifyRibbonCaptionState, which combines isIdeActive with the
 * active designer to set ForceDrawCaptionAsActive. While the host is still loading, this work
 * waits for LoadComplete.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Win.Design;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared.Serialization;
using System.Security;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinForm.Design
{
    /// <summary>
    /// Class that provides design-time functionality for the <see cref="UltraFormManager"/> component.
    /// </summary>
    [PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
    PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraFormManagerDesigner : UltraComponentManagerDesigner, IUltraFormManagerDesigner, Infragistics.Win.IFormManagerDesigner
    {
        bool verbsAdded = false;
        internal const bool IsCustomizeModeEnabledByDefault = true;
        /// <summary>
        /// Whether the design environment's window is active; it starts true, is updated by
        /// OnActivationChanged and feeds IsDesignerActive.
        /// </summary>
        bool isIdeActive = true;
        /// <summary>
        /// ShowDialog saves this flag before a dialog and restores it afterwards, however the
        /// dialog ends.
        /// </summary>
        bool isDesignerDialogDisplayed;
        /// <summary>
        /// Set at the start of Dispose(true) and read through IsDisposed.
        /// </summary>
        bool isDisposed;

        private const bool IsIdeActivationRequired = true;

        #region Actionlist

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        private System.ComponentModel.Design.DesignerActionListCollection actionLists;
        /// <summary>
        /// Gets a collection of <see cref="T:System.ComponentModel.Design.DesignerActionList"/> objects. 
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    // The action list receives null if the component is not an UltraFormManager.
                    this.actionLists.Add(new UltraFormManagerActionList(this.Component as UltraFormManager));
                }
                return this.actionLists;
            }
        }

        /// <summary>
        /// The <see cref="T:System.ComponentModel.Design.DesignerActionList"/> danaged for the <see cref="UltraFormManagerDesigner"/> control.
        /// </summary>
        [PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
        PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraFormManagerActionList : UltraActionListBase<UltraFormManager>
        {
            #region Constructor

            public UltraFormManagerActionList(UltraFormManager product)
                : base(product)
            {
            }

            #endregion Constructor

            #region Base Class Overrides

            #region CreateActionItems

            protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
            {
                this.AddActionPropertyItem(actionItems, "Style", SR.GetString("UltraFormManagerActionList_P_Style_DisplayName"), "Style");
                this.AddActionPropertyItem(actionItems, "FormDisplayStyle", SR.GetString("UltraFormManagerActionList_P_FormDisplayStyle_DisplayName"), "FormDisplayStyle");
                this.AddActionPropertyItem(actionItems, "UseOsThemes", SR.GetString("UltraFormManagerActionList_P_UseOsThemes_DisplayName"), "UseOsThemes");
            }
            #endregion // CreateActionItems

            #endregion Base Class Overrides

            #region Properties

            #region FormDisplayStyle
            /// <summary>
            /// Returns or sets the <see cref="FormDisplayStyle"/>
            /// </summary>
            public FormDisplayStyle FormDisplayStyle
            {
                // The get and set helpers are keyed by the same name string passed to
                // AddActionPropertyItem in CreateActionItems.
                get { return this.GetValueTypeValue<FormDisplayStyle>("FormDisplayStyle"); }
                set { this.SetValue("FormDisplayStyle", value); }
            }

            #endregion //FormDisplayStyle

            #region Style
            /// <summary>
            /// Returns or sets the <see cref="ToolbarStyle"/>
            /// </summary>
            public ToolbarStyle Style
            {
                get { return this.GetValueTypeValue<ToolbarStyle>("Style"); }
                set { this.SetValue("Style", value); }
            }
            #endregion //Style

            #region UseOsThemes
            /// <summary>
            /// Returns or sets the <see cref="DefaultableBoolean"/>
            /// </summary>
            public DefaultableBoolean UseOsThemes
            {
                get { return this.GetValueTypeValue<DefaultableBoolean>("UseOsThemes"); }
                set { this.SetValue("UseOsThemes", value); }
            }
            #endregion //UseOsThemes

            #endregion // Properties
        }
        #endregion //Actionlist

        /// <summary>
        /// Returns the collection of verbs supported by the managed object.
        /// </summary>
        public override System.ComponentModel.Design.DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = base.Verbs;

                if (false == verbsAdded && null != verbs)
                {
                    verbsAdded = true;
                }

                return verbs;
            }
        }

        /// <summary>
        /// Gets the collection of components that are associated with the current component. 
        /// </summary>
        public override System.Collections.ICollection AssociatedComponents
        {
            get
            {
                // The design environment treats these dock areas as belonging to the manager, for
                // example when the manager is copied.
                UltraFormManager formManager = (UltraFormManager)this.Component;
                if (formManager != null)
                {
                    UltraFormDockArea[] dockAreas = formManager.GetDockAreas();
                    // Only the first slot is checked: a null array or a null first dock area falls
                    // back to the base collection.
                    if (dockAreas != null && dockAreas[0] != null)
                        return dockAreas;
                }
                return base.AssociatedComponents;
            }
        }

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="UltraFormManagerDesigner"/>
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing happens only on an explicit dispose, not during finalization.
            if (disposing)
            {
                // Set before the other steps so IsDisposed already reports true while they run.
                this.isDisposed = true;

                this.VerifyDesignModeState();

                // Each removal here mirrors a subscription made in Initialize.
                ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;
                if (selectionService != null)
                {
                    selectionService.SelectionChanged -= new EventHandler(OnDesignerSelectionChanged);
                }

                IDesignerEventService designerEvtSvc = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
                if (designerEvtSvc != null)
                {
                    designerEvtSvc.ActiveDesignerChanged -= new ActiveDesignerEventHandler(OnActiveDesignerChanged);
                }

                // ActivationChanged is a static event, so without this removal it would keep the
                // designer reachable and keep calling it after disposal.
                Infragistics.Win.DropDownManager.ActivationChanged -= new DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called to initialize the <see cref="UltraFormManagerDesigner"/>
        /// </summary>
        /// <param name="component">"The object wrapped by this designer"</param>
        public override void Initialize(IComponent component)
        {
            // Base initialization comes first so GetService can resolve services through the
            // component.
            base.Initialize(component);

            ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;
            if (selectionService != null)
            {
                selectionService.SelectionChanged += new EventHandler(OnDesignerSelectionChanged);
            }

            IDesignerEventService designerEvtSvc = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
            if (designerEvtSvc != null)
            {
                designerEvtSvc.ActiveDesignerChanged += new ActiveDesignerEventHandler(OnActiveDesignerChanged);
            }

            // A failure in this block is swallowed so initialization continues; isIdeActive then
            // never leaves its initial true and only the active designer decides the caption
            // state.
            try
            {
                // The unmanaged-code assert covers only the subscription to the drop-down
                // manager's static event and is reverted right after it.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
                Infragistics.Win.DropDownManager.ActivationChanged += new Infragistics.Win.DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);
                CodeAccessPermission.RevertAssert();
            }
            catch
            {
            }

            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            // While the host is still loading the form, the state checks wait for LoadComplete,
            // since the manager's properties may not all be loaded yet.
            if (host != null && host.Loading)
            {
                host.LoadComplete += new EventHandler(this.OnDesignerHostLoadComplete);
                return; // wait until load is complete before applying design time stuff
            }

            // Reached when the host is not loading, so the state is checked at once.
            this.VerifyDesignModeState();
        }

        
		#region OnDesignerHostLoadComplete
		/// <summary>
		/// Runs once: it unhooks itself before doing any work.
		/// </summary>
		private void OnDesignerHostLoadComplete(object sender, EventArgs e)
        {
            IDesignerHost host = sender as IDesignerHost;

            if (host != null)
            {
                host.LoadComplete -= new EventHandler(this.OnDesignerHostLoadComplete);
            }

            // An inherited manager from a base form is flagged the same way InitializeNewComponent
            // flags a newly dropped one.
            if (this.InheritanceAttribute != InheritanceAttribute.NotInherited)
            {
                this.FormManager.DesignModeBeginInitCalled = true;
            }

            // After loading, both the selection-based state and the caption's forced-active
            // drawing are refreshed, and then the title bar metrics are dirtied so settings made
            // during loading are reapplied.
            this.VerifyDesignModeState();
            this.VerifyRibbonCaptionState();

			// The titlebar colors may not have been resolved if the colors were set so reapply
			// the current settings.
			//
			if (null != this.FormManager)
				this.FormManager.FormStyleSettings.Metrics.Dirty(FormStyleSettings.UltraFormMetricsFlags.InitializeFormSettings);

            // Border style is synchronized with the same true argument InitializeExistingComponent
            // uses.
            this.FormManager.SynchronizeFormBorderStyle(true);
        }
		#endregion OnDesignerHostLoadComplete


		#region OnActivationChanged
		/// <summary>
		/// Only form activation changes matter; when a change carries both a deactivated and an
		/// activated window, the deactivation branch alone runs, marking the environment inactive.
		/// </summary>
		private void OnActivationChanged(object sender, DropDownManager.ActivationChangedEventArgs e)
        {
            if (e.Type == DropDownManager.ActivationChangeType.FormActivationChanged)
            {
                if (e.HwndDeactivated != IntPtr.Zero)
                {
                    this.isIdeActive = false;
                    this.VerifyDesignModeState();
                    this.VerifyRibbonCaptionState();
                }
                else if (e.HwndActivated != IntPtr.Zero)
                {
                    this.isIdeActive = true;
                    this.VerifyDesignModeState();
                    this.VerifyRibbonCaptionState();
                }
            }
        }
		#endregion OnActivationChanged


        #region IUltraFormManagerDesigner Interface

        /// <summary>
        /// Lets code holding only IUltraFormManagerDesigner trigger the same check.
        /// </summary>
        void IUltraFormManagerDesigner.VerifyDesignModeState()
        {
            this.VerifyDesignModeState();
        }

        internal void VerifyDesignModeState()
        {
            bool foundUnrelatedComponent = false;
            ISelectionService selSvc = this.GetService(typeof(ISelectionService)) as ISelectionService;
            // With no selection service or an empty selection the flag stays false.
            if (selSvc != null && selSvc.SelectionCount > 0)
            {
                bool foundIrrelated = true;
                foreach (object selectedComponent in selSvc.GetSelectedComponents())
                {
                    if (selectedComponent != this.Component)
                    {
                        if (!(selectedComponent is UltraFormDockArea && ((UltraFormDockArea)selectedComponent).FormManager == this.Component))
                        {
                            foundIrrelated = false;
                            break;
                        }
                    }
                }
                // The flag ends true only when every selected item is this manager or one of its
                // own dock areas; selecting the manager together with a button, for example, gives
                // false.
                foundUnrelatedComponent = foundIrrelated;
            }
        }

        #region OnDesignerSelectionChanged

        /// <summary>
        /// Selection changes only need the state check; the caption state depends on activation,
        /// not on selection.
        /// </summary>
        private void OnDesignerSelectionChanged(object sender, System.EventArgs e)
        {
            this.VerifyDesignModeState();
        }
        #endregion OnDesignerSelectionChanged

        #region OnActiveDesignerChanged

        /// <summary>
        /// Switching the active designer, such as moving to another open form, changes
        /// IsDesignerActive, so the caption state is refreshed as well.
        /// </summary>
        private void OnActiveDesignerChanged(object sender, ActiveDesignerEventArgs e)
        {
            this.VerifyDesignModeState();
            this.VerifyRibbonCaptionState();
        }
        #endregion OnActiveDesignerChanged

        /// <summary>
        /// Shows a modal designer.
        /// </summary>
        /// <param name="form">Form</param>
        /// <param name="owner">IWin32Window instance that will own the dialog.</param>
        /// <returns>DialogResult</returns>
        protected override DialogResult ShowDialog(Form form, IWin32Window owner)
        {
            // Without a manager no dialog is shown and None is returned.
            UltraFormManager manager = this.FormManager;
            if (manager == null)
                return DialogResult.None;

            // see if the UIService is available
            IUIService uiSvc = this.GetService(typeof(IUIService)) as IUIService;

            // Saved so the finally block can restore the flag however the dialog ends.
            bool prevIsDesignerDialogDisplayed = this.isDesignerDialogDisplayed;
            try
            {
                // Entered before showing and always left in the finally block, so every dialog
                // runs inside a matched enter and exit pair.
                Infragistics.Win.Utilities.EnterNativeMessageFilterMode();

                // The UI service is used when available; otherwise the manager's form owns the
                // dialog when no owner is given, and the given owner, possibly null, is used last.
                if (uiSvc != null)
                    return uiSvc.ShowDialog(form);

                if (owner == null && manager.Form != null)
                    return form.ShowDialog(manager.Form);

                return form.ShowDialog(owner);
            }
            finally
            {
                this.isDesignerDialogDisplayed = prevIsDesignerDialogDisplayed;

                // since the dialog could have been left in a customized mode, re-verify the state
                //
                this.VerifyDesignModeState();

                Infragistics.Win.Utilities.ExitNativeMessageFilterMode();
            }
        }

		#region ShowDialogInternal
		/// <summary>
		/// Gives interface callers access to the protected ShowDialog together with its flag and
		/// message-filter bookkeeping.
		/// </summary>
		DialogResult IUltraFormManagerDesigner.ShowDialogInternal(Form form, IWin32Window owner)
		{
			return this.ShowDialog(form, owner);
		}
		#endregion //ShowDialogInternal

        #region IsInheritedReadOnly
        /// <summary>
        /// True when the manager comes from a base form and is marked read-only for inheritance in
        /// this one.
        /// </summary>
        bool IUltraFormManagerDesigner.IsInheritedReadOnly
        {
            get { return InheritanceAttribute.InheritanceLevel == InheritanceLevel.InheritedReadOnly; }
        }
        #endregion //IsInheritedReadOnly

        /// <summary>
        /// True only when the environment window is active and this designer's host is the active
        /// designer; a missing host or event service gives false. Example: with two forms open and
        /// the other one in front, the active designer is another host, so this returns false.
        /// </summary>
        private bool IsDesignerActive()
        {
            IDesignerHost dh = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            IDesignerEventService des = this.GetService(typeof(IDesignerEventService)) as IDesignerEventService;

            if (dh == null || des == null)
                return false;

            return (this.isIdeActive && dh == des.ActiveDesigner);
        }

        private UltraFormManager FormManager
        {
            get { return this.Component as UltraFormManager; }
        }

        /// <summary>
        /// Dirtying the caption area element makes the new forced-active setting show on the next
        /// paint.
        /// </summary>
        private void VerifyRibbonCaptionState()
        {
            if (this.Component != null)
            {
                this.FormManager.ForceDrawCaptionAsActive = this.IsDesignerActive();

                this.FormManager.FormStyleSettings.DirtyUltraFormCaptionAreaElement();
            }
        }
	
        #region IsDisposed

        /// <summary>
        /// Lets other design code tell whether Dispose(true) has already run on this designer.
        /// </summary>
        internal bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        #endregion

        #endregion // IUltraFormManagerDesigner Interface

        #region IFormManagerDesigner

        /// <summary>
        /// Looks up the ServiceContainer registered as a service and returns quietly when there is
        /// none; the manager's type name is passed along to the helper.
        /// </summary>
        void IFormManagerDesigner.CheckForFillControl(Control containerControl)
        {
            System.ComponentModel.Design.ServiceContainer serviceProvider =
                (System.ComponentModel.Design.ServiceContainer)this.GetService(typeof(System.ComponentModel.Design.ServiceContainer));

            if (serviceProvider == null) return;

            DesignerUtilities.CheckForFillControl(serviceProvider, containerControl, typeof(UltraFormManager).Name);
        }

        #endregion //IFormManagerDesigner

        #region InitializeNewComponent
        /// <summary>
        /// Invoked after the control has been added to the form and is initialized with default properties.
        /// </summary>
        /// <param name="defaultValues"></param>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            // A manager newly dropped onto a form gets DesignModeBeginInitCalled set after the
            // base applies its default values.
            base.InitializeNewComponent(defaultValues);

            if (this.FormManager != null)
                this.FormManager.DesignModeBeginInitCalled = true;
        }
        #endregion //InitializeNewComponent

        #region InitializeExistingComponent

        /// <summary>
        /// Performs any initialization for the component in the designer when the component is added to the designer.
        /// </summary>
        /// <param name="defaultValues">A name/value dictionary of default values to apply to properties.</param>
        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            // For a manager already present when added to the designer, base initialization runs
            // first and then the form's border style is synchronized.
            base.InitializeExistingComponent(defaultValues);

            this.FormManager.SynchronizeFormBorderStyle(true);
        }

        #endregion //InitializeExistingComponent
    }
}
