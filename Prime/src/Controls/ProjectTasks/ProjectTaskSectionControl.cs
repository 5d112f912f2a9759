/*
 * Shows a vertical button bar of project task sections and reports which one the user picks. The
 * single group's items are built in InitializeComponent, given images in the constructor, and read
 * or set by position through Selection, which treats ProjectTaskSection values as item indices.
 * Activating an item checks it, and checking raises SelectionChanged. Dragging is always
 * cancelled. ShowAccounting and Initialize only toggle item visibility, the latter from cached
 * settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Prime.Client.Caching;
using Prime.Client.Resources.ResourceHelper;
using Prime.Common;

namespace Prime.Client.Controls.ProjectTasks {

   /// <summary>
   /// Description résumée de ProjectTaskSectionControl.
   /// </summary>
   public class ProjectTaskSectionControl : UserControl {
      #region Components

      private IContainer components;
      private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorerBar;

      #endregion

      #region Attributes

      private bool showAccounting;

      #endregion
      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="ProjectTaskSectionControl"/> class.
      /// </summary>
      public ProjectTaskSectionControl() {
         InitializeComponent();

         // Images are assigned by item index, so reordering the items in InitializeComponent must
         // be mirrored here. Index 2 gets no image and starts hidden.
         explorerBar.Groups[0].Items[0].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionProjectTask32");
         explorerBar.Groups[0].Items[1].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionDescription32");
         explorerBar.Groups[0].Items[3].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionGantt32");
         explorerBar.Groups[0].Items[4].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionAssignment32");
         explorerBar.Groups[0].Items[5].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionBookings32");
         explorerBar.Groups[0].Items[6].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionBudget32");
         explorerBar.Groups[0].Items[7].Settings.AppearancesLarge.Appearance.Image = ResourceHelper.GetImage("TaskSectionAccounting32");
         // The first item is checked before the handlers below are attached, so this initial
         // selection raises no SelectionChanged.
         explorerBar.Groups[0].CheckedItem = explorerBar.Groups[0].Items[0];

         explorerBar.ItemCheckStateChanged += ExplorerBarItemCheckStateChanged;
         explorerBar.ActiveItemChanged += ExplorerBarActiveItemChanged;
         explorerBar.ItemDragging += ExplorerBarItemDragging;
      }

      #endregion
      #region Properties

      public bool ShowAccounting {
         get { return showAccounting; }
         set {
            showAccounting = value;
            // The item is looked up by key rather than index, so this keeps working if items are
            // reordered.
            explorerBar.Groups[0].Items["accounting"].Visible = showAccounting;
         }
      }

      #endregion
      #region Events

      public event EventHandler SelectionChanged;

      #endregion

      #region Methods

      public ProjectTaskSection Selection {
         // Returns the checked item's index cast to the enum, or -1 when nothing is checked. For
         // example, checking "Buchungen" at index 5 yields (ProjectTaskSection)5.
         get { return explorerBar.Groups[0].CheckedItem == null ? (ProjectTaskSection)(-1) : (ProjectTaskSection)explorerBar.Groups[0].CheckedItem.Index; }
         set { explorerBar.Groups[0].CheckedItem = explorerBar.Groups[0].Items[(int)value]; }
      }

      public void Initialize() {
         // Payments is shown only when both settings are true. The cache is read only when this is
         // called, so later setting changes need another call.
         explorerBar.Groups[0].Items["Payments"].Visible = CacheManager.Instance.PrimeSettings.BudgetTasks && CacheManager.Instance.PrimeSettings.ModuleBudget;
      }

      private static void ExplorerBarActiveItemChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e) {
         // Makes activating an item also check it, which leads through
         // ExplorerBarItemCheckStateChanged to SelectionChanged.
         e.Item.Checked = true;
      }

      private static void ExplorerBarItemDragging(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableItemEventArgs e) {
         // Cancelling every drag keeps the item order fixed, which Selection and the index-based
         // image setup depend on.
         e.Cancel = true;
      }

      private void ExplorerBarItemCheckStateChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e) {
         // Only an item becoming checked raises SelectionChanged. An item losing its check is
         // ignored.
         if (e.Item.Checked)
            RaiseSelectionChanged();
      }

      private void RaiseSelectionChanged() {
         if (SelectionChanged != null)
            SelectionChanged(this, EventArgs.Empty);
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fast;
            appearance5.FontData.SizeInPoints = 7F;
            this.explorerBar.Appearance = appearance5;
            this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "General";
            appearance4.Cursor = this.DefaultCursor;
            ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance4;
            ultraExplorerBarItem1.Text = "Allgemein";
            ultraExplorerBarItem2.Key = "Description";
            appearance2.Cursor = this.DefaultCursor;
            ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance2;
            ultraExplorerBarItem2.Text = "Beschreibung";
            ultraExplorerBarItem3.Key = "Tasks";
            appearance1.Cursor = this.DefaultCursor;
            ultraExplorerBarItem3.Settings.AppearancesLarge.Appearance = appearance3;
            ultraExplorerBarItem3.Text = "Aufgaben";
            ultraExplorerBarItem3.Visible = false;
            ultraExplorerBarItem4.Key = "Gantt";
            appearance11.Cursor = this.DefaultCursor;
            ultraExplorerBarItem4.Settings.AppearancesLarge.Appearance = appearance1;
            ultraExplorerBarItem4.Text = "Gantt";
            appearance11.Cursor = this.DefaultCursor;
            ultraExplorerBarItem5.Settings.AppearancesLarge.Appearance = appearance11;
            ultraExplorerBarItem5.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Solid;
            ultraExplorerBarItem5.Text = "Mitarbeiter Leistungsarten";
            ultraExplorerBarItem6.Key = "TimeRecords";
            appearance6.Cursor = this.DefaultCursor;
            ultraExplorerBarItem6.Settings.AppearancesLarge.Appearance = appearance6;
            ultraExplorerBarItem6.Text = "Buchungen";
            ultraExplorerBarItem7.Key = "Payments";
            appearance7.Cursor = this.DefaultCursor;
            ultraExplorerBarItem7.Settings.AppearancesLarge.Appearance = appearance7;
            ultraExplorerBarItem7.Text = "Zahlungen";
            ultraExplorerBarItem8.Key = "accounting";
            appearance9.Cursor = this.DefaultCursor;
            ultraExplorerBarItem8.Settings.AppearancesLarge.Appearance = appearance9;
            ultraExplorerBarItem8.Text = "Faktura";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6,
            ultraExplorerBarItem7,
            ultraExplorerBarItem8});
            ultraExplorerBarGroup1.Text = "New Group";
            this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.explorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disable;
            this.explorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disable;
            this.explorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.ItemSettings.Height = 60;
            this.explorerBar.ItemSettings.MaxLines = 2;
            this.explorerBar.ItemSettings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Solid;
            this.explorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Margin = new System.Windows.Forms.Padding(0);
            this.explorerBar.Margins.Bottom = 0;
            this.explorerBar.Margins.Left = 0;
            this.explorerBar.Margins.Right = 0;
            this.explorerBar.Margins.Top = 0;
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.ShowDefaultContextMenu = false;
            this.explorerBar.Size = new System.Drawing.Size(81, 504);
            this.explorerBar.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar.StateButtonCheckStyle.CheckOnActivate;
            this.explorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Office2010;
            this.explorerBar.TabIndex = 0;
            this.explorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPaneFull;
            // 
            // ProjectTaskSectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerBar);
            this.Name = "ProjectTaskSectionControl";
            this.Size = new System.Drawing.Size(81, 504);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.ResumeLayout(false);

      }

      #endregion
   }
}
