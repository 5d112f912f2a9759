namespace Infragistics.Win.UltraWinGrid.Design
{
    partial class ManageLayoutsPageControl
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabManageLayouts;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton cmdPerformLayoutAction;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chAllPropertyCategories;
        private System.Windows.Forms.CheckedListBox liCategories;
        private Infragistics.Win.UltraLabelEx lblPropertyCategories;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private System.Windows.Forms.Panel pnlManageLayoutsMain;
        private System.Windows.Forms.Panel pnlManageLayoutsRight;
        private Infragistics.Win.UltraLabelEx lblDestLayout;
        private LayoutPickerControl destLayoutPicker;
        private System.Windows.Forms.Panel pnlManageLayoutsLeft;
        private LayoutPickerControl sourceLayoutPicker;
        private Infragistics.Win.UltraLabelEx lblSourceLayout;
        System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGridBase grid;
        private bool inLayoutSourceChangedEvent = false;
        private System.Windows.Forms.Splitter splitterMain;
        private LayoutAction layoutAction;

        internal ManageLayoutsPageControl(Infragistics.Win.UltraWinGrid.UltraGridBase grid)
        {
            // This call is needed by the Windows Form Designer.
            this.InitializeComponent();

            this.grid = grid;

            // Fill up the PropertyCategory collection control
            System.Type typeOfPropCategories = typeof(Infragistics.Win.UltraWinGrid.PropertyCategories);
            string[] categories = System.Enum.GetNames(typeOfPropCategories);
            this.liCategories.Items.Clear();

            foreach (string category in categories)
            {
                if (string.Compare("All", category, true) != 0)
                {
                    object cat = System.Enum.Parse(typeOfPropCategories, category);
                    this.liCategories.Items.Add(cat);
                }
            }

            this.sourceLayoutPicker.Initialize(this.grid, true);
            this.destLayoutPicker.Initialize(this.grid, false);

            // Init UI
            this.tabManageLayouts.Tabs["ResetLayout"].Selected = true;
            this.chAllPropertyCategories.Checked = true;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlManageLayoutsMain = new System.Windows.Forms.Panel();
            this.pnlManageLayoutsRight = new System.Windows.Forms.Panel();
            this.lblDestLayout = new Infragistics.Win.UltraLabelEx();
            this.destLayoutPicker = new LayoutPickerControl();
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.pnlManageLayoutsLeft = new System.Windows.Forms.Panel();
            this.sourceLayoutPicker = new LayoutPickerControl();
            this.lblSourceLayout = new Infragistics.Win.UltraLabelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdPerformLayoutAction = new Infragistics.Win.Misc.UltraButton();
            this.chAllPropertyCategories = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.liCategories = new System.Windows.Forms.CheckedListBox();
            this.lblPropertyCategories = new Infragistics.Win.UltraLabelEx();
            this.ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabManageLayouts = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl5.SuspendLayout();
            this.pnlManageLayoutsMain.SuspendLayout();
            this.pnlManageLayoutsRight.SuspendLayout();
            this.pnlManageLayoutsLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabManageLayouts)).BeginInit();
            this.tabManageLayouts.SuspendLayout();
            this.ultraTabSharedControlsPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.pnlManageLayoutsMain);
            this.ultraTabPageControl5.Controls.Add(this.label3);
            this.ultraTabPageControl5.Controls.Add(this.cmdPerformLayoutAction);
            this.ultraTabPageControl5.Controls.Add(this.chAllPropertyCategories);
            this.ultraTabPageControl5.Controls.Add(this.liCategories);
            this.ultraTabPageControl5.Controls.Add(this.lblPropertyCategories);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(556, 366);
            // 
            // pnlManageLayoutsMain
            // 
            this.pnlManageLayoutsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlManageLayoutsMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlManageLayoutsMain.Controls.Add(this.pnlManageLayoutsRight);
            this.pnlManageLayoutsMain.Controls.Add(this.splitterMain);
            this.pnlManageLayoutsMain.Controls.Add(this.pnlManageLayoutsLeft);
            this.pnlManageLayoutsMain.Location = new System.Drawing.Point(168, 16);
            this.pnlManageLayoutsMain.Name = "pnlManageLayoutsMain";
            this.pnlManageLayoutsMain.Size = new System.Drawing.Size(376, 296);
            this.pnlManageLayoutsMain.TabIndex = 12;
            // 
            // pnlManageLayoutsRight
            // 
            this.pnlManageLayoutsRight.Controls.Add(this.lblDestLayout);
            this.pnlManageLayoutsRight.Controls.Add(this.destLayoutPicker);
            this.pnlManageLayoutsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlManageLayoutsRight.Location = new System.Drawing.Point(182, 0);
            this.pnlManageLayoutsRight.Name = "pnlManageLayoutsRight";
            this.pnlManageLayoutsRight.Size = new System.Drawing.Size(194, 296);
            this.pnlManageLayoutsRight.TabIndex = 2;
            // 
            // lblDestLayout
            // 
            this.lblDestLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblDestLayout.Appearance = appearance1;
            this.lblDestLayout.Name = "lblDestLayout";
            this.lblDestLayout.Padding = new System.Drawing.Size(3, 0);
            this.lblDestLayout.Size = new System.Drawing.Size(194, 16);
            this.lblDestLayout.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
            this.lblDestLayout.TabIndex = 0;
            this.lblDestLayout.Text = "Destination Layout";
            // 
            // destLayoutPicker
            // 
            this.destLayoutPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.destLayoutPicker.BackColor = System.Drawing.SystemColors.ControlLight;
            this.destLayoutPicker.Location = new System.Drawing.Point(0, 24);
            this.destLayoutPicker.Name = "destLayoutPicker";
            this.destLayoutPicker.Size = new System.Drawing.Size(194, 272);
            this.destLayoutPicker.TabIndex = 1;
            this.destLayoutPicker.DirtyStateChanged += new System.EventHandler(this.layoutPicker_DirtyStateChanged);
            this.destLayoutPicker.SelectedLayoutSourceChanged += new System.EventHandler(this.LayoutSourceChanged);
            // 
            // splitterMain
            // 
            this.splitterMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitterMain.Location = new System.Drawing.Point(176, 0);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(6, 296);
            this.splitterMain.TabIndex = 1;
            this.splitterMain.TabStop = false;
            // 
            // pnlManageLayoutsLeft
            // 
            this.pnlManageLayoutsLeft.Controls.Add(this.sourceLayoutPicker);
            this.pnlManageLayoutsLeft.Controls.Add(this.lblSourceLayout);
            this.pnlManageLayoutsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlManageLayoutsLeft.Name = "pnlManageLayoutsLeft";
            this.pnlManageLayoutsLeft.Size = new System.Drawing.Size(176, 296);
            this.pnlManageLayoutsLeft.TabIndex = 0;
            // 
            // sourceLayoutPicker
            // 
            this.sourceLayoutPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceLayoutPicker.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sourceLayoutPicker.Location = new System.Drawing.Point(0, 24);
            this.sourceLayoutPicker.Name = "sourceLayoutPicker";
            this.sourceLayoutPicker.Size = new System.Drawing.Size(176, 272);
            this.sourceLayoutPicker.TabIndex = 1;
            this.sourceLayoutPicker.DirtyStateChanged += new System.EventHandler(this.layoutPicker_DirtyStateChanged);
            this.sourceLayoutPicker.SelectedLayoutSourceChanged += new System.EventHandler(this.LayoutSourceChanged);
            // 
            // lblSourceLayout
            // 
            this.lblSourceLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblSourceLayout.Appearance = appearance3;
            this.lblSourceLayout.Name = "lblSourceLayout";
            this.lblSourceLayout.Padding = new System.Drawing.Size(3, 0);
            this.lblSourceLayout.Size = new System.Drawing.Size(176, 16);
            this.lblSourceLayout.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
            this.lblSourceLayout.TabIndex = 0;
            this.lblSourceLayout.Text = "Source Layout";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(16, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(528, 1);
            this.label3.TabIndex = 3;
            // 
            // cmdPerformLayoutAction
            // 
            this.cmdPerformLayoutAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPerformLayoutAction.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdPerformLayoutAction.Enabled = false;
            this.cmdPerformLayoutAction.Location = new System.Drawing.Point(360, 336);
            this.cmdPerformLayoutAction.Name = "cmdPerformLayoutAction";
            this.cmdPerformLayoutAction.Size = new System.Drawing.Size(184, 24);
            this.cmdPerformLayoutAction.TabIndex = 4;
            this.cmdPerformLayoutAction.Text = "Reset Layout";
            this.cmdPerformLayoutAction.Click += new System.EventHandler(this.cmdPerformLayoutAction_Click);
            // 
            // chAllPropertyCategories
            // 
            this.chAllPropertyCategories.BackColor = System.Drawing.Color.Transparent;
            this.chAllPropertyCategories.Location = new System.Drawing.Point(16, 40);
            this.chAllPropertyCategories.Name = "chAllPropertyCategories";
            this.chAllPropertyCategories.Size = new System.Drawing.Size(112, 16);
            this.chAllPropertyCategories.TabIndex = 1;
            this.chAllPropertyCategories.Text = "All Categories";
            this.chAllPropertyCategories.CheckedChanged += new System.EventHandler(this.chAllPropertyCategories_CheckedChanged);
            // 
            // liCategories
            // 
            this.liCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.liCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.liCategories.CheckOnClick = true;
            this.liCategories.IntegralHeight = false;
            this.liCategories.Location = new System.Drawing.Point(16, 64);
            this.liCategories.Name = "liCategories";
            this.liCategories.Size = new System.Drawing.Size(136, 248);
            this.liCategories.TabIndex = 2;
            this.liCategories.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.liCategories_ItemCheck);
            // 
            // lblPropertyCategories
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblPropertyCategories.Appearance = appearance2;
            this.lblPropertyCategories.Location = new System.Drawing.Point(16, 16);
            this.lblPropertyCategories.Name = "lblPropertyCategories";
            this.lblPropertyCategories.Padding = new System.Drawing.Size(3, 0);
            this.lblPropertyCategories.Size = new System.Drawing.Size(136, 16);
            this.lblPropertyCategories.Style = Infragistics.Win.UltraLabelExStyle.Office2003OutlookNavPaneGroupHeader;
            this.lblPropertyCategories.TabIndex = 0;
            this.lblPropertyCategories.Text = "Categories";
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            this.ultraTabPageControl19.Size = new System.Drawing.Size(556, 366);
            // 
            // tabManageLayouts
            // 
            this.tabManageLayouts.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabManageLayouts.Controls.Add(this.ultraTabPageControl5);
            this.tabManageLayouts.Controls.Add(this.ultraTabPageControl19);
            this.tabManageLayouts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabManageLayouts.Name = "tabManageLayouts";
            this.tabManageLayouts.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlManageLayoutsMain,
            this.label3,
            this.cmdPerformLayoutAction,
            this.chAllPropertyCategories,
            this.liCategories,
            this.lblPropertyCategories});
            this.tabManageLayouts.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tabManageLayouts.Size = new System.Drawing.Size(560, 392);
            this.tabManageLayouts.TabIndex = 0;
            ultraTab1.Key = "ResetLayout";
            ultraTab1.TabPage = this.ultraTabPageControl5;
            ultraTab1.Text = "Reset Layout";
            ultraTab2.Key = "CopyLayout";
            ultraTab2.TabPage = this.ultraTabPageControl19;
            ultraTab2.Text = "Copy Layout";
            this.tabManageLayouts.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabManageLayouts.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabManageLayouts_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Controls.Add(this.pnlManageLayoutsMain);
            this.ultraTabSharedControlsPage3.Controls.Add(this.label3);
            this.ultraTabSharedControlsPage3.Controls.Add(this.cmdPerformLayoutAction);
            this.ultraTabSharedControlsPage3.Controls.Add(this.chAllPropertyCategories);
            this.ultraTabSharedControlsPage3.Controls.Add(this.liCategories);
            this.ultraTabSharedControlsPage3.Controls.Add(this.lblPropertyCategories);
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(556, 366);
            // 
            // ManageLayoutsPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabManageLayouts);
            this.DockPadding.Right = 8;
            this.Name = "ManageLayoutsPageControl";
            this.Size = new System.Drawing.Size(568, 392);
            this.Load += new System.EventHandler(this.ManageLayoutsPageControl_Load);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.pnlManageLayoutsMain.ResumeLayout(false);
            this.pnlManageLayoutsRight.ResumeLayout(false);
            this.pnlManageLayoutsLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabManageLayouts)).EndInit();
            this.tabManageLayouts.ResumeLayout(false);
            this.ultraTabSharedControlsPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
