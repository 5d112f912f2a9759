/*
 * Provides design-time support for an UltraRadialMenu. It points the menu at the root control of
 * the design surface and adds a verb and a smart-tag action, both of which open
 * RadialMenuDesignerForm through one private ShowDesigner. The designer passes itself to that form
 * as a service provider. Its IServiceProvider implementation falls back to itself for
 * IWindowsFormsEditorService, so editors started from the form can show modal dialogs over the
 * active form. Drop-down requests through that service do nothing.
 */
#region Using directives
using System;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

using Infragistics.Win;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Win.Design.RadialMenu;
using Infragistics.Win.Design;
using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinRadialMenu.Design
{
    #region UltraRadialMenuDesigner

    /// <summary>
    /// Provides design-time support for the UltraRadialMenu.
    /// </summary>
    [
    PermissionSetAttribute( SecurityAction.InheritanceDemand, Name = "FullTrust" ),
    PermissionSetAttribute( SecurityAction.LinkDemand, Name = "FullTrust" ),
    ]
    public class UltraRadialMenuDesigner : Infragistics.Shared.UltraComponentDesigner, IServiceProvider, IWindowsFormsEditorService
    {
        #region Private Members

        /// <summary>
        /// Makes sure the designer verb is added to the base collection only once, even though the
        /// Verbs getter can run many times.
        /// </summary>
        private bool verbsAdded = false;
        /// <summary>
        /// Built on first access by ActionLists and reused after that.
        /// </summary>
        private DesignerActionListCollection actionLists;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraRadialMenuDesigner"/> class.
        /// </summary>
        public UltraRadialMenuDesigner()
        {
        }

        #endregion // Constructor

        #region Properties

        private UltraRadialMenu RadialMenu
        {
            get
            {
                // Initialize rejects every other component type, so this is non-null once the
                // designer has been initialized.
                return this.Component as UltraRadialMenu;
            }
        }

        private IDesignerHost DesignerHost
        {
            get
            {
                return this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            }
        }

        #endregion // Properties


        #region Override Methods

        /// <summary>
        /// Initializes the designer with the existing component and retrieves it's <see cref="Control"/>.
        /// </summary>
        /// <param name="defaultValues">Collection of values used to initialize the component.</param>
        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);
            // The new-component and existing-component paths both end by pointing the menu at the
            // root control of the design surface.
            this.SetHostControl();
        }

        /// <summary>
        /// Initializes the designer with a new component and retrieves it's <see cref="Control"/>.
        /// </summary>
        /// <param name="defaultValues">Collection of values used to initialize the component.</param>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            this.SetHostControl();
        }

        /// <summary>
        /// Initializes the designer with the specified component.
        /// </summary>
        /// <param name="component">The <see cref="IComponent"/> to bind the designer to.</param>
        [System.Security.Permissions.PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
        [System.Security.Permissions.PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            // Rejects any other component type before base initialization, so the other members
            // can cast the component to UltraRadialMenu.
            if (!(component is Infragistics.Win.UltraWinRadialMenu.UltraRadialMenu))
            {
                CultureInfo culture = null;
                throw new System.NotSupportedException(SR.GetString(culture, "RadialMenuLE_V2_Exception_4"));
            }

            base.Initialize(component);
        }

        #endregion // Override Methods

        #region Private Methods

        private void SetHostControl()
        {
            IDesignerHost host = this.DesignerHost;

            if (host != null)
            {
                // Set the OwningControl property
                Control ctrl = host.RootComponent as Control;

                // If the root component is not a Control, the menu's OwningControl is left
                // unchanged.
                if (ctrl == null)
                {
                    return;
                }

                this.RadialMenu.OwningControl = ctrl;
            }
        }

        #endregion // Private Methods

        #region Public Methods

        /// <summary>
        /// Gets the collection of the available designer verbs.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbCollection = base.Verbs;

                // The flag is set even when the component is not a radial menu, so this check does
                // its work only once. A null base collection leaves the flag unset and is returned
                // as it is.
                if ( this.verbsAdded == false && verbCollection != null )
                {
                    if ( this.Component is UltraRadialMenu )
                    {
                        DesignerVerb ultraRadialMenuDesignerVerb = new DesignerVerb(SR.GetString( "UltraRadialMenuDesignerVerb" ), new EventHandler(this.ShowDesigner));
                        verbCollection.Add(ultraRadialMenuDesignerVerb);
                    }

                    this.verbsAdded = true;
                }

                return verbCollection;
            }
        }

        private void ShowDesigner(object sender, EventArgs e)
        {
            UltraRadialMenu radialMenu = this.Component as UltraRadialMenu;
            RadialMenuDesignerForm designerForm = null;

            try
            {
                designerForm = new RadialMenuDesignerForm(radialMenu, this);

                // The dialog result is not read after the dialog closes.
                DialogResult dr;
                IUIService uiService = this.GetService(typeof(IUIService)) as IUIService;

                // IUIService shows the dialog through the design environment. Without that service
                // the form falls back to a plain ShowDialog.
                if (uiService != null)
                {
                    dr = uiService.ShowDialog(designerForm);
                }
                else
                {
                    dr = designerForm.ShowDialog();
                }
            }
            catch (Exception)
            {
                // Any exception from creating or showing the form is swallowed. The finally block
                // still disposes the form.
                return;
            }
            finally
            {
                if ( designerForm != null )
                    designerForm.Dispose();

                designerForm = null;
            }
        }

        #endregion // Public Methods

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            // The unqualified GetService here is the base designer's site lookup, not this
            // explicit implementation, so there is no recursion. The designer supplies itself only
            // when that lookup finds nothing for IWindowsFormsEditorService.
            object result = GetService(serviceType);

            if (result == null && serviceType == typeof(IWindowsFormsEditorService))
                result = this;

            return result;
        }

        #endregion //IServiceProvider Members

        #region IWindowsFormsEditorService Members

        /// <summary>
        /// CloseDropDown and DropDownControl do nothing, so only modal dialogs work through this
        /// editor service.
        /// </summary>
        void IWindowsFormsEditorService.CloseDropDown()
        {
        }

        void IWindowsFormsEditorService.DropDownControl(Control control)
        {

        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
        {
            // Form.ActiveForm may be null when none of the application's forms is active. The
            // dialog is then shown without an owner.
            return dialog.ShowDialog(Form.ActiveForm);
        }

        #endregion // IWindowsFormsEditorService Members

        #region ActionLists

        /// <summary>
        /// Provides access to the associated <see cref="DesignerActionList"/> collection of the control.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    // The single action list gets the component cast to UltraRadialMenu.
                    this.actionLists.Add(new UltraRadialMenuActionList(this.Component as UltraRadialMenu));
                }

                return this.actionLists;
            }
        }

        /// <summary>
        /// Exposes a smart tag UI for the UltraRadialMenu
        /// </summary>
        [
        System.Security.Permissions.PermissionSetAttribute( System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust" ),
        System.Security.Permissions.PermissionSetAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust" )
        ]
        public class UltraRadialMenuActionList : UltraActionListBase< UltraRadialMenu >
        {
            #region Constructor

            /// <summary>
            /// Initializes a new <see cref="UltraRadialMenuActionList"/>
            /// </summary>
            /// <param name="product">The RadialMenu</param>
            public UltraRadialMenuActionList(UltraRadialMenu product) : base( product )
            {
            }

            #endregion

            #region CreateActionItems

            /// <summary>
            /// Creates the smart tag action items.
            /// </summary>
            /// <param name="actionItems">Collection of smart tag action items.</param>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                // The string "ShowDesigner" must match the public method below, because
                // DesignerActionMethodItem finds it by name on this action list.
                actionItems.Add(new DesignerActionMethodItem(this, "ShowDesigner", SR.GetString("UltraRadialMenuActionList_M_ShowDesigner_DisplayName"), null, SR.GetString("UltraRadialMenuActionList_M_ShowDesigner_Description")));
            }

            #endregion

            #region ShowDesigner

            /// <summary>
            /// Shows the UltraRadialMenyu designer.
            /// </summary>
            public void ShowDesigner( )
            {
                try
                {
                    // When the list's Designer is not an UltraRadialMenuDesigner, nothing is
                    // shown. Any exception from opening the form is swallowed here as well.
                    UltraRadialMenuDesigner designer = this.Designer as UltraRadialMenuDesigner;

                    if ( designer != null )
                    {
                        // Can call the designer's private verb handler because this list is nested
                        // inside the designer class.
                        designer.ShowDesigner( this, EventArgs.Empty);
                    }
                }
                catch (Exception)
                {
                }
            }

            #endregion // ShowDesigner
        }
        #endregion // ActionLists
    }
    #endregion // UltraRadialMenuDesigner
}
