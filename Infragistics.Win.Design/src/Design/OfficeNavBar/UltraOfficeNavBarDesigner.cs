/*
 * Supplies design-time support for UltraOfficeNavBar. The designer lazily builds one smart-tag
 * action list, which exposes the Style property and an Items command that opens the collection
 * editor. ControlPropertyTypeConverter limits which controls may be picked as a NavBarItem's
 * control. It accepts null or a plain control that is not one of several container kinds and is
 * not the item's current control or any of that control's ancestors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinOfficeNavBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Security.Permissions;


namespace Infragistics.Win.Design.OfficeNavBar
{
    #region UltraOfficeNavBarDesigner class
    /// <summary> 
    /// Used for the UltraOfficeNavBar control
    /// </summary> 
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraOfficeNavBarDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region New Code

        #region UltraOfficeNavBarActionList

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraOfficeNavBarActionList : UltraActionListBase<UltraOfficeNavBar>
        {
            /// <summary>
            /// Used both as the property name passed to the base helpers and as part of the
            /// resource key for the display name.
            /// </summary>
            private const string memberName_Style = "Style";

            #region UltraOfficeNavBarActionList Constructor

            /// <summary>
            /// Initializes a new <see cref="UltraOfficeNavBarActionList"/>
            /// </summary>
            /// <param name="OfficeNavBar">The associated component.</param>
            public UltraOfficeNavBarActionList(UltraOfficeNavBar OfficeNavBar)
                : base(OfficeNavBar)
            { }

            #endregion 

            #region CreateActionItems

            /// <summary>
            /// Builds two smart-tag entries. The Style property item takes its display name from
            /// the key "UltraOfficeNavBarActionList_P_Style_DisplayName", built from the member
            /// name. The Items entry invokes EditItems by name, so renaming that method breaks the
            /// entry.
            /// </summary>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                String category = String.Empty;

                // 'Style
                //
                this.AddActionPropertyItem(actionItems,
                                           memberName_Style,
                                           SR.GetString("UltraOfficeNavBarActionList_P_" + memberName_Style + "_DisplayName"),
                                           memberName_Style,
                                           memberName_Style);
            
                // 'Items
                //
                this.AddActionMethodItem(actionItems,
                                         this,
                                         "EditItems",
                                         SR.GetString("UltraOfficeNavBarActionList_M_Items_DisplayName"),
                                         GetCategory("Items"),
                                         SR.GetString("UltraOfficeNavBarActionList_M_Items_Description"));
            }

            #endregion CreateActionItems

            #region Public Properties, Methods...

            /// <summary>
            /// Returns null if the component is not an UltraOfficeNavBar.
            /// </summary>
            private UltraOfficeNavBar OfficeNavBar
            {
                get { return this.Component as UltraOfficeNavBar; }
            }

            public NavBarStyle Style
            {
                // Reads the component's Style by property name through the base-class helper
                // rather than touching the control directly.
                get { return this.GetValueTypeValue<NavBarStyle>(memberName_Style); }
                set
                {
                    // Writes back by property name through the base-class helper, mirroring the
                    // getter.
                    this.SetValue(memberName_Style, value);
                }
            }

            /// <summary>
            /// Displays the Navigation Pane Item Collection Editor.
            /// </summary>  
            public void EditItems()
            {
                // Opens the type editor for the component's Items property.
                this.ShowUITypeEditor("Items");
            }

            #endregion // Public Properties, Methods...

         
        } // end  class UltraOfficeNavBarActionList

        #endregion // UltraOfficeNavBarActionList

        #endregion // New Code

        #region ActionLists

        /// <summary>
        /// Created on first read of ActionLists and reused after that.
        /// </summary>
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Gets the Action List Collection for an instance of UltraOfficeNavBarDesigner
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    // The action list holds the control cast to UltraOfficeNavBar; a control of
                    // another type would give it a null component.
                    this.actionLists.Add(new UltraOfficeNavBarActionList(this.Control as UltraOfficeNavBar));
                }
                return this.actionLists;
            }
        }

        #endregion //ActionLists

    }

    #endregion //UltraOfficeNavBarDesigner class

    #region ControlPropertyTypeConverter class

    /// <summary>
    /// Reference converter for a NavBarItem's control property. Only IsValueAllowed is overridden,
    /// so it filters which references the base converter offers.
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class ControlPropertyTypeConverter : ReferenceConverter
    {
        #region Constructor

        /// <summary>
        /// Initializes a new ControlPropertyTypeConverter
        /// </summary>
        /// <param name="type">The path type of the converter</param>
        public ControlPropertyTypeConverter(System.Type type)
            : base(type) { }
        #endregion

        #region Base overrides
        /// <summary>
        /// Gets a value indicating whether the specified value is a valid reference.
        /// </summary>
        /// <param name="context">A formatter context.</param>
        /// <param name="value">An object to test for validity as a reference assignment.</param>
        /// <returns>true if the specified value is valid as a reference; otherwise, false.</returns>
        protected override bool IsValueAllowed(ITypeDescriptorContext context, Object value)
        {
            // Null is allowed so the item's control can be cleared.
            if (value == null)
                return true;

            // Anything that is not a Control is rejected.
            Control control = value as Control;
            if (control == null)
                return false;

            // Docking areas, forms, tab pages, tiles, tile container panels and panel client areas
            // are rejected here, before the item is looked at.
            if (value is Infragistics.Win.UltraWinDock.IDockingArea)
                return false;

            if (value is Form)
                return false;

            if (value is UltraTabPageControl)
                return false;

            if (value is Infragistics.Win.Misc.UltraTile)
                return false;

            if (value is Infragistics.Win.Misc.TileContainerPanel)
                return false;

            if (value is Infragistics.Win.Misc.UltraPanelClientArea)
                return false;

            // Without a context, or when the edited instance is not a NavBarItem, the ancestor
            // check cannot run, so the value is rejected.
            if (context == null)
                return false;

            NavBarItem navBarItem = context.Instance as NavBarItem;
            if (navBarItem == null)
                return false;
            
            // Prevent the item's current control or any of its containers
            // from being assigned as the item's control.
            //
            for (Control parent = navBarItem.Control; parent != null; parent = Infragistics.Win.Utilities.GetParent(parent))
            {
                // The loop walks from the item's current control up through its parents via
                // Utilities.GetParent until it reaches null. If the item holds a panel inside a
                // group box, both the panel and the group box are refused.
                if (parent == value)
                    return false;
            }

            // Any other control passes all the checks and can be assigned.
            return true;
        }
        #endregion // Base overrides
    }

    #endregion //ControlPropertyTypeConverter
}
