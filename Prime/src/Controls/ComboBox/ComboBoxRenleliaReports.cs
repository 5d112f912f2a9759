/*
 * Offers a fixed list of four reports in an Infragistics grid combo hosted in a UserControl.
 * Initialize fills a BindingList, binds it with Id as value and Name as display text, hides the Id
 * column and headers, and selects the first row. Row selection in the inner combo is forwarded as
 * SelectedReportChanged with this control as sender. SelectedIndex reads the bound Id, not a row
 * position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Entities;

namespace Prime.Client.Controls.ComboBox
{
    /// <summary>
    /// Combobox für Berichte RenleLia.
    /// </summary>
    public partial class ComboBoxRenleliaReports : UserControl
    {
        /// <summary>
        /// Instanz repräsentiert eine Liste mit allen verfügbaren Berichten.
        /// </summary>
        private readonly BindingList<PrimeComboBoxItem> reportList = new BindingList<PrimeComboBoxItem>();

        #region Public Properties

        /// <summary>
        /// Rückgabe des ausgewählten Eintrags
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Infragistics.Win.UltraWinGrid.UltraGridRow SelectedRow
        {
            get { return ultraCombo.SelectedRow; }
            set { ultraCombo.SelectedRow = value; }
        }

        /// <summary>
        /// Rückgabe des ausgewählten Index des Eintrags
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int SelectedIndex
        {
            // Returns 0 when nothing is selected, which is also the Id of the first report, so no
            // selection and the first report read the same.
            get { return ultraCombo?.Value != null ? (int)ultraCombo.Value : 0; }
            set { ultraCombo.Value = value; }
        }

        #endregion

        #region Constructors

        public ComboBoxRenleliaReports()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        public void Initialize()
        {
            ultraCombo.BeginUpdate();
            // Ids start at 0 and follow list order, so each Id equals its row index.
            reportList.Add(new PrimeComboBoxItem(0, "SAP für GARDETOR Mitarbeiter"));
            reportList.Add(new PrimeComboBoxItem(1, "SAP Rg Buch Fremde"));
            reportList.Add(new PrimeComboBoxItem(2, "Auswertung für Std. Planung"));
            reportList.Add(new PrimeComboBoxItem(3, "Auswertung für HSE"));

            ultraCombo.RowSelected += OnComboBox_RowSelected;            
            ultraCombo.DataSource = reportList;
            // The column keys "Id" and "Name" come from the bound item's property names, so they
            // must change together with PrimeComboBoxItem.
            ultraCombo.Rows.Band.Columns["Id"].Hidden = true;
            ultraCombo.Rows.Band.ColHeadersVisible = false;
            ultraCombo.DisplayMember = "Name";
            ultraCombo.ValueMember = "Id";

            // Uses the control's width at this moment; with the designer width of 167, the Name
            // column becomes 150 pixels wide.
            ultraCombo.DropDownWidth = Width;
            ultraCombo.Rows.Band.Columns["Name"].Width = Width - 17;
            ultraCombo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            ultraCombo.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            ultraCombo.BeforeDropDown += ultraCombo_BeforeDropDown;

            // With the four items bound, this makes the first report, Id 0, the starting selection
            // and active row.
            if (ultraCombo.Rows.Count > 0)
            {
                ultraCombo.Rows[0].Selected = true;
                ultraCombo.Rows[0].Activate();
            }
            ultraCombo.EndUpdate();
        }

        private void ultraCombo_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // Re-reads the current width each time the list opens, so the drop-down follows later
            // resizing; a 200-pixel combo gets a 198-pixel Name column.
            ultraCombo.DropDownWidth = ultraCombo.Width;
            ultraCombo.Rows.Band.Columns["Name"].Width = ultraCombo.Width - 2;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Ereignis für Auswahl des Berichten
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.RowSelectedEventHandler SelectedReportChanged;

        #endregion

        #region Private Methods

        /// <summary>
        /// Passes sender and arguments on unchanged; its only caller supplies this control as
        /// sender.
        /// </summary>
        private void RaiseSelectedBranchChanged(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            if (SelectedReportChanged != null)
            {
                SelectedReportChanged(sender, e);
            }
        }

        private void OnComboBox_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            RaiseSelectedBranchChanged(this, e);
        }

        #endregion

    }
}
