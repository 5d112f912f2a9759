/*
 * Designer for UltraGeographicMap at design time, built the same way as the chart's designer: a
 * lazily built smart-tag list with one Dock item, the base verbs with a configuration verb whose
 * enabled state follows inheritance, and removal of the map from its parent when the designer is
 * disposed. Both Initialize and the Verbs getter route through SetVerbsEnabledStatus.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Design;
using Infragistics.Win;

namespace Infragistics.Win.DataVisualization.GeographicMap.Design
{
    public class UltraGeographicMapDesigner : Infragistics.Win.UltraControlDesigner
    {											
        #region Public Overrides

        #region ActionLists

        /// <summary>
        /// The list is created once per designer; a control that is not an UltraGeographicMap gives
        /// the action list a null product.
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    this.actionLists.Add(new Infragistics.Win.DataVisualization.GeographicMap.Design.UltraGeographicMapDesigner.UltraGeographicMapActionList(this.Control as DataVisualization.GeographicMap.UltraGeographicMap));
                }

                return actionLists;
            }
        }

        #endregion; // ActionLists

        #region InitilizeNewComponent
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
        }
        #endregion // InitilizeNewComponent

        #region Verbs

        /// <summary>
        /// The base collection is returned as it is; each read recomputes the configuration verb's
        /// enabled state before returning it.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {

                DesignerVerbCollection verbs = base.Verbs;
                if (this.verbsAdded == false && verbs != null)
                {
                    this.verbsAdded = true;                   		
                }			

                SetVerbsEnabledStatus( this.Component as Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap);

                return verbs;
            }
        }
		
		#endregion Verbs
				
		#region Initialize
		/// <summary>
		/// Runs the base first, then passes the component to SetVerbsEnabledStatus, where a
		/// component that is not a map arrives as null and changes nothing.
		/// </summary>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize( component );
			Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap ultraDataChart = component as Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap;

			this.SetVerbsEnabledStatus ( ultraDataChart  );
		}
		#endregion Initialize

		#region Dispose

		/// <summary>
		/// Taking the map out of its parent's Controls happens before base disposal, and only when
		/// the control is a DVBaseControl with a parent.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			DataVisualization.DVBaseControl control = this.Control as DataVisualization.DVBaseControl;

			Control parent = control != null ? control.Parent : null;

			if ( parent != null )
				parent.Controls.Remove(control);

            base.Dispose(disposing);
        }
		
		#endregion Dispose
								
		#endregion Public Overrides

		#region configuration methods

		#region private methods
        /// <summary>
        /// Detaches itself from TransactionClosing on its first call when an IDesignerHost can be
        /// found.
        /// </summary>
        private void designerHost_TransactionClosing(object sender, DesignerTransactionCloseEventArgs e)
        {
			IDesignerHost designerHost = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (designerHost != null)
	            designerHost.TransactionClosing -= new DesignerTransactionCloseEventHandler(designerHost_TransactionClosing);
        }
		#endregion // private methods

		#region ShowDialog

		/// <summary>
		/// Dialogs go through IUIService when the host offers it; otherwise the form is shown
		/// modally, owned by the designed control.
		/// </summary>
		private DialogResult ShowDialog(Form frm)
        {
			IUIService uiSvc = this.GetService(typeof(IUIService)) as IUIService;
			return uiSvc == null ? frm.ShowDialog(this.Control) : uiSvc.ShowDialog(frm);
        }


		#endregion // ShowDialog

		#endregion configuration methods

		#region Friend fields
		/// <summary>
		/// Map counterpart of the chart designer's subkey path constant.
		/// </summary>
		internal const string DESIGNER_REG_KEY = "Software\\Infragistics\\UltraGeographicMap";
		#endregion Friend fields
						
		#region Private Methods

		/// <summary>
		/// The verb is enabled only for a component that is not inherited; without a verb or a map,
		/// nothing changes.
		/// </summary>
		private void SetVerbsEnabledStatus( Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap GeographicMap )
		{
			if ( this.verbLoadSaveConfiguration == null )
				return;

			if ( GeographicMap == null )
				return;
			
			verbLoadSaveConfiguration.Enabled = !this.Inherited;
		}
		#endregion



		#region Private Member Variables

		private System.ComponentModel.Design.DesignerActionListCollection actionLists;
		private System.ComponentModel.Design.DesignerVerb verbLoadSaveConfiguration = null;
		/// <summary>
		/// Records that a non-null base verb collection has been seen.
		/// </summary>
		private bool verbsAdded = false;
		
		#endregion Private Member Variables

        #region Nested Classes

        #region UltraGeographicMapActionList

        public class UltraGeographicMapActionList : Infragistics.Win.Design.UltraActionListBase<Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap>
        {
            #region Constructor

            public UltraGeographicMapActionList( Infragistics.Win.DataVisualization.GeographicMap.UltraGeographicMap product ) : base( product )
            {
            }

            #endregion // Constructor

            #region Overrides

            protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
            {
                // "Dock" here must match the property below, since the item binds to it by name.
                this.AddActionPropertyItem(actionItems, "Dock", Infragistics.Shared.SR.GetString("UltraTreeActionList_P_Dock_DisplayName"), "Dock");
            }

            #endregion // Overrides

            #region Action properties

            /// <summary>
            /// Reads and writes go through the base list's helpers under the key "Dock".
            /// </summary>
            public System.Windows.Forms.DockStyle Dock
            {
                get { return this.GetValueTypeValue<System.Windows.Forms.DockStyle>( "Dock" ); }
                set { SetValue( "Dock", value ); }
            }

            #endregion // Action properties
        }

        #endregion // UltraGeographicMapActionList

        #endregion Nested Classes
    }

}
