/*
 * Shows a list of invalid bookings in a grid where the account, project and offer numbers and the
 * ignore flag can be edited and the booking fields stay read only. Columns are built lazily by the
 * first Initialize call, which SetDataSource makes before binding, so callers can bind without
 * initializing first. Each row is coloured as the grid initializes it: an account or project
 * number that is null or not a key in its lookup dictionary is shown in red. Input the grid
 * rejects is answered with this control's own message box instead of the grid's error.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Entities;
using System;

namespace Prime.Client.Controls
{
    public class InvalidEuroFibuPositionListControl : UserControl
    {
        Dictionary<string, string> accountDict;
        /// <summary>
        /// Moves Uninitialized, Initializing, Initialized; columns are built only from
        /// Uninitialized, so repeated Initialize calls add no duplicate columns.
        /// </summary>
        InitializationState initState;
        Dictionary<string, string> offerDict;
        Dictionary<string, string> projectDict;
        private IContainer components;
        private GridBase gridPositions;

        public InvalidEuroFibuPositionListControl()
        {
            this.InitializeComponent();

            // Attached in the constructor rather than in Initialize, so the handler is in place
            // even before the columns are built.
            this.gridPositions.Grid.CellDataError += new CellDataErrorEventHandler(this.Grid_CellDataError);
        }

        public void Initialize()
        {
            if (this.initState == InitializationState.Uninitialized)
            {
                this.initState = InitializationState.Initializing;

                this.gridPositions.AllowCustomSort = true;
                this.gridPositions.AllowEdit = true;
                this.gridPositions.FullRowSelect = false;
                // Attached before any data is bound, so every row bound later gets its colours.
                this.gridPositions.Grid.InitializeRow += new InitializeRowEventHandler(this.GridPositionsGridInitializeRow);

                UltraGridColumn col = this.gridPositions.AddColumn("BookingNumber", "Buchung Nr.", typeof(string), false);
                col.CellActivation = Activation.NoEdit;

                col = this.gridPositions.AddColumn("BookingDate", "Buchungsdatum", typeof(DateTime), false);
                col.CellActivation = Activation.NoEdit;
                col.Format = "dd.MM.yyyy";

                col = this.gridPositions.AddColumn("Notice", "Beschreibung", typeof(string), false);
                col.CellActivation = Activation.NoEdit;

                col = this.gridPositions.AddColumn("Amount", "Betrag", typeof(decimal), false);
                col.CellActivation = Activation.NoEdit;

                col = this.gridPositions.AddColumn("AccountNumber", "Konto Nr.", typeof(string), false);
                col.CellActivation = Activation.AllowEdit;
                // Disallow means account and project cells cannot be left empty, while the offer
                // number below falls back to an empty string.
                col.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
                // These lengths cap what a user can type into each cell.
                col.MaxLength = 10;

                col = this.gridPositions.AddColumn("ProjectNumber", "Projekt Nr.", typeof(string), false);
                col.CellActivation = Activation.AllowEdit;
                col.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
                col.MaxLength = 50;

                col = this.gridPositions.AddColumn("OfferNumber", "Angebot Nr.", typeof(string), false);
                col.CellActivation = Activation.AllowEdit;
                col.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                col.MaxLength = 50;

                col = this.gridPositions.AddColumn("IsIgnored", "Ignorieren", typeof(bool), false);
                col.CellActivation = Activation.AllowEdit;

                // Rows are ordered by booking date.
                this.gridPositions.AddSortedColumn("BookingDate", false, false);

                // Both dictionaries start empty, and a number turns black only once it is a key in
                // the matching dictionary.
                this.InitializeDictionaries();

                this.initState = InitializationState.Initialized;
            }
        }

        public void SetDataSource(List<InvalidEuroFibuPosition> positions)
        {
            // Makes sure the columns exist before binding; after the first call this returns at
            // once.
            this.Initialize();

            this.gridPositions.SetDataSource(positions);

            // Sizes the columns to the data that was just bound.
            this.gridPositions.PerformAutoResize();
        }

        void GridPositionsGridInitializeRow(object sender, InitializeRowEventArgs e)
        {
            var entity = e.Row.ListObject as InvalidEuroFibuPosition;
            if (entity != null)
            {
                // The null check comes first because Dictionary.ContainsKey throws on a null key;
                // a row with account "4711" shows black only if accountDict has that key.
                e.Row.Cells["AccountNumber"].Appearance.ForeColor = entity.AccountNumber != null && this.accountDict.ContainsKey(entity.AccountNumber) ? System.Drawing.Color.Black : System.Drawing.Color.Red;
                e.Row.Cells["ProjectNumber"].Appearance.ForeColor = entity.ProjectNumber != null && this.projectDict.ContainsKey(entity.ProjectNumber) ? System.Drawing.Color.Black : System.Drawing.Color.Red;

            }
        }

        void Grid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            MessageBox.Show(this, @"Sie haben eine ungültige eingabe gemacht!", @"Ungültige eingabe!",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Stops the grid from raising its own error after the message box has been shown.
            e.RaiseErrorEvent = false;
        }

        void InitializeDictionaries()
        {
            this.accountDict = new Dictionary<string, string>();
            this.projectDict = new Dictionary<string, string>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridPositions = new GridBase();
            this.SuspendLayout();
            this.gridPositions.AllowAddNew = AllowAddNew.No;
            this.gridPositions.AllowCustomSort = false;
            this.gridPositions.AllowEdit = false;
            this.gridPositions.Dock = DockStyle.Fill;
            this.gridPositions.FullRowSelect = true;
            this.gridPositions.Location = new System.Drawing.Point(0, 0);
            this.gridPositions.Name = "gridPositions";
            this.gridPositions.SelectOnRightClick = false;
            this.gridPositions.Size = new System.Drawing.Size(150, 150);
            this.gridPositions.TabIndex = 0;
            this.Controls.Add(this.gridPositions);
            this.Name = "InvalidEuroFibuPositionListControl";
            this.ResumeLayout(false);
        }
    }
}
