using System;
using System.Text;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinCarousel;

using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace Infragistics.Win.Design.Carousel
{
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraCarouselDesigner : UltraControlDesigner, IServiceProvider, IWindowsFormsEditorService
    {
        #region Public Methods

        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraCarouselDesigner"/> class.
		/// </summary>
		public UltraCarouselDesigner()
		{
		}

		#endregion //Constructor

		#region Carousel

		private UltraCarousel Carousel
		{
			get
			{
				return this.Component as UltraCarousel;
			}
		}

		#endregion //Carousel

		#region DesignerHost

		private IDesignerHost DesignerHost
		{
			get
			{
				return GetService(typeof(IDesignerHost)) as IDesignerHost;
			}
		}

		#endregion //DesignerHost

		#region Initialize

		/// <summary>
		/// Attaches the designer to the carousel object.
		/// </summary>
		/// <param name="component">UltraCarousel that the designer should wrap.</param>
		public override void Initialize(IComponent component)
		{
			// Any component that is not an UltraCarousel is rejected before the base designer
			// attaches to it.
			if (!(component is UltraCarousel))
				throw new NotSupportedException(SR.GetString("CarouselLE_V2_Exception_4"));

			base.Initialize(component);
		}

		#endregion //Initialize
		
		#region Verbs

		/// <summary>
		/// Gets the design time action collection.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// The base collection is reused, so the verb is added once and the flag below
				// stops it being added again on later reads.
				DesignerVerbCollection verbs = base.Verbs;

				// Build the verb collection once
				if ( this.verbsAdded == false && verbs != null )
				{
					if ( this.Component is UltraCarousel )
					{
						verbs.Add( new DesignerVerb( SR.GetString( "UltraCarouselDesignerVerb" ), new EventHandler( this.ShowDesigner ) ) );
					}

					this.verbsAdded = true;
				}

				return verbs;
			}
		}

		private bool verbsAdded;

		/// <summary>
		/// The designer dialog is modal; the host IUIService is used when there is one so the
		/// dialog gets the proper owner, and otherwise it is shown directly.
		/// </summary>
		private void ShowDesigner(object sender, EventArgs e)
		{
			UltraCarousel c = this.Component as UltraCarousel;
			CarouselDesignerForm frmDesignDialog = null;

			try
			{
				frmDesignDialog = new CarouselDesignerForm(c, this);

				DialogResult res;

				IUIService uiService = ( IUIService )this.GetService( typeof( IUIService ) );

				if ( uiService != null )
				{
					res = uiService.ShowDialog( frmDesignDialog );
				}
				else
				{
					res = frmDesignDialog.ShowDialog();
				}
				// The dialog result is not used, and any exception from building or showing the
				// dialog is swallowed so the designer keeps running.
				return;
			}
			catch (Exception)
			{
			}
			finally
			{
				// The form is always disposed, whether the dialog closed normally or threw.
				if (frmDesignDialog != null)
					frmDesignDialog.Dispose();

				frmDesignDialog = null;
			}
		}

		#endregion //Verbs

		#region ActionLists

		/// <summary>
		/// Gets the design-time action lists supported by the component associated with the designer.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built once and cached, so later changes to DataSource do not
				// add or remove the EditItems entry here.
				if ( this.actionLists == null )
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add( new UltraCarouselActionList( this.Component as UltraCarousel ) );
				}

				return this.actionLists;
			}
		}

		private DesignerActionListCollection actionLists;

		#endregion //ActionLists

		#region Overrides

		#region GetService
		/// <summary>
		/// Falls back to this designer as the IWindowsFormsEditorService when the host provides
		/// none, so type editors started from the dialog can still show modal forms.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			object service = this.GetService(serviceType);
			if (service == null && serviceType == typeof(IWindowsFormsEditorService))
			{
				service = this;
			}
			return service;
		}

		#endregion

		#region IWindowsFormsEditorService Members

		void IWindowsFormsEditorService.CloseDropDown()
		{
			// intentionally left blank since this is a modal designer and we do not
			// use this interface on ourselves.
		}

		void IWindowsFormsEditorService.DropDownControl(System.Windows.Forms.Control control)
		{
			// intentionally left blank since this is a modal designer and we do not
			// use this interface on ourselves.
		}

		DialogResult IWindowsFormsEditorService.ShowDialog(System.Windows.Forms.Form dialog)
		{
			// The dialog is owned by the active form; Form.ActiveForm may be null, and then the
			// dialog has no owner.
			return dialog.ShowDialog(Form.ActiveForm);
		}
		#endregion //IWindowsFormsEditorService Members

		#endregion //Overrides

        #endregion	//Public Methods

       #region CarouselDesignerActionList
        /// <summary>
        /// Defines a list of <see cref="DesignerActionItem"/> objects used to define designer actions for a <see cref="UltraCarousel"/>. 
        /// </summary>
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraCarouselActionList : UltraActionListBase<UltraCarousel>
        {
			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="UltraCarouselActionList"/> class.
			/// </summary>
			/// <param name="product">The carousel whose actions are listed.</param>
			public UltraCarouselActionList(UltraCarousel product)
				: base(product)
            {
			}

			#endregion //Constructor

			#region CreateActionItems

			/// <summary>
			/// Creates the action items.
			/// </summary>
			/// <param name="actionItems">The collection the action items are added to.</param>
			protected override void CreateActionItems(DesignerActionItemCollection actionItems)
			{
                #region Data
                #region DataSource
                AddActionPropertyItem(actionItems, "DataSource", SR.GetString("UltraCarouselActionList_P_DataSource_DisplayName"), "DataSource");
				#endregion DataSource

				#region DataMember

                AddActionPropertyItem(actionItems, "DataMember", SR.GetString("UltraCarouselActionList_P_DataMember_DisplayName"), "DataMember");
				#endregion DataMember
                #endregion Data

                #region Items
                // Items editing is offered only while there is no DataSource, because bound items
                // come from the data.
                if (null == this.Product.DataSource)
                {
                    AddActionMethodItem(actionItems, this, "EditItems", SR.GetString("UltraCarouselActionList_M_EditItems_DisplayName"), GetCategory("Items"), SR.GetString("UltraCarouselActionList_M_EditItems_Description"));
                }
                #endregion Items

                #region Appearance
                AddActionMethodItem(actionItems, this, "EditPath", SR.GetString("UltraCarouselActionList_M_EditPath_DisplayName"), GetCategory("Appearance"), SR.GetString("UltraCarouselActionList_M_EditPath_Description"));
                #endregion Appearance
            }
            #endregion //CreateActionItems

            #region Properties

            [AttributeProvider(typeof(IListSource))]
            #region DataSource
            /// <summary>
            /// Indicates the source of data for generating rows and columns.
            /// </summary>
            public Object DataSource
            {
                get 
                {
                    return GetReferenceTypeValue<object>("DataSource");
                }
                set 
                {
                    // The extra true argument is passed only for DataSource and not for
                    // DataMember.
                    SetValue("DataSource", value, true);
                }
            }
            #endregion DataSource

            #region DataMember
            [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
            /// <summary>
            /// Indicates the member of DataSource to bind to.
            /// </summary>
            public String DataMember
            {
                get 
                {
                    return GetReferenceTypeValue<string>("DataMember"); ;
                
                }
                set 
                { 
                    SetValue("DataMember", value); 
                }
            }
			#endregion DataMember
            #endregion Properties

            #region Methods
            /// <summary>
            /// Shows the Path TypeEditor
            /// </summary>
            public void EditPath()
            {
                ShowUITypeEditor("Path");
            }

            /// <summary>
            /// Shows the Items TypeEditor
            /// </summary>
            public void EditItems()
            {
                ShowUITypeEditor("Items");
            }
            #endregion //Methods            
        }
		#endregion	//CarouselDesignerActionList
	}
}
