using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using System.ComponentModel.Design;
using Infragistics.Win.Design;


namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// Summary description for UltraPopupControlContainerDesigner.
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), 
	 System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraPopupControlContainerDesigner : Infragistics.Shared.UltraComponentDesigner
	{
		#region Member Variables

		/// <summary>
		/// Created on first access of ActionLists and reused after that.
		/// </summary>
		private System.ComponentModel.Design.DesignerActionListCollection actionLists;

		#endregion // Member Variables

		#region PopupControlContainerActionList

		/// <summary>
		/// Action list for UltraPopupControlContainer component that exposes its various properties
		/// in the mini-property browser.
		/// </summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), 
		 System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
		public class UltraPopupControlContainerActionList : UltraActionListBase<UltraPopupControlContainer> 
		{
			#region Constructor

			/// <summary>
			/// Creates a new instance of UltraPopupControlContainerActionList.
			/// </summary>
			/// <param name="product">The associated UltraPopupControlContainer that this DesignerActionList is for.</param>
			public UltraPopupControlContainerActionList(UltraPopupControlContainer product) : base ( product )
			{
			}
			#endregion Constructor

			#region Base class overrides

			#region CreateActionItems
			//Create the content of the smart tag panel.
			/// <summary>
			/// Method is called from base class to add action method items when displaying the smart tag.
			/// </summary>
			/// <param name="actionItems">Container for items being displayed in the smart tag</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				//Add UltraPopupControlContainer properties that are exposed in minibrowser.
				AddActionPropertyItem( actionItems, "PopupControl", 
					SR.GetString("UltraPopupControlContainerActionList_P_PopupControl_DisplayName"), "PopupControl" );

				// Each property item binds by name to the same-named property declared on this
				// list.
				AddActionPropertyItem( actionItems, "DropDownResizeHandleStyle", 
					SR.GetString("UltraPopupControlContainer_P_DropDownResizeHandleStyle_DisplayName"), "DropDownResizeHandleStyle" );
			}
			#endregion //CreateActionItems

			#endregion Base class overrides

			#region Private/Internal Properties

			#region PopupControl

            // Added a type converter attribute so that we could specify our custom 
            // converter.
			[TypeConverter(typeof(UltraPopupControlContainer.PopupControlConverter))]
			public System.Windows.Forms.Control PopupControl
			{
				get 
				{
					return this.GetReferenceTypeValue<System.Windows.Forms.Control>("PopupControl");
				}
				set 
				{
					SetValue("PopupControl", value);
				}
			}
			#endregion PopupControl

			#region DropDownResizeHandleStyle

			public DropDownResizeHandleStyle DropDownResizeHandleStyle
			{
				get 
				{
					return this.GetValueTypeValue<DropDownResizeHandleStyle>("DropDownResizeHandleStyle");
				}
				set 
				{
					SetValue("DropDownResizeHandleStyle", value);
				}
			}

			#endregion // DropDownResizeHandleStyle

			#endregion Private/Internal Properties
		}

		#endregion
	
		#region Base Class Overrides

			#region ActionLists
			/// <summary>
			/// Gets the collection of DesignerActionLists from this control designer.
			/// </summary>
			public override 
				System.ComponentModel.Design.DesignerActionListCollection ActionLists
			{
				get
				{
					    if (this.actionLists == null)
                    {
                        this.actionLists = new DesignerActionListCollection();
						// The list is built from Component as UltraPopupControlContainer, so the
						// product is null if the designer is attached to another component type.
						this.actionLists.Add(new Infragistics.Win.Misc.Design.UltraPopupControlContainerDesigner.UltraPopupControlContainerActionList(this.Component as UltraPopupControlContainer));
					}
					return this.actionLists;
				}
			}
			#endregion //ActionLists

            #region Initialize
            /// <summary>
			/// Initializes the designer with the specified component.
			/// </summary>
			/// <param name="component">The component to associate the designer with</param>
			public override void Initialize(IComponent component)
			{
				base.Initialize (component);
                // Hooked immediately rather than after loading, so removals that happen during
                // load also reach OnComponentRemoving.
                this.HookComponentChangeService();
			}
			#endregion

            #region Dispose

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Detaches the removal handler so a disposed designer no longer clears
                    // PopupControl.
                    this.UnhookComponentChangeService();
                }
                base.Dispose(disposing);
            }
            #endregion // Dispose

        #endregion Base Class Overrides

        #region Methods

            #region Private Methods

            #region HookComponentChangeService

            private void HookComponentChangeService()
            {
                IComponentChangeService ccs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                if (null != ccs)
                {
                    // Listens for the removal of any component in the host, because the popup
                    // control is a separate component that can be deleted on its own.
                    ccs.ComponentRemoving += new ComponentEventHandler(this.OnComponentRemoving);
                }
            }
            #endregion //HookComponentChangeService

            #region UnhookComponentChangeService

            private void UnhookComponentChangeService()
            {
                IComponentChangeService ccs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                if (null != ccs)
                {
                    ccs.ComponentRemoving -= new ComponentEventHandler(this.OnComponentRemoving);
                }
            }
            #endregion //UnhookComponentChangeService

            #region OnComponentRemoving

            private void OnComponentRemoving(object sender, ComponentEventArgs e)
            {
                // Runs for every component removal in the host, not only for this container's
                // components.
                UltraPopupControlContainer popupcontainer = this.Component as UltraPopupControlContainer;

                // If the Control that was removed is the Popup Control of the container, then set the
                // popup control to null
                if (popupcontainer.PopupControl == e.Component)
                {
                    // Setting the PopupControl through the property results in the PopupControl not existing
                    // in the Controls collection and in the property grid, resulting in an InvalidOperationException
                    PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(popupcontainer);
                    // The descriptor path is preferred. Direct assignment is used only when no
                    // PopupControl descriptor exists.
                    PropertyDescriptor prop = null == propColl ? null : propColl["PopupControl"];
                    if (null != prop)
                        prop.SetValue(popupcontainer, null);
                    else
                        popupcontainer.PopupControl = null;
                }
            }
            #endregion // OnComponentRemoving

            #endregion //Private Methods

        #endregion Methods
	}
}
