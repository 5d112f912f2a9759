/*
 * Gives the form manager's dock areas their design-time behavior, steering selection and default
 * actions toward the owning UltraFormManager. Initialize subscribes OnSelectionChanging to the
 * selection service and Dispose removes it. Whenever a selection includes dock areas, that handler
 * drops them and selects the manager if nothing else remains. DoDefaultAction forwards to the
 * manager's own designer when one can be found. The dock area is locked against mouse moves and
 * resizes, and on rounded forms WndProc turns non-client hit tests over its elements into
 * transparent hits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinForm.Design
{
    /// <summary>
    /// Class that provides design-time functionality for the <see cref="UltraFormDockArea"/> control
    /// </summary>
    [PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
    PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraFormDockAreaDesigner : UltraControlDesigner
    {

        #region DockArea
        /// <summary>
        /// Returns the associate <see cref="UltraFormDockArea"/>.
        /// </summary>
        public UltraFormDockArea DockArea
        {
            // Null when the designed control is not an UltraFormDockArea; every caller in this
            // class checks for that.
            get { return this.Control as UltraFormDockArea; }
        }
        #endregion //DockArea

        #region DoDefaultAction
        /// <summary>
        /// Performs the default action for the designed component.
        /// </summary>
        public override void DoDefaultAction()
        {
            // Forwards the default action to the form manager's designer, so acting on a dock area
            // behaves like acting on the manager.
            UltraFormDockArea formDockArea = this.DockArea;

            // call the form manager designer's default action if one is available
            if (formDockArea != null &&
                formDockArea.FormManager != null &&
                formDockArea.FormManager.DesignerHost != null)
            {
                IDesigner designer = formDockArea.FormManager.DesignerHost.GetDesigner(formDockArea.FormManager);
                if (designer != null)
                {
                    designer.DoDefaultAction();
                    // Returning here keeps the base default action from also running.
                    return;
                }
            }

            // Reached when there is no dock area, no manager, no host on the manager, or no
            // designer registered for the manager.
            base.DoDefaultAction();
        }
        #endregion //DoDefaultAction

        #region FormManager
        /// <summary>
        /// Returns the associated <see cref="UltraFormManager"/>.
        /// </summary>
        public UltraFormManager FormManager
        {
            get
            {
                UltraFormDockArea formDockArea = this.DockArea;

                // Falls back to the designed component itself as the manager; the result is null
                // when the component is neither a dock area nor an UltraFormManager, or when the
                // dock area has no manager.
                return null == formDockArea
                    ? this.Component as UltraFormManager
                    : formDockArea.FormManager;
            }
        }
        #endregion //FormManager

        #region SelectionRules
        /// <summary>
        /// Returns the <see cref="SelectionRules"/> for the component.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                // Locked keeps the user from moving or resizing the dock area with the mouse on
                // the design surface.
                return SelectionRules.Locked;
            }
        }
        #endregion //SelectionRules

        #region Initialize
        /// <summary>
        /// Called to initialize the <see cref="UltraFormDockArea"/>
        /// </summary>
        /// <param name="component">The object wrapped by this designer</param>
        public override void Initialize(IComponent component)
        {
            // The base call must come first, because GetService below resolves through the
            // component that base.Initialize records.
            base.Initialize(component);

            ISelectionService selectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
            if (selectionService != null)
            {
                selectionService.SelectionChanged += new EventHandler(this.OnSelectionChanging);
            }
        }
        #endregion //Initialize

        #region Dispose

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="UltraFormDockArea"/>
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method; without it the selection service would keep calling a disposed designer.
            ISelectionService selectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
            if (selectionService != null)
            {
                selectionService.SelectionChanged -= new EventHandler(this.OnSelectionChanging);
            }

            base.Dispose(disposing);
        }
        #endregion //Dispose

        #region WndProc
        /// <summary>
        /// Invoked to process windows messages.
        /// </summary>
        /// <param name="m">Message being processed</param>
        protected override void WndProc(ref Message m)
        {
            // Only WM_NCHITTEST gets special handling; every other message goes straight to the
            // base designer at the end.
            switch (m.Msg)
            {
                case NativeWindowMethods.WM_NCHITTEST:
                    {
                        // The base designer answers first, so m.Result already holds the default
                        // hit-test code and the code below can only replace it.
                        base.WndProc(ref m);

                        UltraFormDockArea dockArea = this.DockArea;

                        // The pass-through behavior applies only when the manager draws the form
                        // rounded.
                        if (null != dockArea && 
                            null != dockArea.FormManager &&
                            dockArea.FormManager.IsFormRounded)
                        {
                            // The LParam of WM_NCHITTEST carries screen coordinates, which are
                            // converted to dock-area client coordinates for the element lookup.
                            Point pt = dockArea.PointToClient(FormManagerUtilities.PointFromLParam(m.LParam));

                            UIElement element = ((IUltraControlElement)dockArea).MainUIElement.ElementFromPoint(pt, true);

                            if (null != element)
                            {
                                // Anything inside a caption button counts as caption; every other
                                // element reports its own non-client code for the point.
                                int nonClientHitTestCode = null != element.GetAncestor(typeof(UltraFormCaptionButtonUIElement))
                                    ? NativeWindowMethods.HTCAPTION
                                    : element.GetNonClientHitTestCode(pt);

                                // Example: a point over a caption button yields HTCAPTION, so the
                                // result becomes HTTRANSPARENT and Windows sends the hit test to
                                // the window underneath; HTCLIENT or HTNOWHERE leave the base
                                // result unchanged.
                                if (nonClientHitTestCode != NativeWindowMethods.HTCLIENT &&
                                    nonClientHitTestCode != NativeWindowMethods.HTNOWHERE)
                                {
                                    m.Result = (IntPtr)NativeWindowMethods.HTTRANSPARENT;
                                }
                            }
                        }


                        // Returning avoids running base.WndProc a second time for this message.
                        return;
                    }

            }


            base.WndProc(ref m);
        }
        #endregion //WndProc

        #region DefaultSelection

        /// <summary>
        /// Picks a component to stand in for the dock area: the dock area's manager first, then the
        /// first component in the site's container, and finally the form hosting the control.
        /// </summary>
        private System.ComponentModel.Component DefaultSelection
        {
            get
            {
                UltraFormDockArea formDockArea = this.Control as UltraFormDockArea;
                if (null != formDockArea && null != formDockArea.FormManager)
                {
                    return formDockArea.FormManager;
                }

                if (null != this.Component.Site &&
                    null != this.Component.Site.Container &&
                    0 < this.Component.Site.Container.Components.Count)
                {
                    // The Count check above guarantees MoveNext finds an item; the result is null
                    // when that first item is not a Component.
                    IEnumerator enumerator = this.Component.Site.Container.Components.GetEnumerator();
                    enumerator.MoveNext();

                    return enumerator.Current as System.ComponentModel.Component;
                }

                return this.Control.FindForm();
            }
        }
        #endregion //DefaultSelection

        #region OnSelectionChanging
        /// <summary>
        /// Runs after every selection change in the designer, not only those involving this dock
        /// area.
        /// </summary>
        private void OnSelectionChanging(object sender, EventArgs e)
        {
            // Without a manager attached to a form there is nothing to redirect the selection to.
            if (null == this.FormManager ||
                null == this.FormManager.Form)
                return;

            ISelectionService selectionService = this.GetService(typeof(ISelectionService)) as ISelectionService;

            ICollection col = selectionService.GetSelectedComponents();

            bool foundDockArea = false;
            UltraFormManager formManager = null;

            // Records that a dock area is selected and takes the manager of the first dock area
            // that has one; if none has a manager, formManager stays null.
            foreach (object obj in col)
            {
                UltraFormDockArea formDockArea = obj as UltraFormDockArea;
                if (null != formDockArea)
                {
                    foundDockArea = true;
                    formManager = formDockArea.FormManager;
                    
                    if (null != formManager)
                        break;
                }
            }

            // A selection without dock areas is left as it is.
            if (foundDockArea == false)
                return;

            // Copying into an ArrayList lets dock areas be removed without touching the collection
            // the service returned.
            ArrayList components = new ArrayList(col);

            // remove any docking areas
            for (int i = components.Count - 1; i >= 0; i--)
            {
                // Walking backward keeps the indexes of unvisited items valid after each RemoveAt.
                if (components[i] is UltraFormDockArea)
                    components.RemoveAt(i);
            }

            // if there are no components left, select the form manager
            if (0 == components.Count)
            {
                // Example: selecting only a dock area empties the list, so the manager is selected
                // instead; selecting a dock area and a button leaves just the button. When no
                // selected dock area had a manager, this designer's own manager is used.
                if (null == formManager)
                    formManager = this.FormManager;

                components.Add(formManager);
            }

            // Replacing the selection raises SelectionChanged again and re-enters this handler,
            // but the new selection holds no dock area, so that pass stops at the dock-area check.
            selectionService.SetSelectedComponents(components, SelectionTypes.Replace);
        }
        #endregion //OnSelectionChanging
    }
}
