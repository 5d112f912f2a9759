using System;
using System.Drawing;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinLiveTileView;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Infragistics.Win.Design.LiveTileView
{
	/// <summary>
	/// Design time support for the UltraLiveTileView control.
	/// </summary>

	[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
	[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
	public class UltraLiveTileViewDesigner : UltraControlDesigner
	{
		#region Private Variables

		/// <summary>
		/// Set once the verb has been considered, so repeated reads of Verbs never add a second
		/// copy of the designer verb to the shared base collection.
		/// </summary>
		private bool verbsAdded;

		// Cached DesignerActionList collection
		private DesignerActionListCollection actionLists;

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Creates an instance of the <see cref="UltraLiveTileViewDesigner"/> class.
		/// </summary>
		public UltraLiveTileViewDesigner()
		{
		}

		#endregion Constructor

		#region DesignerVerbs

		/// <summary>
		/// Returns the collection of designer verbs.
		/// </summary>
        public override DesignerVerbCollection Verbs
		{
			get
			{
                DesignerVerbCollection verbs = base.Verbs;

				// The flag is set even when the component is not an UltraLiveTileView, so the type
				// check runs only on the first read with a non-null collection.
				if ( false == this.verbsAdded && null != verbs )
				{
                    if ( this.Component is UltraLiveTileView )
					{
						verbs.Add( new DesignerVerb( SR.GetString("UltraLiveTileViewDesignerVerb"), new EventHandler( this.ShowDesigner ) ) );
					}

					this.verbsAdded = true;
				}

                return verbs;
			}
		}

		/// <summary>
		/// Shows the UltraLiveTileView designer.
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event Arguments</param>
		private void ShowDesigner(object sender, System.EventArgs e)
		{
            // Can be null if the component is not an UltraLiveTileView; the form constructor then
            // receives null.
            UltraLiveTileView control = this.Component as UltraLiveTileView;
			Infragistics.Win.Design.LiveTileView.LiveTileViewDesignerForm designerForm = null;
			try
			{
				designerForm = new Infragistics.Win.Design.LiveTileView.LiveTileViewDesignerForm(control, this);

				// Use UIService and its ShowDialog to show the dialog instead of calling the
				// ShowDialog directly on the form because the only way to get window handles
				// for the other windows is if they are shown using UIService. In addtion, it
				// also localizes the UI elements on the dialog.
				//
				DialogResult dr;
				// When no IUIService is available, the form falls back to a plain modal ShowDialog
				// without the designer's parent window.
				IUIService uiService = this.GetService( typeof( IUIService ) ) as IUIService;
				if ( uiService != null )
					dr = uiService.ShowDialog( designerForm );
				else
					dr = designerForm.ShowDialog( );
			}
			catch ( Exception )
			{
            }
			finally
			{
				// Disposed in every case, including when construction or showing throws, because
				// any exception is swallowed above and the dialog result is not used.
				if ( designerForm != null )
					designerForm.Dispose();

				designerForm = null;
			}
		}

		#endregion DesignerVerbs

		#region ActionLists

		/// <summary>
		/// Overridden. Provides access to the list of custom actions that the designer can provide, and which can be displayed in the Commands task panel of the Properties panel.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built once and cached, so the smart-tag panel reuses the same action list on
				// every read.
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					// The control is passed with an "as" cast, so the action list receives null
					// when the designed control is not an UltraLiveTileView.
					this.actionLists.Add( new Infragistics.Win.Design.LiveTileView.UltraLiveTileViewDesigner.UltraLiveTileViewActionList( this.Control as Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView ) );
				}
				
				return this.actionLists;
			}
		}
		#endregion ActionLists

		#region UltraLiveTileViewActionList

		/// <summary>
		/// Implementation of <see cref="Infragistics.Win.Design.UltraActionList"/> for <see cref="Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView"/>.
		/// </summary>
		[PermissionSet( SecurityAction.InheritanceDemand, Name = "FullTrust" )]
		[PermissionSet( SecurityAction.LinkDemand, Name = "FullTrust" )]
		public class UltraLiveTileViewActionList : Infragistics.Win.Design.UltraActionListBase<Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView>
		{
			/// <summary>
			/// Parameterized constructor
			/// </summary>
			/// <param name="product">The <see cref="Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView"/> object instance to associate with this type.</param>
			public UltraLiveTileViewActionList( Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView product ) : base( product )
			{
			}

			/// <summary>
			/// Creates the items i.e. controls to be displayed in the smart tags panel for each of the action items.
			/// </summary>
			/// <param name="actionItems">out Parameter: Collection of <see cref="System.ComponentModel.Design.DesignerActionItem"/>.</param>
			protected override void CreateActionItems( System.ComponentModel.Design.DesignerActionItemCollection actionItems )
			{
				// ImageTransparentColor property
				#region ImageTransparentColor Item
				this.AddActionPropertyItem( actionItems, "ImageTransparentColor", SR.GetString(@"UltraLiveTileViewActionList_P_ImageTransparentColor_DisplayName"), @"ImageTransparentColor" );
				#endregion

				#region LiveTileViewDesigner Item
				// LiveTileViewDesigner
                this.AddActionMethodItem( actionItems, this, @"ShowDesigner", SR.GetString(@"UltraLiveTileViewActionList_M_LiveTileViewDesigner_DisplayName"), this.GetCategory(@"Groups"), SR.GetString(@"UltraLiveTileViewActionList_M_LiveTileViewDesigner_Description") );
				#endregion
			}

			#region Property Methods

            public Color ImageTransparentColor
			{
				get
				{
                    // Reads the value through the base class by property name, so the name must
                    // match the control's property exactly.
                    return this.GetValueTypeValue<Color>( @"ImageTransparentColor" );
				}
				set
				{
					// Writes by property name through the base class rather than assigning to the
					// control directly.
					this.SetValue( @"ImageTransparentColor", value );
				}
			}

			#endregion Property Methods

			#region Action Methods

			/// <summary>
			/// Action method for property 'LiveTileViewDesigner'. Invokes <see cref="Infragistics.Win.Design.LiveTileView.UltraLiveTileViewDesigner.ShowDesigner( object , System.EventArgs )"/> method on <see cref="Infragistics.Win.Design.LiveTileView.UltraLiveTileViewDesigner"/> instance.
			/// </summary>
			public void ShowDesigner( )
			{
				try
				{
                    // Designer is null or of another type when the list is not attached to this
                    // designer, in which case nothing is shown.
                    UltraLiveTileViewDesigner designer = this.Designer as UltraLiveTileViewDesigner;
					if ( designer != null )
						designer.ShowDesigner( this, EventArgs.Empty );
				}
                catch ( Exception )
				{
				}
			}

			#endregion Action Methods
		}
		#endregion UltraLiveTileViewActionList
	}
}
