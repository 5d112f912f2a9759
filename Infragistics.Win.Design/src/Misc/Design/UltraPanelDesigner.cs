/*
 * Provides design-time support for the panel, passing toolbox creation, drag-drop and part of hit
 * testing on to the designer of the panel's ClientArea, which is looked up from the designer host
 * and cached when first available. Initialize must run first: it stores the host and the panel
 * that the other members read, and it enables ClientArea as a designable child. A smart tag offers
 * one action that switches Dock between Fill and None. After the host finishes loading, the
 * designer listens for renames and uses reflection on the reference service so that stored
 * references to the panel take up its new name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms.Design.Behavior;

namespace Infragistics.Win.Misc.Design
{

	/// <summary>
    /// Summary description for UltraPanelDesigner.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), 
    System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    internal class UltraPanelDesigner : UltraParentControlDesigner
	{
		#region Member Variables

		/// <summary>
		/// Set in Initialize with an "as" cast, and read elsewhere without a null check, so the
		/// other members assume the designed component is an UltraPanel.
		/// </summary>
		private UltraPanel panel;

		/// <summary>
		/// Stays null until the host returns a designer for ClientArea, so each user calls
		/// VerifyClientAreaDesigner and then checks for null before using it.
		/// </summary>
		private UltraPanelClientAreaDesigner clientAreaDesigner;
		private System.ComponentModel.Design.DesignerActionListCollection actionLists;
		/// <summary>
		/// Taken from the component's site in Initialize and read by VerifyClientAreaDesigner, so
		/// that method cannot run before Initialize.
		/// </summary>
		private IDesignerHost designerHost;

		#endregion // Member Variables

		#region NestedUltraPanelActionList

		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"), 
		 System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraPanelActionList : UltraActionListBase<UltraPanel>
        {
            #region Constructor
            public UltraPanelActionList(UltraPanel product) : base(product)
            { }
            #endregion //Constructor

            #region Base Class Overrride
			#region CreateActionItems
			/// <summary>
			/// The label follows the current Dock: Fill shows the undock text, and any other value,
			/// such as Top, shows the dock text.
			/// </summary>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
				// Added Dock or Undock action item.
				//
				string displayText = Product.Dock == DockStyle.Fill 
					? SR.GetString( "UltraPanelActionList_M_ChangeDock_DisplayName_Undock" )
					: SR.GetString( "UltraPanelActionList_M_ChangeDock_DisplayName_Dock" );

				// The method item is bound by name, so "ChangeDock" must match the public method
				// below.
				this.AddActionMethodItem( actionItems, this, "ChangeDock", displayText, null, null );
			}
			#endregion //CreateActionItems
            #endregion //Base Class Overrride

			// Added Dock or Undock action item.
			// 
			#region ChangeDock
			/// <summary>
			/// Toggles the dock property.
			/// </summary>
			public void ChangeDock( )
			{
				// The read and write go through the property descriptor, which for a sited
				// component sends change notifications and so gives undo and serialization. Fill
				// becomes None; any other value, such as Left, becomes Fill.
				DockStyle dock = (DockStyle)this.GetPropertyDescriptor( "Dock" ).GetValue( this.Product );
				DockStyle newDock = dock == DockStyle.Fill ? DockStyle.None : DockStyle.Fill;				

				this.GetPropertyDescriptor( "Dock" ).SetValue( this.Product, newDock );
				// Rebuilding the panel reruns CreateActionItems, so the label switches between
				// dock and undock.
				RefreshSmartTagPanel();
			}
			#endregion // ChangeDock
        }

		#endregion // NestedUltraPanelActionList

        public UltraPanelDesigner()
		{
		}

		#region Base Class Overrides

		#region ActionLists

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The list is built once, with the panel captured at that moment, so this property
				// must not be read before Initialize.
				if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add( new UltraPanelActionList( this.panel ) );
				}
				return this.actionLists;
			}
		}
		#endregion //ActionLists

		#region CanParent

		/// <summary>
		/// Accepts any control, because GetParentForComponent sends every new child into ClientArea
		/// instead of the panel itself.
		/// </summary>
		public override bool CanParent(System.Windows.Forms.Control control)
		{
			return true;
		}
		#endregion //CanParent

		#region CreateToolCore

		protected override System.ComponentModel.IComponent[] CreateToolCore(System.Drawing.Design.ToolboxItem tool, 
			int x, int y, int width, int height, 
			bool hasLocation, bool hasSize)
		{
			this.VerifyClientAreaDesigner();

			// create the new tool on the client area
			//
			if ( null != this.clientAreaDesigner )
			{
				// The tool is created through the client area's designer, so the new component is
				// placed inside ClientArea.
				ParentControlDesigner.InvokeCreateTool( this.clientAreaDesigner, tool );
			}

            // Can't simply return base.CreateToolCore's components because the UltraPanelClientAreaDesigner.CreateToolCore
			// raises an event (ControlAdded) which happens after the designer framework tries to moves the new created
			// component's into the container's Components collection. Thus the components array returned from 
			// UltraPanelClientAreaDesigner isn't used in that case and instead we return null which causes the XxxPanel to be the
			// selected component.
			//
			return null;
		}
		#endregion //CreateToolCore

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.UnhookComponentChangeService();

            base.Dispose(disposing);
        }
        #endregion // Dispose


        #region DrawBorderToGraphics
        
        /// <summary>
        /// Draws a dashed outline only when the resolved border style is None, so a borderless
        /// panel can still be seen at design time.
        /// </summary>
        internal void DrawBorder( PaintEventArgs pe, Point  borderOrigin )
		{
			if ( this.panel.BorderStyleResolved != UIElementBorderStyle.None )
				return;
		
			using ( Pen borderPen = new Pen( this.BorderColor ) )
			{
				borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				Rectangle  borderRect = new Rectangle( borderOrigin, this.Control.ClientSize );
			
				// DrawRectangle covers Width+1 by Height+1 pixels, so a 100x50 client area at
				// origin 0,0 is drawn from 0 to 99 and 0 to 49, staying inside the control.
				borderRect.Width--;
				borderRect.Height--;

                pe.Graphics.DrawRectangle(borderPen, borderRect);			
			}		
		}
		#endregion DrawBorderToGraphics

		#region GetHitTest

		protected override bool GetHitTest(Point point)
		{
			if (base.GetHitTest(point))
				return true;

			// When custom scrollbars are not shown, points the base rejects are offered to the
			// client area's designer, so clicks there reach its design-time handling.
			if ( ! this.panel.ShouldDisplayCustomScrollbars )
			{
				this.VerifyClientAreaDesigner();

				if (this.clientAreaDesigner != null && this.clientAreaDesigner.InternalGetHitTest(point))
					return true;
			}

			return false;
		}
		#endregion //GetHitTest

		#region GetParentForComponent

		/// <summary>
		/// Every component, whatever its type, is parented to ClientArea.
		/// </summary>
		protected override Control GetParentForComponent(IComponent component)
		{
			return this.panel.ClientArea;
		}
		#endregion //GetParentForComponent

		#region HookComponentChangeService

        private void HookComponentChangeService()
        {
            IComponentChangeService ccs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (null != ccs)
            {
                ccs.ComponentRename += new ComponentRenameEventHandler(this.OnComponentRename);
            }
        }
        #endregion //HookComponentChangeService

        #region Initialize

        public override void Initialize(IComponent component)
		{
			base.Initialize( component );

			// Throws if the component has no site, since Site is dereferenced directly.
			this.designerHost = (IDesignerHost)component.Site.GetService( typeof(IDesignerHost));

			// The panel must be assigned before the verify call, which reads panel.ClientArea.
			this.panel = component as UltraPanel;

			this.VerifyClientAreaDesigner();

			// Registers ClientArea as a nested designable control named "ClientArea". If no
			// designer for it was found above, later calls to VerifyClientAreaDesigner retry the
			// lookup.
			this.EnableDesignMode( this.panel.ClientArea, "ClientArea" );

            // Since we have to wait for the DesignerHost to load, the component change service
            // is hooked once loading has completed.
            IDesignerHost designerHost = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (null != designerHost)
            {
                // During loading the hook is delayed until LoadComplete; otherwise the hook is
                // made at once.
                if (!(designerHost.Loading))
                {
                    this.HookComponentChangeService();
                }
                else
                {
                    designerHost.LoadComplete += new EventHandler(OnDesignerHostLoadComplete);
                }
            }
        }

        private void OnDesignerHostLoadComplete(object sender, EventArgs e)
        {
            IDesignerHost designerHost = sender as IDesignerHost;

            // Do not listen to this event anymore.
            //
            designerHost.LoadComplete -= new EventHandler(OnDesignerHostLoadComplete);

            this.HookComponentChangeService();
        }
        #endregion // Initialize

        #region OnDragDrop

        protected override void OnDragDrop(DragEventArgs de)
		{
			// The drop is handled entirely by the client area's designer; base.OnDragDrop is not
			// called, so if no designer is found the drop does nothing.
			this.VerifyClientAreaDesigner();

			if (null != this.clientAreaDesigner)
				this.clientAreaDesigner.InternalOnDragDrop( de );
		}
		#endregion // OnDragDrop

        #region OnPaintAdornments

        protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			this.DrawBorder( pe, Point.Empty );
            base.OnPaintAdornments(pe);
		}
		#endregion // OnPaintAdornments

        #region OnComponentRename
        // Without this, renaming an UltraPanel would cause the Code Editor to insert 
        // the new name for the UltraPanel where the old one belonged. (eg you'd end up with 
        // 4 references to a "ultraPanel2" object, but no object declared by that name). If you 
        // were to then go to run the project, you'd get an error saying "variable "ultraPanel2" 
        // is undeclared."
        private void OnComponentRename(object sender, ComponentRenameEventArgs e)
        {
            // Renames of other components are ignored.
            if (e.Component == this.Component)
            {
                IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (null != host)
                {
                    IReferenceService srv = host.GetService(typeof(IReferenceService)) as IReferenceService;
                    if (null != srv)
                    {
                        // Reflection walks the reference service's private _baseReferences object
                        // and its _references collection. For each entry whose SitedComponent is
                        // this panel it invokes ResetName, so the name stored for the panel is
                        // worked out again. Any member that is not found ends the walk without
                        // error.
                        FieldInfo fiBaseReferences = srv.GetType().GetField("_baseReferences", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (null != fiBaseReferences)
                        {
                            object valBaseReferences = fiBaseReferences.GetValue(srv);
                            if (null != valBaseReferences)
                            {
                                FieldInfo fiReferences = valBaseReferences.GetType().GetField("_references", BindingFlags.Instance | BindingFlags.NonPublic);
                                if (null != fiReferences)
                                {
                                    IEnumerable valReferences = fiReferences.GetValue(valBaseReferences) as IEnumerable;
                                    if (null != valReferences)
                                    {
                                        foreach (object nameReferences in valReferences)
                                        {
                                            Type t = nameReferences.GetType();
                                            PropertyInfo piSitedComponent = t.GetProperty("SitedComponent", BindingFlags.Instance | BindingFlags.NonPublic);
                                            if (null != piSitedComponent)
                                            {
                                                object valSitedComponent = piSitedComponent.GetValue(nameReferences, null);
                                                if (valSitedComponent == this.panel)
                                                {
                                                    MethodInfo miResetName = t.GetMethod("ResetName", BindingFlags.Instance | BindingFlags.NonPublic);
                                                    if (null != miResetName)
                                                    {
                                                        miResetName.Invoke(nameReferences, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion // OnComponentRename

        #region UnhookComponentChangeService

        private void UnhookComponentChangeService()
        {
            IComponentChangeService ccs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (null != ccs)
            {
                // A new delegate with the same target and method is equal to the one added in the
                // hook, so this removes that handler.
                ccs.ComponentRename -= new ComponentRenameEventHandler(this.OnComponentRename);
            }
        }
        #endregion //UnhookComponentChangeService

        #endregion //Base Class Overrides

        #region Methods

        #region Private Methods

        #region BorderColor

        private Color BorderColor
		{
			get
			{
				// Picks an outline color that contrasts with BackColor: a brightness below 0.5, as
				// for black at 0, gives a lighter shade, and brightness from 0.5 up, as for white
				// at 1, gives a darker one.
				Color backColor = this.Control.BackColor;

				if ( backColor.GetBrightness() < 0.5 )
					return ControlPaint.Light( backColor );
		
				return ControlPaint.Dark( backColor );		
			}
		}
		#endregion BorderColor

		#region VerifyClientAreaDesigner

		private void VerifyClientAreaDesigner()
		{
			// Once cached, the designer is never looked up again.
			if ( null != this.clientAreaDesigner )
				return;

			// The cast throws if the host returns a designer of another type; a null result leaves
			// the field null, so a later call tries again.
			this.clientAreaDesigner = (UltraPanelClientAreaDesigner)this.designerHost.GetDesigner( this.panel.ClientArea );
		}
		#endregion //VerifyClientAreaDesigner

		
		#endregion //Private Methods

		#endregion //Methods

	}
}
