namespace Prime.Client.Controls
{
    public partial class HolidayListViewSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewGroup ultraListViewGroup1 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
            Infragistics.Win.UltraWinListView.UltraListViewGroup ultraListViewGroup2 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
            Infragistics.Win.UltraWinListView.UltraListViewGroup ultraListViewGroup3 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("1", new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
            new Infragistics.Win.UltraWinListView.UltraListViewSubItem("2", null),
            new Infragistics.Win.UltraWinListView.UltraListViewSubItem("3", null)}, null);
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Soll");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Ist");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Ist");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraListViewHolidaySummary = new Infragistics.Win.UltraWinListView.UltraListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSetRest = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewHolidaySummary)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraListViewHolidaySummary
            // 
            this.ultraListViewHolidaySummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListViewHolidaySummary.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewGroup1.HeaderMargins.Bottom = 10;
            ultraListViewGroup1.HeaderMargins.Left = 10;
            ultraListViewGroup1.HeaderMargins.Right = 10;
            ultraListViewGroup1.HeaderMargins.Top = 10;
            this.ultraListViewHolidaySummary.Groups.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewGroup[] {
            ultraListViewGroup1,
            ultraListViewGroup2,
            ultraListViewGroup3});
            this.ultraListViewHolidaySummary.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1});
            this.ultraListViewHolidaySummary.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewHolidaySummary.Location = new System.Drawing.Point(0, 0);
            this.ultraListViewHolidaySummary.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewHolidaySummary.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewHolidaySummary.MainColumn.DataType = typeof(string);
            this.ultraListViewHolidaySummary.MainColumn.Key = "Grund";
            this.ultraListViewHolidaySummary.MainColumn.VisiblePositionInDetailsView = 0;
            this.ultraListViewHolidaySummary.MainColumn.Width = 192;
            this.ultraListViewHolidaySummary.Name = "ultraListViewHolidaySummary";
            this.ultraListViewHolidaySummary.Size = new System.Drawing.Size(439, 150);
            ultraListViewSubItemColumn1.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn1.DataType = typeof(decimal);
            ultraListViewSubItemColumn1.Key = "Soll";
            appearance1.TextHAlignAsString = "Right";
            ultraListViewSubItemColumn1.SubItemAppearance = appearance1;
            ultraListViewSubItemColumn1.Text = "Soll";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn1.Width = 50;
            ultraListViewSubItemColumn3.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn3.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn3.DataType = typeof(decimal);
            ultraListViewSubItemColumn3.Key = "Notiz";
            ultraListViewSubItemColumn3.SubItemAppearance = appearance3;
            ultraListViewSubItemColumn3.Text = "Notiz";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Width = 50;
            ultraListViewSubItemColumn2.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn2.DataType = typeof(decimal);
            ultraListViewSubItemColumn2.Key = "Ist";
            appearance2.TextHAlignAsString = "Right";
            ultraListViewSubItemColumn2.SubItemAppearance = appearance2;
            ultraListViewSubItemColumn2.Text = "Ist";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.Width = 50;
            this.ultraListViewHolidaySummary.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3});
            this.ultraListViewHolidaySummary.TabIndex = 0;
            this.ultraListViewHolidaySummary.Text = "ultraListView1";
            this.ultraListViewHolidaySummary.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewHolidaySummary.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListViewHolidaySummary.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewHolidaySummary.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetRest});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(182, 26);
            // 
            // toolStripMenuItemSetRest
            // 
            this.toolStripMenuItemSetRest.Name = "toolStripMenuItemSetRest";
            this.toolStripMenuItemSetRest.Size = new System.Drawing.Size(181, 22);
            this.toolStripMenuItemSetRest.Text = "Resturlaub bearbeiten";
            // 
            // HolidayListViewSummary
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.ultraListViewHolidaySummary);
            this.Name = "HolidayListViewSummary";
            this.Size = new System.Drawing.Size(439, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewHolidaySummary)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewHolidaySummary;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetRest;
    }
}
