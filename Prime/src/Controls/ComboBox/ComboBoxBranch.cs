// ComboBoxBranch.cs

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Prime.Client.Caching;
using Prime.Client.HelperClasses;
using Prime.Client.Properties;
using Prime.DataObjects;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Wraps an Infragistics UltraCombo as a branch picker. Initialize reads every branch from the
    /// cache, orders them by name and drops hidden and inactive ones, then binds
    /// BranchListDataProxy rows to the combo and selects a starting row. After that, the selection
    /// is read or set by branch id through SelectedBranch and SelectedBranchId, and the combo's
    /// RowSelected event is passed on as SelectedBranchChanged. Initialize only appends to
    /// branchList and never clears it, so a second call would add every branch again. HasAll and
    /// HasManual are stored but not read by this class.
    /// </summary>
    public class ComboBoxBranch : UserControl
    {
        // Fields
        private readonly BindingList<BranchListDataProxy> branchList = new BindingList<BranchListDataProxy>();
        private IContainer components;
        private UltraCombo ultraCombo;

        // Events
        public event RowSelectedEventHandler SelectedBranchChanged;

        // Methods
        public ComboBoxBranch()
        {
            this.InitializeComponent();
            // ultraCombo only exists after InitializeComponent has run, so the handler must be
            // attached after that call.
            this.ultraCombo.RowSelected += new RowSelectedEventHandler(this.OnComboBoxRowSelected);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// withInactive adds inactive branches to the list, and branchId keeps the given branch
        /// even when it is inactive. Hidden branches are left out in every case, even when their id
        /// matches branchId.
        /// </summary>
        public void Initialize(int? branchId, bool withInactive)
        {
            // Paired with EndUpdate at the end, so the combo redraws once after binding, layout
            // and selection are all done.
            ultraCombo.BeginUpdate();

            // Branchen Sortieren
            SortedList<string, BranchData> sortlist = new SortedList<string, BranchData>();
            foreach (var branch in CacheManager.Instance.BranchCache.GetAll())
            {
                var key = branch.Name;
                var i = 0;
                var baseKey = key;

                // SortedList rejects duplicate keys, so a repeated name gets a numeric suffix. For
                // three branches named "Nord", the first is stored as "Nord". The second is stored
                // as "Nord0". For the third, "Nord" and "Nord0" are both taken, so it is stored as
                // "Nord1". Rows are ordered by the default string comparer applied to these keys.
                while (sortlist.ContainsKey(key))
                {
                    key = baseKey + i.ToString();
                    i++;
                }
                sortlist.Add(key, branch);
            }

            // Branchen zur Combobox hinzufügen
            foreach (var item in sortlist)
            {
                // A row is kept when it is not hidden and at least one of these holds: inactive
                // branches are wanted, it is the requested branch, or it is active.
                if (!item.Value.IsHidden && (withInactive || item.Value.Id == branchId || item.Value.ItemActive))
                {
                    var b = new BranchListDataProxy();
                    b.Id = item.Value.Id;
                    b.Bezeichnung = item.Value.Name;
                    this.branchList.Add(b);
                }
            }
                                                                            
            // Combobox anzeigen
            ultraCombo.DataSource = this.branchList;
            
            // Bearbeitungsmöglichkeiten ausblenden
            ultraCombo.Rows.Band.Columns["Id"].Hidden = true;
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            ultraCombo.DisplayMember = "Bezeichnung";
            ultraCombo.ValueMember = "Id";
            // The drop-down and the name column are sized from Width at this moment. The name
            // column is set 17 pixels narrower than the control. Resizing the control later does
            // not update these values.
            ultraCombo.DropDownWidth = Width;
            ultraCombo.Rows.Band.Columns["Bezeichnung"].Width = Width - 17;
            ultraCombo.DisplayLayout.AutoFitStyle = AutoFitStyle.None;            
            ultraCombo.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;

            // Combobox Selection
            if (branchId != null)
            {
                // If branchId is not among the bound rows, the setter leaves no row selected.
                SelectedBranchId = branchId.Value;
            }
            else if (ultraCombo.Rows.Count > 0)
            {
               // With no id given, the first row is both selected and activated, so a non-empty
               // list always starts with a row chosen.
               ultraCombo.Rows[0].Selected = true;
               ultraCombo.Rows[0].Activate();
            }

            ultraCombo.EndUpdate();
        }

        /// <summary>
        /// Re-reads the data source, for example after items were added to or removed from
        /// Branches.
        /// </summary>
        public void Rebind()
        {
            this.ultraCombo.DataBind();
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraCombo = new UltraCombo();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).BeginInit();
            base.SuspendLayout();
            this.ultraCombo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            this.ultraCombo.AutoSize = false;
            this.ultraCombo.CheckedListSettings.CheckStateMember = FormResources.FormProjectTaskLinkUltraComboBoxLinkTypeItem1;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ultraCombo.DisplayLayout.Appearance = appearance1;
            this.ultraCombo.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraCombo.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ultraCombo.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ultraCombo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraCombo.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ultraCombo.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraCombo.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ultraCombo.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ultraCombo.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraCombo.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraCombo.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.ultraCombo.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraCombo.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraCombo.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraCombo.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.ultraCombo.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraCombo.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraCombo.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraCombo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.ultraCombo.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraCombo.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.ultraCombo.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraCombo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraCombo.Dock = DockStyle.Fill;
            this.ultraCombo.DropDownStyle = UltraComboStyle.DropDownList;
            this.ultraCombo.Location = new System.Drawing.Point(0, 0);
            this.ultraCombo.Margin = new System.Windows.Forms.Padding(0);
            this.ultraCombo.Name = "ultraCombo";
            this.ultraCombo.Padding = new System.Drawing.Size(0, 0);
            this.ultraCombo.Size = new System.Drawing.Size(0x99, 0x15);
            this.ultraCombo.TabIndex = 1;
            base.Controls.Add(this.ultraCombo);
            this.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "ComboBoxBranch";
            base.Size = new System.Drawing.Size(0x99, 0x15);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).EndInit();
            base.ResumeLayout(false);
        }

        private void OnComboBoxRowSelected(object sender, RowSelectedEventArgs e)
        {
            // The event is raised with this control as the sender, not the inner combo, while the
            // RowSelectedEventArgs are passed on unchanged.
            this.RaiseSelectedBranchChanged(this, e);
        }

        private void RaiseSelectedBranchChanged(object sender, RowSelectedEventArgs e)
        {
            if (this.SelectedBranchChanged != null)
            {
                this.SelectedBranchChanged(sender, e);
            }
        }

        // Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<BranchListDataProxy> Branches
        {
            get
            {
                return this.branchList;
            }
        }

        public bool HasAll { get; set; }

        public bool HasManual { get; set; }

        public BranchListDataProxy SelectedBranch
        {
            get
            {
                if (this.ultraCombo.SelectedRow == null)
                {
                    return null;
                }
                // Yields null if the selected row is bound to an object of another type.
                return (this.ultraCombo.SelectedRow.ListObject as BranchListDataProxy);
            }
        }

        public int? SelectedBranchId
        {
            get
            {
                var selectedBranch = this.SelectedBranch;
                if (selectedBranch != null)
                {
                    return new int?(selectedBranch.Id);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Linear scan over the rows for a matching Id. When nothing matches, the
                    // method returns without touching the current selection.
                    for (int i = 0; i < this.ultraCombo.Rows.Count; i++)
                    {
                        var row = this.ultraCombo.Rows[i].ListObject as BranchListDataProxy;
                        if ((row != null) && (row.Id == value.Value))
                        {
                            this.ultraCombo.SelectedRow = this.ultraCombo.Rows[i];
                            return;
                        }
                    }
                }
                else
                {
                    // A null id clears the selection.
                    this.ultraCombo.SelectedRow = null;
                }
            }
        }
    }

}
