/*
 * Shows the controller's time records in a groupable grid and rebinds it when the Controller
 * property changes or the controller raises ListLoaded. The constructor runs the designer setup
 * before InitGrid, so InitGrid's settings win where both set the same property.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Controller;
using Component = System.ComponentModel.Component;

#endregion

namespace Prime.Client.Controls
{
	public class TimeRecordEditControl : UserControl
	{
		private TimeRecordsController controller;
		private IContainer components;
		private UltraGrid ultraGrid;
		private UltraDateTimeEditor dateTimeEditor;

		public TimeRecordEditControl()
		{
            InitializeComponent();
			InitGrid();
		}

		public TimeRecordsController Controller
		{
			get { return controller; }
			set
			{
				// Moves the ListLoaded subscription to the new controller; assigning the same
				// instance does nothing.
				if (!ReferenceEquals(value, controller))
				{
					if (controller != null)
					{
						controller.ListLoaded -= OnControllerListLoaded;
					}
					controller = value;
					if (controller != null)
					{
						controller.ListLoaded += OnControllerListLoaded;
					}
					FillGrid();
				}
			}
		}

		private static void UltraGridCellChange(object sender, CellEventArgs e)
		{
			// Commits the checkbox change to the bound record at once instead of waiting for the
			// row to lose focus.
			if (e.Cell.Column.Key == "Checked")
			{
				e.Cell.Row.Update();
			}
		}

		private void FillGrid()
		{
			if (controller != null)
			{
				// The two true arguments hide columns and bands not declared in InitGrid. With no
				// controller, the previous binding stays and only widths are recomputed.
				ultraGrid.SetDataBinding(controller.TimeRecords, string.Empty, true, true);
			}
			foreach (UltraGridBand band in ultraGrid.DisplayLayout.Bands)
			{
				foreach (UltraGridColumn column in band.Columns)
				{
					// Widths fit the visible rows, so they are redone after each rebind.
					column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
				}
			}
		}

		// Use single InitGrid per instance.
		private void InitGrid()
		{
			ultraGrid.CellChange += UltraGridCellChange;
			ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			ultraGrid.DisplayLayout.GroupByBox.Prompt = "Zum Gruppieren der Daten Spalteköpfe hier ablegen.";
			// Overrides the designer's True, so grouped columns stay visible.
			ultraGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
			ultraGrid.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;
			ultraGrid.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption] : [value] ([count] [count,Einträge,Eintrag,Einträge])";

			UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];
			band.Override.RowAlternateAppearance.BackColor = SystemColors.Info;

			UltraGridColumn column;
			column = band.Columns.Add("Checked", string.Empty);
			column.DataType = typeof(bool);
			column = band.Columns.Add("Id");
			column.Hidden = true;
			column.DataType = typeof(int);
			column = band.Columns.Add("Date", "Datum");
			column.DataType = typeof(DateTime);
			column.SortIndicator = SortIndicator.Ascending;
			column = band.Columns.Add("DurationTime", "Dauer");
			column.DataType = typeof(DateTime);
			// Durations are entered as a time of day through the hidden editor's hh:mm mask.
			column.EditorComponent = dateTimeEditor;
			column = band.Columns.Add("CustomerName", "Kunde");
			column.DataType = typeof(string);
			column = band.Columns.Add("ProjectName", "Projekt");
			column.DataType = typeof(string);
			column = band.Columns.Add("ProjectTaskName", "Vorgang");
			column.DataType = typeof(string);
			column = band.Columns.Add("EmployeeName", "Mitarbeiter");
			column.DataType = typeof(string);
			column = band.Columns.Add("ActivityTypeName", "Leistungsart");
			column.DataType = typeof(string);
			column = band.Columns.Add("Description", "Beschreibung");
			column.DataType = typeof(string);
		}

		private void OnControllerListLoaded(object sender, EventArgs e)
		{
			FillGrid();
		}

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
			this.ultraGrid = new UltraGrid();
			this.dateTimeEditor = new UltraDateTimeEditor();
			((ISupportInitialize) this.ultraGrid).BeginInit();
			((ISupportInitialize) this.dateTimeEditor).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGrid
			// 
			this.ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Dock = DockStyle.Fill;
			this.ultraGrid.Location = new Point(0, 0);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new Size(361, 257);
			this.ultraGrid.TabIndex = 0;
			this.ultraGrid.Text = "Buchungen";
			// 
			// dateTimeEditor
			// 
			this.dateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.dateTimeEditor.FormatString = "";
			this.dateTimeEditor.Location = new Point(153, 150);
			this.dateTimeEditor.MaskInput = "{LOC}hh:mm";
			this.dateTimeEditor.Name = "dateTimeEditor";
			this.dateTimeEditor.Nullable = false;
			this.dateTimeEditor.Size = new Size(81, 21);
			this.dateTimeEditor.TabIndex = 1;
			this.dateTimeEditor.Visible = false;
			// 
			// TimeRecordEditControl
			// 
			this.Controls.Add(this.dateTimeEditor);
			this.Controls.Add(this.ultraGrid);
			this.Name = "TimeRecordEditControl";
			this.Size = new Size(361, 257);
			((ISupportInitialize) this.ultraGrid).EndInit();
			((ISupportInitialize) this.dateTimeEditor).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
