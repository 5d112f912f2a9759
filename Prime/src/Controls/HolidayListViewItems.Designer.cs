namespace Prime.Client.Controls
{
    partial class HolidayListViewItems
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("DateFrom");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("DateTo");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("IsHalfDay");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("AbsenceLength");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Note");
            this.ultraListViewHolidays = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewHolidays)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraListViewHolidays
            // 
            this.ultraListViewHolidays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListViewHolidays.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewHolidays.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewHolidays.Location = new System.Drawing.Point(0, 0);
            this.ultraListViewHolidays.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewHolidays.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewHolidays.MainColumn.DataType = typeof(int);
            this.ultraListViewHolidays.MainColumn.Key = "AbsenceTypeDescription";
            this.ultraListViewHolidays.MainColumn.Text = "Grund";
            this.ultraListViewHolidays.MainColumn.VisiblePositionInDetailsView = 0;
            this.ultraListViewHolidays.MainColumn.Width = 90;
            this.ultraListViewHolidays.Name = "ultraListViewHolidays";
            this.ultraListViewHolidays.Size = new System.Drawing.Size(381, 150);
            ultraListViewSubItemColumn1.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn1.DataType = typeof(System.DateTime);
            ultraListViewSubItemColumn1.Key = "DateFrom";
            ultraListViewSubItemColumn1.Text = "Von";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn1.Width = 90;
            ultraListViewSubItemColumn2.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn2.DataType = typeof(System.DateTime);
            ultraListViewSubItemColumn2.Key = "DateTo";
            ultraListViewSubItemColumn2.Text = "Bis";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn2.Width = 90;
            ultraListViewSubItemColumn3.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn3.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn3.DataType = typeof(bool);
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraListViewSubItemColumn3.HeaderAppearance = appearance1;
            ultraListViewSubItemColumn3.Key = "IsHalfDay";
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            ultraListViewSubItemColumn3.SubItemAppearance = appearance2;
            ultraListViewSubItemColumn3.Text = "½";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn3.Width = 35;
            ultraListViewSubItemColumn4.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn4.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn4.DataType = typeof(decimal);
            ultraListViewSubItemColumn4.Key = "AbsenceLength";
            appearance3.TextHAlignAsString = "Right";
            ultraListViewSubItemColumn4.SubItemAppearance = appearance3;
            ultraListViewSubItemColumn4.Text = "Tage";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn4.Width = 40;
            ultraListViewSubItemColumn5.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn5.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn5.AutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems)));
            ultraListViewSubItemColumn5.DataType = typeof(string);
            ultraListViewSubItemColumn5.Key = "Note";
            ultraListViewSubItemColumn5.Text = "Notiz";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 6;
            ultraListViewSubItemColumn5.Width = 80;
            this.ultraListViewHolidays.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
            this.ultraListViewHolidays.TabIndex = 0;
            this.ultraListViewHolidays.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewHolidays.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListViewHolidays.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewHolidays.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewHolidays.ViewSettingsDetails.SubItemTipStyle = Infragistics.Win.UltraWinListView.SubItemTipStyle.ShowAll;
            this.ultraListViewHolidays.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            // 
            // HolidayListViewItems
            // 
            this.Controls.Add(this.ultraListViewHolidays);
            this.Name = "HolidayListViewItems";
            this.Size = new System.Drawing.Size(381, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewHolidays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewHolidays;
    }
}
