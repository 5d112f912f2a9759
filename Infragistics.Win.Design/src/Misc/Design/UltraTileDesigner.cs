using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Design;
using Infragistics.Win.Misc.Design;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Infragistics.Win.Misc.Design
{

	/// <summary>
    /// UltraTileDesigner
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
    System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    internal class UltraTileDesigner : UltraParentControlDesigner, IUltraTilePanelDesigner
	{
		#region Constants

		/// <summary>
		/// Sent through the base WndProc so that hit testing runs for a right click.
		/// </summary>
		private const int WM_NCHITTEST = 0x0084;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		#endregion //Constants

		#region Private Variables
        
        private System.ComponentModel.Design.DesignerActionListCollection actionLists = null;
		private System.ComponentModel.Design.DesignerVerb addTileVerb;
		private IDesignerHost designerHost;
		/// <summary>
		/// True from WM_RBUTTONDOWN until WM_RBUTTONUP has been processed; GetHitTest returns false
		/// for that whole span.
		/// </summary>
		private bool isInRightClickOperation;
		/// <summary>
		/// The last control passed to CanParent, held weakly so it does not keep a removed control
		/// alive. OnDragDrop compares it with the tile's Control.
		/// </summary>
		private System.WeakReference lastCheckedCanParentControl;
		private System.ComponentModel.Design.DesignerVerb removeTileVerb;
		private UltraTile tile;
        /// <summary>
        /// Designer of the owning tile panel. It is null until the tile has an Owner, and it is
        /// kept once found.
        /// </summary>
        private UltraTilePanelDesigner tilePanelDesigner;
		/// <summary>
		/// Ensures the remove-tile verb is added to the verb collection only once.
		/// </summary>
		private bool verbsAdded;

		#endregion	//Private Variables

		#region UltraTileActionList

		/// <summary>
		/// Action list for an UltraTile that exposes its various properties in the mini-property browser
		/// </summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust"),
        System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraTileActionList : UltraActionListBase<UltraTile>
		{
			#region Private Variables

			/// <summary>
			/// Kept so RemoveTile goes through the designer's transaction, change notifications and
			/// reselection.
			/// </summary>
			private UltraTileDesigner designer;

			#endregion	//Private Variables

			#region Constructor

			/// <summary>
			/// Creates a new instance of UltraTileActionList
			/// </summary>
			/// <param name="product">The associated UltraTile that this DesignerActionList is for.</param>
            /// <param name="designer">The designer associated with the tile</param>
			public UltraTileActionList(UltraTile product, UltraTileDesigner designer) : base(product)
			{
				this.designer = designer;
			}
			#endregion Constructor

			#region Base class overrides

			#region CreateActionItems
			/// <summary>
			/// Method is called from base class to add action method items when displaying the smart tag
			/// </summary>
			/// <param name="actionItems">Container for items being displayed in the smart tag</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
                this.AddActionPropertyItem(actionItems, "Caption", SR.GetString("UltraTileActionList_P_Caption_DisplayName"), "Caption");
                this.AddActionPropertyItem(actionItems, "Control", SR.GetString("UltraTileActionList_P_Control_DisplayName"), "Control");
                this.AddActionMethodItem(actionItems, this, "RemoveTile", SR.GetString("MiscDesignTime_RemoveTile"), null, null);
			}
			#endregion //CreateActionItems

			#endregion Base class overrides

			#region RemoveTile

			/// <summary>
			/// Invoked when user clicks to remove the tile.
			/// </summary>
			public void RemoveTile()
			{
				// The designer's RemoveTile ignores its sender and event arguments.
				this.designer.RemoveTile( this, EventArgs.Empty );
			}

			#endregion //RemoveTile

			#region Private/Internal Properties

			#region Caption

			public string Caption
			{
				get
				{
					return this.GetReferenceTypeValue<string>("Caption");
				}

				set
				{
					this.SetValue("Caption", value);
				}
			}

			#endregion //Caption

			#region Control

            // Added the type converter attribute, as well as the required converter
            // implementation, so that we can ensure that the chosen Control will 
            // support serialization.
			[TypeConverter(typeof(ControlPropertyTypeConverter))]
			public Control Control
			{
				get
				{
					return this.GetReferenceTypeValue<Control>("Control");
				}

				set
				{
					this.SetValue("Control", value);
				}
			}

			#endregion //Control

			#endregion //Private/Internal Properties
		}

		#endregion	//UltraTileActionList

		#region Constructor
        
        /// <summary>
		/// Creates a new instance of UltraTileDesigner
		/// </summary>
        public UltraTileDesigner()
		{
		}
		#endregion	//Constructor

		#region Base Class Overrides

		#region ActionLists

		/// <summary>
		/// Gets the collection of DesignerActionLists
		/// </summary>
		public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
					this.actionLists.Add(new UltraTileActionList(this.Control as UltraTile, this));
				}
				return this.actionLists;
			}
		}
		#endregion //ActionLists

		#region CanBeParentedTo

		/// <summary>
		/// Determines if the tile can be parented to the given designer.
		/// </summary>
		public override bool CanBeParentedTo(System.ComponentModel.Design.IDesigner parentDesigner)
		{
			// A tile may sit only under a tile designer or a tile panel designer, and the base
			// must also agree.
			return (parentDesigner is UltraTileDesigner || parentDesigner is UltraTilePanelDesigner)
				&& base.CanBeParentedTo(parentDesigner);
		}

		#endregion //CanBeParentedTo

		#region CanParent

		public override bool CanParent(System.Windows.Forms.Control control)
		{
			this.lastCheckedCanParentControl = new WeakReference( control );
			
			return base.CanParent(control);
		}

		#endregion //CanParent

		#region CreateToolCore

		protected override System.ComponentModel.IComponent[] CreateToolCore(System.Drawing.Design.ToolboxItem tool, 
			int x, int y, int width, int height, 
			bool hasLocation, bool hasSize)
		{
			// When the tile already hosts a Control, the tile panel designer places the new tool.
			// Otherwise, or while that designer is still null, the tool is created on the tile
			// itself.
			if ( null != this.tile.Control )
			{
				this.VerifyTilePanelDesigner();

				// create the new tool on the client area
				//
				if ( null != this.tilePanelDesigner )
					return this.tilePanelDesigner.InternalCreateToolCore( tool, 
						x, y, width, height, 
						hasLocation, hasSize );
			}

			return base.CreateToolCore(tool, x, y, width, height, hasLocation, hasSize);
		}
		#endregion //CreateToolCore

		#region GetGlyphs

		public override GlyphCollection GetGlyphs( GlyphSelectionType selectionType )
		{
			// don't show selection glyphs/grab handles while the tile is being dragged by its caption
			// because formerly MicrosoftT.T.UpdateGlyph would throw an exception when the tile being
			// dragged was a conatiner with a child control like HtmlEditor. The wndproc message indicating
			// that the design-mode didn't process the drag and drop would happen fast enough to cause it 
			// to occur while the selection glyphs are stile being updated. Unfortunately we have no 
			// control over that.
			//
			if ( this.tile.IsDragging )
				return null;

			return base.GetGlyphs(selectionType);
		}
		#endregion //GetGlyphs

		#region GetHitTest

		protected override bool GetHitTest(Point point)
		{
			// Mouse input goes to the tile itself, except during a right click, when the designer
			// takes it so its context menu can appear.
			return !this.isInRightClickOperation;
		}

		#endregion //GetHitTest

		#region GetParentForComponent

		protected override Control GetParentForComponent(IComponent component)
		{
			// if the component we are dragging and dropping isn't related to the Ultra class or a UltraTile than
			// defer to the UltraTilePanelDesigner
			//
			Control parentControl = GetControl(component);
			// The tile panel designer chooses the parent when the tile already hosts a Control or
			// the dropped component is itself a tile; otherwise the base decides.
			if ( this.tile.Control != null || parentControl is UltraTile )
			{
				this.VerifyTilePanelDesigner();
				
				if ( null != this.tilePanelDesigner )
					return this.tilePanelDesigner.InternalGetParentForComponent( component );
			}

			return base.GetParentForComponent(component);
		}
		#endregion //GetParentForComponent

		#region Initialize

		/// <summary>
		/// Initializes the given UltraTile designer.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			// The cast yields null for a component that is not an UltraTile, and every later step
			// dereferences tile.
			this.tile = component as UltraTile;

			base.Initialize (component);

			this.designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));

			// A tile has no Owner until it is added to a panel. ParentChanged retries resolution,
			// and VerifyTilePanelDesigner unhooks this handler once resolution succeeds.
			this.tile.ParentChanged += new EventHandler( this.OnTileParentChanged );

			this.VerifyTilePanelDesigner();
		}
		#endregion //Initialize

		#region OnDragDrop

		protected override void OnDragDrop(DragEventArgs de)
		{
			// Null when CanParent has not run or its control has been collected.
			Control lastCheckedCanParent = (Control)Utilities.GetWeakReferenceTarget( this.lastCheckedCanParentControl );

			// if someone is attempting to drag a container control directly onto a tile, we need to defer it to the
			// main TileContainer so it can decide if it should drop the control on the tile and not just nest it.
			//
			// only allow it to defer to the main container if we aren't in the case where we are
			// dragging and dropping a child control directly onto one of our tiles/container controls
			if (this.tile.Owner != null
				&& this.tile.Control != null
				&& this.tile.Control != lastCheckedCanParent )
			{
				TileContainerPanelDesigner containerDesigner = this.designerHost.GetDesigner( this.tile.Owner.TileContainerNormal ) as TileContainerPanelDesigner;

				if ( containerDesigner != null )
				{
					// Replays the full enter, drop and leave sequence so the container designer
					// sets up and clears its drag state as it would for a real drag. The return
					// then skips the base drop.
					containerDesigner.InternalOnDragEnter( de );
					containerDesigner.InternalOnDragDrop( de );
					containerDesigner.InternalOnDragLeave( de );
					return;
				}				
			}
			
			base.OnDragDrop(de);
		}
		#endregion //OnDragDrop

		#region OnPaintAdornments

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			this.DrawBorder( pe, Point.Empty );
            base.OnPaintAdornments(pe);
		}
		#endregion //OnPaintAdornments

		#region PreFilterProperties

		protected override void PreFilterProperties(IDictionary properties)
		{
			// Locked is removed after the base has filled the dictionary, so it never reaches the
			// property grid.
			base.PreFilterProperties (properties);
            
            // remove the locked property
            //
			properties.Remove( "Locked" );            
		}
		#endregion //PreFilterProperties

		#region SelectionRules

		// when a tile are parented to a tile panel, some functionality when selecting the
		// components gets confused. for example, if you try and drag to a rubber-band select
		// the tiles, the tile panel, or peers, get selected incorrectly. Changing its

		// selection rules to visible causes the it to be treated like a user control
		// so it can't be moved or resized.
		public override SelectionRules SelectionRules
		{
			get
			{
				return SelectionRules.Visible;
			}
		}
		#endregion //SelectionRules

		#region Verbs
        
        /// <summary>
		/// Designer Verbs for ContextMenu
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection dvc = base.Verbs;
				
				// add the add tile
				//
				DesignerVerb addTileDV = this.AddTileVerb;
				// AddTileVerb stays null until the tile panel designer exists, so it is retried on
				// every call and added once it is available and not already present.
				if ( null != addTileDV && !dvc.Contains( addTileDV ) )
					dvc.Add( addTileDV );

				if ( !this.verbsAdded && null != dvc )
				{
					dvc.Add( this.RemoveTileVerb );
                    
					this.verbsAdded = true;
				}

				return dvc;
			}
		}
		#endregion //Verbs

		#region WndProc

		protected override void WndProc(ref Message m)
		{
			// Recognize the WM_RBUTTONDOWN message and pass a hit test
			// through before it is processed.
			//
			int msg = m.Msg;
			if ( msg == WM_RBUTTONDOWN )
			{
				// Set before the synthesized hit test, so GetHitTest already returns false for it
				// and the click is routed to the designer.
				this.isInRightClickOperation = true;

				// create the hit test message
				//
				Message rbd = Message.Create( m.HWnd,
					WM_NCHITTEST,
					IntPtr.Zero, m.LParam );

				// call the base wndproc to pass the hit test message through the 
				// hit testing and onto the adornments, etc.
				//
				base.WndProc( ref rbd );
			}

			base.WndProc (ref m);

			// Cleared only after the base has processed the button-up, so the whole press and
			// release stays with the designer.
			if ( m.Msg == WM_RBUTTONUP ) 
				this.isInRightClickOperation = false;
		}
		#endregion //WndProc
		
		#endregion	//Base Class Overrides

		#region IUltraTileDesigner Members

		#region DirtySelectionGlyphs

		void IUltraTilePanelDesigner.DirtySelectionGlyphs()
		{
			// update the selection glyphs based on what is selected
			//
			UltraTilePanelDesigner.DirtySelectionGlyphs( 
				this.tile.Owner,
				(ISelectionService)this.GetService( typeof(ISelectionService)) );

			// Repaints the tile so the updated glyphs and border show.
			this.tile.Refresh();
		}
		#endregion //DirtySelectionGlyphs

		#endregion

		#region Methods

		#region Private Methods

		#region DrawBorderToGraphics

        internal void DrawBorder( PaintEventArgs pe, Point  borderOrigin )
        {
            // Like the panel designer, this draws the dashed outline only when the resolved border
            // style is None.
            if (this.tile.SettingsResolved.BorderStyle != UIElementBorderStyle.None)
                return;

            using (Pen borderPen = new Pen(this.BorderColor))
            {
                borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                Rectangle borderRect = new Rectangle(borderOrigin, this.Control.ClientSize);

                // Keeps the right and bottom edges inside the client area. With a ClientSize of
                // 80x40, the edges land at x=79 and y=39.
                borderRect.Width--;
                borderRect.Height--;

                pe.Graphics.DrawRectangle(borderPen, borderRect);
            }
        }
		#endregion DrawBorderToGraphics

		#region GetAssociatedComponents

		private void GetAssociatedComponents( IComponent component, List<IComponent> associatedComponents )
		{
			// Components without a ComponentDesigner contribute nothing.
			ComponentDesigner designer = this.designerHost.GetDesigner( component ) as ComponentDesigner;

			if ( null == designer )
				return;

			// recursively look for all associated components
			//
			foreach ( IComponent associatedComponent in designer.AssociatedComponents )
			{
				// Only sited components are collected and searched further. The search is depth
				// first, so each component's own associations follow it in the list.
				if ( null != associatedComponent.Site )
				{
					associatedComponents.Add( associatedComponent );
					
					this.GetAssociatedComponents( associatedComponent, associatedComponents );
				}
			}
		}
		#endregion //GetAssociatedComponents

		#region OnTileParentChanged

		private void OnTileParentChanged( object sender, EventArgs e )
		{
			this.VerifyTilePanelDesigner();
		}

		#endregion //OnTileParentChanged

		#region RemoveTile
		/// <summary>
		/// Exposes the protected OnContextMenu, passing the point's X and Y unchanged.
		/// </summary>
		internal void InternalOnContentMenu( Point location )
		{
			OnContextMenu( location.X, location.Y );
		}
		private void RemoveTile( object sender, EventArgs e )
		{
			// Without an Owner there is no panel to remove the tile from, so the call does
			// nothing.
			UltraTilePanel tilePanel = this.tile.Owner;

			if ( null == tilePanel )
				return;

			DesignerTransaction transaction = null;

			// All steps share one transaction, so a single undo restores the tile. Any failure
			// cancels the transaction and is reported through IUIService, or is dropped if that
			// service is absent.
			try
			{
				// create the transaction
				//
				transaction = this.tile.Owner.CreateTransaction( SR.GetString("MiscDesignTime_RemoveTile") );

				// get the selection service
				//
				ISelectionService selectionService = (ISelectionService)this.GetService(typeof(ISelectionService));

				// Get the component change service so we can notify changing of multiple components
				IComponentChangeService changeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
				List<IComponent> changingComponents = new List<IComponent>();
                if (changeService != null) 
                {
					
						// Every tile in the panel, and everything associated with the removed
						// tile, is announced as changing before the removal, so undo can record
						// their prior state.
						for ( int i = 0; i < this.tile.Owner.Tiles.Count; i++ )
						{
							changingComponents.Add( this.tile.Owner.Tiles[i] );
							changeService.OnComponentChanging(this.tile.Owner.Tiles[i], null);
						}
							
						List<IComponent> associatedComponents = new List<IComponent>();
						this.GetAssociatedComponents( this.tile, associatedComponents );
						for ( int i = 0; i < associatedComponents.Count; i++ )
							changeService.OnComponentChanging( associatedComponents[i], null );
						changingComponents.AddRange( associatedComponents );

                }

				// remove the tile
				//
				tilePanel.Tiles.Remove( this.tile );

				if (changeService != null)
				{
					for ( int i = 0; i < changingComponents.Count; i++ )
						changeService.OnComponentChanged( changingComponents[i], null, null, null );
				}

				// de-site it
				//
				this.designerHost.DestroyComponent( this.tile );

				// select a new component
				//
				if (selectionService != null)
				{
					// Selection moves to the first remaining tile, or to the panel when none
					// remain. tilePanel was captured before the tile was removed and destroyed.
					Control newSelection = tilePanel;
					if ( tilePanel.Tiles.Count > 0 )
						newSelection = tilePanel.Tiles[0];

					selectionService.SetSelectedComponents( 
						new Control[]{newSelection}, SelectionTypes.Replace);
				}

				// commit the transaction
				//
				if ( null != transaction )
					transaction.Commit();
			}
			catch ( Exception ex )
			{
				if ( null != transaction )
					transaction.Cancel();

				IUIService uiService = (IUIService)this.GetService(typeof(IUIService));
				if (uiService != null)
					uiService.ShowError( ex );
			}
		}

		#endregion //RemoveTile

		#region VerifyTilePanelDesigner

		private void VerifyTilePanelDesigner()
		{
			if ( null != this.tilePanelDesigner ) 
				return;

			if ( this.tile.Owner != null )
			{
				// The cast throws if the owner's designer is of another type.
				this.tilePanelDesigner = (UltraTilePanelDesigner)this.designerHost.GetDesigner( this.tile.Owner );

				// Once the panel designer is found, this handler is detached, so later reparenting
				// does not refresh the cached designer.
				this.tile.ParentChanged -= new EventHandler( this.OnTileParentChanged );
			}
		}
		#endregion //VerifyTilePanelDesigner

		#endregion	//Private Methods

		#endregion	//Methods

		#region Properties

		#region AddTileVerb

		private DesignerVerb AddTileVerb
		{
			get
			{
				if ( null == this.addTileVerb )
				{
					this.VerifyTilePanelDesigner();

					// Bound to the panel designer's AddTile, so a tile added from this menu goes
					// to the owning panel.
					if ( null != this.tilePanelDesigner )
						this.addTileVerb = new DesignerVerb( SR.GetString("MiscDesignTime_AddTile"), new System.EventHandler( this.tilePanelDesigner.AddTile ) );
				}

				return this.addTileVerb;
			}
		}
		#endregion //AddTileVerb

		#region BorderColor

		private Color BorderColor
		{
			get
			{
				Color backColor = this.Control.BackColor;

				// A brightness below 0.5 lightens the outline, otherwise it is darkened. A navy
				// back color is lightened; a light gray one is darkened.
				if ( backColor.GetBrightness() < 0.5 )
					return ControlPaint.Light( backColor );
		
				return ControlPaint.Dark( backColor );		
			}
		}
		#endregion BorderColor

		#region RemoveTileVerb

		private DesignerVerb RemoveTileVerb
		{
			get
			{
				if ( null == this.removeTileVerb )
				{
					// Cached so Verbs always adds the same instance.
					this.removeTileVerb = new DesignerVerb( SR.GetString( "MiscDesignTime_RemoveTile" ), new System.EventHandler( this.RemoveTile ) );
				}

				return this.removeTileVerb;
			}
		}
		#endregion //RemoveTileVerb

		#endregion Properties
	}
}
