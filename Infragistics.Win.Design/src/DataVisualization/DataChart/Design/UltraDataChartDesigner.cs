/*
 * Supplies design-time behavior for an UltraDataChart: a cached smart-tag action list that edits
 * Dock, the base designer's verbs, and removal of the control from its parent on dispose.
 * Initialize and every read of Verbs call SetVerbsEnabledStatus, which ties a load/save
 * configuration verb's enabled state to whether the component is inherited. ShowDialog routes
 * forms through the host's IUIService when one is available.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Design;
using Infragistics.Win;

namespace Infragistics.Win.DataVisualization.DataChart.Design
{
    public class UltraDataChartDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region Public Overrides

        #region ActionLists

        /// <summary>
        /// Created on first read and cached, so every later read returns the same collection; the
        /// as-cast hands the action list null if the control is not an UltraDataChart.
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
                    this.actionLists.Add(new Infragistics.Win.DataVisualization.DataChart.Design.UltraDataChartDesigner.UltraDataChartActionList(this.Control as DataVisualization.DataChart.UltraDataChart));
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
        /// Returns the base collection unchanged and refreshes the configuration verb's enabled
        /// state on each read, so the verb follows the current Inherited value whenever the host
        /// asks for verbs.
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

                SetVerbsEnabledStatus(this.Component as Infragistics.Win.DataVisualization.DataChart.UltraDataChart);

                return verbs;
            }
        }

        #endregion Verbs

        #region Initialize
        /// <summary>
        /// Base initialization runs first so the designer is bound to the component before
        /// SetVerbsEnabledStatus reads Inherited; a component that is not a chart reaches it as
        /// null and is ignored.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            Infragistics.Win.DataVisualization.DataChart.UltraDataChart ultraDataChart = component as Infragistics.Win.DataVisualization.DataChart.UltraDataChart;

            this.SetVerbsEnabledStatus(ultraDataChart);
        }
        #endregion Initialize

        #region Dispose

        /// <summary>
        /// A DVBaseControl that has a parent is removed from the parent's Controls before base
        /// disposal; any other control is left in place.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DataVisualization.DVBaseControl control = this.Control as DataVisualization.DVBaseControl;

            Control parent = control != null ? control.Parent : null;

            if (parent != null)
                parent.Controls.Remove(control);

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region PostFilterProperties
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			DataVisualization.DataChart.UltraDataChart chart = this.Component as DataVisualization.DataChart.UltraDataChart;
			base.PostFilterProperties(properties);
		}
        #endregion //PostFilterProperties

        #endregion Public Overrides

        #region configuration methods

        #region ordinary  methods

        private void LoadSaveConfiguration(object sender, System.EventArgs e)
        {
        }
        #endregion ordinary methods

        #region private methods
        private void designerHost_TransactionClosing(object sender, DesignerTransactionCloseEventArgs e)
        {
            // Unsubscribes itself, so it reacts to at most one transaction close per subscription
            // when the host service can be found.
            IDesignerHost designerHost = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (designerHost != null)
                designerHost.TransactionClosing -= new DesignerTransactionCloseEventHandler(designerHost_TransactionClosing);
        }
        #endregion // private methods

        #region ShowDialog

        private DialogResult ShowDialog(Form frm)
        {
            // With IUIService the design environment owns the dialog; otherwise the form is shown
            // modally with the designed control as its owner.
            IUIService uiSvc = this.GetService(typeof(IUIService)) as IUIService;
            return uiSvc == null ? frm.ShowDialog(this.Control) : uiSvc.ShowDialog(frm);
        }


        #endregion // ShowDialog

        #endregion configuration methods

        #region Friend fields
        /// <summary>
        /// Subkey path kept per designer type; the map designer has its own with a different last
        /// segment.
        /// </summary>
        internal const string DESIGNER_REG_KEY = "Software\\Infragistics\\UltraDataChart";
        #endregion Friend fields

        #region Private Methods

        /// <summary>
        /// Returns early when there is no load/save verb or no chart; otherwise the verb is enabled
        /// only while Inherited is false.
        /// </summary>
        private void SetVerbsEnabledStatus(Infragistics.Win.DataVisualization.DataChart.UltraDataChart dataChart)
        {
            if (this.verbLoadSaveConfiguration == null)
                return;

            if (dataChart == null)
                return;

            verbLoadSaveConfiguration.Enabled = !this.Inherited;
        }
        #endregion

        #region Private Member Variables

        private System.ComponentModel.Design.DesignerActionListCollection actionLists;
        private System.ComponentModel.Design.DesignerVerb verbLoadSaveConfiguration = null;
        /// <summary>
        /// Becomes true the first time the base verb collection is non-null and is never reset.
        /// </summary>
        private bool verbsAdded = false;

        #endregion Private Member Variables

        #region Nested Classes

        #region UltraDataChartActionList

        public class UltraDataChartActionList : Infragistics.Win.Design.UltraActionListBase<Infragistics.Win.DataVisualization.DataChart.UltraDataChart>
        {
            #region Constructor

            public UltraDataChartActionList(Infragistics.Win.DataVisualization.DataChart.UltraDataChart product)
                : base(product)
            {
            }

            #endregion // Constructor

            #region Overrides

            protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
            {
                // The last argument names the Dock property of this class, which the item binds to
                // by name; the display text is a shared resource string.
                this.AddActionPropertyItem(actionItems, "Dock", Infragistics.Shared.SR.GetString("UltraTreeActionList_P_Dock_DisplayName"), "Dock");
            }

            #endregion // Overrides

            #region Action properties

            /// <summary>
            /// Reads and writes go through the base list's helpers keyed by the name "Dock", which
            /// must match the item added in CreateActionItems.
            /// </summary>
            public System.Windows.Forms.DockStyle Dock
            {
                get { return this.GetValueTypeValue<System.Windows.Forms.DockStyle>("Dock"); }
                set { SetValue("Dock", value); }
            }

            #endregion // Action properties
        }

        #endregion // UltraDataChartActionList

        #endregion Nested Classes
    }
}
