/*
 * Lets the user pick one customer from a customer tree in a dialog. On Load the base class's
 * background worker runs. When it completes, the tree is initialized with the settings and
 * category flag, and then the customer ID passed in is preselected. Each change of selection
 * refreshes the dialog buttons, and OK is accepted only while a customer with a positive ID is
 * selected.
 */
using System.ComponentModel;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Entities;
using Prime.Client.Controls;

namespace Prime.Client.Forms
{
    public class FormSelectCustomer : BaseDialog
    {
        private readonly int customerId;
        private readonly PrimeSettings primeSettings;
        private IContainer components;
        private TreeViewCustomer treeViewCustomer;
        /// <summary>
        /// This defaults to true and is changed only by the three-argument constructor. The
        /// parameterless and ID-only constructors leave primeSettings null.
        /// </summary>
        private readonly bool showCategories = true;

        #region Constructor

        public FormSelectCustomer()
        {
            InitializeComponent();

            ShowButtonApply = false;

            ShowStatusStrip = false;

            // OK starts disabled until a selection change calls UpdateDialogButtons.
            buttonOK.Enabled = false;

            Load += FormSelectCustomer_Load;
            treeViewCustomer.SelectionChanged += TreeViewCustomerSelectionChanged;
        }

        /// <summary>
        /// This chains to the parameterless constructor, so the event wiring runs before the ID is
        /// stored.
        /// </summary>
        public FormSelectCustomer(int customerId): this()
        {
            this.customerId = customerId;
        }

        public FormSelectCustomer(PrimeSettings primeSettings, int customerId, bool showCategories) : this(customerId)
        {
            this.showCategories = showCategories;
            this.primeSettings = primeSettings;
        }

        #endregion

        #region Properties

        #region SelectedCustomerId

        public int? SelectedCustomerId
        {
            get
            {
                return treeViewCustomer.SelectedCustomerId;
            }
            set
            {
                treeViewCustomer.SelectedCustomerId = value;
            }
        }
        
        #endregion

        /// <summary>
        /// A null selection makes the lifted comparison false. So do zero and negative IDs.
        /// </summary>
        protected override bool IsValid
        {
            get
            {
                return treeViewCustomer.SelectedCustomerId > 0;
            }
        }

        #endregion

        /// <summary>
        /// The tree is initialized before the base handler runs. The preselection comes after both,
        /// so it applies to the initialized tree.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            treeViewCustomer.Init(primeSettings, showCategories);

            base.OnBackgroundWorkerRunCompleted(sender, e);

            // An ID of 0 means no preselection. The three-argument constructor always chains
            // through this one, so it sets customerId too.
            if (customerId != 0)
            {
                SelectedCustomerId = customerId;
            }
        }

        private void FormSelectCustomer_Load(object sender, System.EventArgs e)
        {
            RunBackgroundWorker();
        }

        private void TreeViewCustomerSelectionChanged(object sender, System.EventArgs e)
        {
            UpdateDialogButtons();
        }

        #region Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.treeViewCustomer = new Prime.Client.Controls.TreeViewCustomer();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(34, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(126, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(218, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.treeViewCustomer);
            this.panelMain.Size = new System.Drawing.Size(308, 256);
            // 
            // treeViewCustomer
            // 
            this.treeViewCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCustomer.FilterActive = ((Prime.Common.DefaultableBooleans)(DefaultableBooleans.True));
            this.treeViewCustomer.FilterProducts = ((Prime.Common.DefaultableBooleans)(DefaultableBooleans.False));
            this.treeViewCustomer.Location = new System.Drawing.Point(0, 0);
            this.treeViewCustomer.Name = "treeViewCustomer";
            this.treeViewCustomer.SelectedCustomerId = null;
            this.treeViewCustomer.ShowCategories = false;
            this.treeViewCustomer.Size = new System.Drawing.Size(308, 256);
            this.treeViewCustomer.TabIndex = 0;
            // 
            // FormSelectCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 309);
            this.Name = "FormSelectCustomer";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Kunde wählen";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
