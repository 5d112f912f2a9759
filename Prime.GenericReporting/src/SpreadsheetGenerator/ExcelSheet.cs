/*
 * Wraps either an Excel interop worksheet or a chart as a Sheet, and each constructor sets only
 * one of the two fields. Worksheet-only operations that check for a null sheet throw when the
 * instance holds a chart. Ranges are built from CRange coordinates, where -1 in both columns means
 * whole rows and -1 in both rows means whole columns. Pivot work follows an order:
 * CreatePivotTable runs the wizard, puts the table into manual update and switches sheet
 * calculation off. The field and option setters then configure the table by name, and SetSource
 * swaps in a new data cache and turns manual update off and calculation back on. Several settings
 * are applied only when SpreadsheetWriter.IntVersion reaches 12 or 13.
 */
using Microsoft.Office.Interop.Excel;

using Prime.Entities;
using Prime.Common;
using Prime.DataObjects;
using System.Collections.Generic;

namespace Prime.GenericReporting.SpreadsheetGenerator
{
	public class ExcelSheet : Sheet
	{
		/// <summary>
		/// Only one of sheet and chart is set; a null sheet marks an instance that wraps a chart.
		/// </summary>
		readonly Worksheet sheet;
		readonly Chart chart;
		public Worksheet Worksheet { get => sheet; }
		public Chart Chart { get => chart; }
		/// <summary>
		/// Starts at row 1 by passing through the two-argument constructor.
		/// </summary>
		public ExcelSheet(Worksheet sheet) : this(sheet, 1) => this.sheet = sheet;

		public ExcelSheet(Worksheet sheet, int startRow) : base(startRow) => this.sheet = sheet;

		/// <summary>
		/// Leaves sheet null, so the range, outline and pivot methods that check it throw for this
		/// instance.
		/// </summary>
		public ExcelSheet(Chart chart, int startRow) : base(startRow) => this.chart = chart;

		public static ExcelSheet CreateExcelSheet(string name)
        {
			return CreateExcelSheet(name, 1);
		}

        /// <summary>
        /// Returns the FirstExcelPage of a new ExcelApp built with the same name and start row.
        /// </summary>
        public static ExcelSheet CreateExcelSheet(string name, int startRow)
        {
			var app = new ExcelApp(name, startRow);
			return app.FirstExcelPage;
		}

        public ExcelRange ExcelRange(CRange range)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Ranges");
			// Start and end columns of -1 select whole rows by an address such as "3:5" for rows 3
			// to 5.
			if (range.StartCol == -1 && range.EndCol == -1)
				return new ExcelRange(range, sheet.Rows.Range[range.StartRow + ":" + range.EndRow]);
			// A start and end row of -1 means whole columns, selected as the entire columns from
			// StartCol to EndCol.
			if (range.StartRow == -1 && range.EndRow == -1)
				return new ExcelRange(range, sheet.Range[sheet.Cells[1, range.StartCol], sheet.Cells[1, range.EndCol]].EntireColumn);
			// Otherwise takes the rectangle between the two corner cells, using Excel's 1-based
			// row and column numbers.
			return new ExcelRange(range, sheet.Range[sheet.Cells[range.StartRow, range.StartCol], sheet.Cells[range.EndRow, range.EndCol]]);
		}

		/// <summary>
		/// Returns the raw interop range for the corner cells, without the ExcelRange wrapper and
		/// without treating -1 as whole rows or columns.
		/// </summary>
		public Microsoft.Office.Interop.Excel.Range StackBarExcelRange(CRange range)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Ranges");
			return sheet.Range[sheet.Cells[range.StartRow, range.StartCol], sheet.Cells[range.EndRow, range.EndCol]];
		}

		public override Prime.GenericReporting.SpreadsheetGenerator.Range Range(CRange range) => ExcelRange(range);

		/// <summary>
		/// Reads and writes the chart's name when no worksheet is held.
		/// </summary>
		public override string Name
		{
			get => sheet != null ? sheet.Name : chart.Name;
			set
			{
				if (sheet == null)
					chart.Name = value;
				else
					sheet.Name = value;
			}
		}

		public override void SetStandardOutlineFormat()
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Outlines");
			// Places outline summary rows above their detail rows.
			sheet.Outline.SummaryRow = XlSummaryRow.xlSummaryAbove;
		}

		public override void Activate()
		{
			if (sheet != null)
				sheet.Activate();
			else
				chart.Activate();
		}

		/// <summary>
		/// Sets the data field of the pivot table named by pivotName to hidden orientation.
		/// </summary>
		public override void SetSheetHidden(string pivotName)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Pivotables");
			((PivotTable)sheet.PivotTables(pivotName)).DataPivotField.Orientation = XlPivotFieldOrientation.xlHidden;
		}

		public override void RemoveSubTotals(string pivotName, string pivotField)
		{
			// Turns off all twelve Subtotals slots of the field; the interop array is indexed from
			// 1 to 12.
			for(var i = 1; i < 13; ++i)
				((PivotField)((PivotTable)sheet.PivotTables(pivotName)).PivotFields(pivotField)).Subtotals[i] = false;
		}

        /// <summary>
        /// Autofits the whole columns under the data range of the pivot field titled getExcelTitle.
        /// </summary>
        public override void AutoSize(string pivotSheetName, ReportColumnTemplateView field, string getExcelTitle)
		{
			((PivotField)((PivotTable)sheet.PivotTables(pivotSheetName)).PivotFields(getExcelTitle)).DataRange.EntireColumn.AutoFit();
		}

		public override void SetSource(string big, string pivotSheetName)
		{
			var piv = (PivotTable)sheet.PivotTables(pivotSheetName);
			// Any failure while collapsing the detail is ignored, so the cache swap below still
			// runs.
			try
			{
				piv.DataBodyRange.ShowDetail = false;
			}
			catch(System.Exception) { }

			// Builds a new database-type pivot cache over the source range big in the
			// application's first workbook and attaches it to the table.
			piv.ChangePivotCache(((Workbook)sheet.Application.Workbooks[1])
					.PivotCaches().Create(XlPivotTableSourceType.xlDatabase, big));

			// Reverses what CreatePivotTable set, turning sheet calculation back on and leaving
			// manual-update mode.
			sheet.EnableCalculation = true;
			piv.ManualUpdate = false;
		}

		/// <summary>
		/// Places the field titled field.ExcelTitle by its PivotFieldType, then sets either value
		/// aggregation or row and column layout, and finally the number format and caption.
		/// </summary>
		public override void UpdatePivotSettings(string pivotSheetName, ReportColumnTemplateView field, string baseField, string caption)
		{
			var pivotField = (PivotField)((PivotTable)sheet.PivotTables(pivotSheetName)).PivotFields(field.ExcelTitle);
			switch (field.PivotFieldType)
			{
				case PivotFieldType.Value:
					pivotField.Orientation = XlPivotFieldOrientation.xlDataField;
					// Sorts ascending by the field's own name; a failed sort is ignored and the
					// orientation set above stays.
					try { pivotField.AutoSort((int)XlSortOrder.xlAscending, pivotField.Name); }
					catch (System.Exception) { }
					break;
				case PivotFieldType.Filter:
					pivotField.Orientation = XlPivotFieldOrientation.xlPageField;
					break;
				case PivotFieldType.ColumnCaption:
					pivotField.Orientation = XlPivotFieldOrientation.xlColumnField;
					try { pivotField.AutoSort((int)XlSortOrder.xlAscending, pivotField.Name); }
					catch (System.Exception) { }
					break;
				case PivotFieldType.RowCaption:
					pivotField.Orientation = XlPivotFieldOrientation.xlRowField;
					try { pivotField.AutoSort((int)XlSortOrder.xlAscending, pivotField.Name); }
					catch (System.Exception) { }
					break;
			}

			if (field.PivotFieldType == PivotFieldType.Value)
			{
				// PivotFunctionType selects the aggregation from 0 for sum through 10 for
				// population variance; any other value keeps the field's current function.
				switch (field.PivotFunctionType)
				{
					case 0: pivotField.Function = XlConsolidationFunction.xlSum; break;
					case 1: pivotField.Function = XlConsolidationFunction.xlCount; break;
					case 2: pivotField.Function = XlConsolidationFunction.xlAverage; break;
					case 3: pivotField.Function = XlConsolidationFunction.xlMax; break;
					case 4: pivotField.Function = XlConsolidationFunction.xlMin; break;
					case 5: pivotField.Function = XlConsolidationFunction.xlProduct; break;
					case 6: pivotField.Function = XlConsolidationFunction.xlCountNums; break;
					case 7: pivotField.Function = XlConsolidationFunction.xlStDev; break;
					case 8: pivotField.Function = XlConsolidationFunction.xlStDevP; break;
					case 9: pivotField.Function = XlConsolidationFunction.xlVar; break;
					case 10: pivotField.Function = XlConsolidationFunction.xlVarP; break;
				}
				// Cases 4, 5, 6, 8, 9 and 10 need IntVersion 13 or higher, and below that the
				// calculation is left unchanged; each break sits after its if, so no case falls
				// through.
				switch (field.PivotCalculationType)
				{
					case 0: pivotField.Calculation = XlPivotFieldCalculation.xlNormal; break;
					case 1: pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfTotal; break;
					case 2: pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfColumn; break;
					case 3: pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfRow; break;
					case 4:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfParentRow; break;
					case 5:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfParentColumn; break;
					case 6:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlPercentOfParent; break;
					case 7: pivotField.Calculation = XlPivotFieldCalculation.xlRunningTotal; break;
					case 8:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlPercentRunningTotal; break;
					case 9:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlRankAscending; break;
					case 10:
						if (SpreadsheetWriter.IntVersion >= 13)
							pivotField.Calculation = XlPivotFieldCalculation.xlRankDecending; break;
					case 11: pivotField.Calculation = XlPivotFieldCalculation.xlIndex; break;
				}
				// Calculation types 6 to 10 take a base field, which is set only when a non-empty
				// one was passed.
				if (field.PivotCalculationType >= 6 && field.PivotCalculationType <= 10 && baseField != string.Empty)
					pivotField.BaseField = baseField;
			}
			else
			{
				// Twelve subtotal flags, all off until PivotSumType turns some on.
				var subTotals = new List<bool>();
				for (int i = 0; i < 12; ++i)
					subTotals.Add(false);
				// "0" keeps all flags off, "1" turns on only the first slot, and anything else is
				// a list of 1-based slot numbers split on semicolons: "2;4;" turns on list indexes
				// 1 and 3 and skips the empty piece after the last semicolon.
				if (field.PivotSumType != "0")
				{
					if (field.PivotSumType == "1")
					{
						subTotals[0] = true;
					}
					else
					{
						var subTtotalsline = field.PivotSumType.Split(';');
						foreach (var posits in subTtotalsline)
						{
							// A non-numeric piece makes int.Parse throw, and a number outside 1 to
							// 12 falls outside the list and throws.
							if (posits != string.Empty)
								subTotals[int.Parse(posits) - 1] = true;
						}
					}
				}
				// Copies list index i-1 into interop slot i.
				for (int i = 1; i < 13; ++i)
					pivotField.Subtotals[i] = subTotals[i - 1];

				// Only Table gives the tabular form; every other position uses the outline form,
				// with compact mode (labels in the same column) added below for the two SameColumn
				// values.
				pivotField.LayoutForm = field.PivotElementPosition == PivotElementPosition.Table ? XlLayoutFormType.xlTabular : XlLayoutFormType.xlOutline;
				if (SpreadsheetWriter.IntVersion >= 12)
					pivotField.LayoutCompactRow = field.PivotElementPosition == PivotElementPosition.OutlineSameColumnSubTotals || field.PivotElementPosition == PivotElementPosition.OutlineSameColumnNoSubTotals;
				// Subtotals go at the top only for the two SubTotals positions, and at the bottom
				// for all others.
				pivotField.LayoutSubtotalLocation = field.PivotElementPosition == PivotElementPosition.OutlineNoSameColumnSubTotals || field.PivotElementPosition == PivotElementPosition.OutlineSameColumnSubTotals ? XlSubtototalLocationType.xlAtTop : XlSubtototalLocationType.xlAtBottom;
				// Repeated labels need IntVersion 13 or higher; the three settings after it apply
				// in every version.
				if (SpreadsheetWriter.IntVersion >= 13)
					pivotField.RepeatLabels = field.PivotRepeatElementNames;
				pivotField.LayoutBlankLine = field.PivotInsertEmptyRowAfterElementName;
				pivotField.ShowAllItems = field.PivotShowElementsWithoutData;
				pivotField.LayoutPageBreak = field.PivotInsertPageBreakAfterElements;
			}
			// A number format applies only to value fields with a non-empty format, while the
			// caption is set for every field type.
			if (field.Format != string.Empty && field.PivotFieldType == PivotFieldType.Value)
				pivotField.NumberFormat = field.Format;
			pivotField.Caption = caption;
		}

		/// <summary>
		/// Runs the pivot wizard on this sheet, then sets the new table to manual update and
		/// switches sheet calculation off; SetSource is the call that turns both back.
		/// </summary>
		public override void CreatePivotTable(string name, object source, object destination)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Pivots");
			sheet.PivotTableWizard(XlPivotTableSourceType.xlDatabase, source, destination, name);
			((PivotTable)sheet.PivotTables(name)).ManualUpdate = true;
			sheet.EnableCalculation = false;
		}

		/// <summary>
		/// Copies the options onto the pivot table named pivotName, looking the table up again for
		/// each property, then renames the table and the sheet; a PageFieldOrder of 0 becomes 1 and
		/// any other value becomes 2.
		/// </summary>
		public override string SetPivotOptions(PivotTableSettingsTemplateData options, string pivotName)
		{
			((PivotTable)sheet.PivotTables(pivotName)).MergeLabels = options.MergeLabels;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).CompactRowIndent = options.CompactRowIndent;
			((PivotTable)sheet.PivotTables(pivotName)).PageFieldOrder = options.PageFieldOrder == 0 ? 1 : 2;
			((PivotTable)sheet.PivotTables(pivotName)).PageFieldWrapCount = options.PageFieldWrapCount;
			((PivotTable)sheet.PivotTables(pivotName)).DisplayErrorString = options.DisplayErrorString;
			// Error and null strings are written only when their display flag is on; otherwise the
			// table keeps its current text.
			if (options.DisplayErrorString)
				((PivotTable)sheet.PivotTables(pivotName)).ErrorString = options.ErrorString;
			((PivotTable)sheet.PivotTables(pivotName)).DisplayNullString = options.DisplayNullString;
			if (options.DisplayNullString)
				((PivotTable)sheet.PivotTables(pivotName)).NullString = options.NullString;
			((PivotTable)sheet.PivotTables(pivotName)).HasAutoFormat = options.HasAutoFormat;
			((PivotTable)sheet.PivotTables(pivotName)).PreserveFormatting = options.PreserveFormatting;
			((PivotTable)sheet.PivotTables(pivotName)).RowGrand = options.RowGrand;
			((PivotTable)sheet.PivotTables(pivotName)).ColumnGrand = options.ColumnGrand;
			((PivotTable)sheet.PivotTables(pivotName)).SubtotalHiddenPageItems = options.SubtotalHiddenPageItems;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).SortUsingCustomLists = options.SortUsingCustomLists;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).ShowDrillIndicators = options.ShowDrillIndicators;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).DisplayContextTooltips = options.DisplayContextTooltips;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).DisplayFieldCaptions = options.DisplayFieldCaptions;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).InGridDropZones = options.InGridDropZones;
			// ShowValuesRow is set only from IntVersion 13 and only when in-grid drop zones are
			// off.
			if (SpreadsheetWriter.IntVersion >= 13 && !options.InGridDropZones)
				((PivotTable)sheet.PivotTables(pivotName)).ShowValuesRow = options.ShowValuesRow;
			((PivotTable)sheet.PivotTables(pivotName)).DisplayImmediateItems = options.DisplayImmediateItems;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).FieldListSortAscending = options.SortAscending;
			if (SpreadsheetWriter.IntVersion >= 12)
				((PivotTable)sheet.PivotTables(pivotName)).PrintDrillIndicators = options.PrintDrillIndicators;
			((PivotTable)sheet.PivotTables(pivotName)).RepeatItemsOnEachPrintedPage = options.RepeatItemsOnEachPrintedPage;
			((PivotTable)sheet.PivotTables(pivotName)).PrintTitles = options.PrintTitles;
			((PivotTable)sheet.PivotTables(pivotName)).SaveData = options.SaveData;
			((PivotTable)sheet.PivotTables(pivotName)).EnableDrilldown = options.EnableDrilldown;
			((PivotTable)sheet.PivotTables(pivotName)).PivotCache().RefreshOnFileOpen = options.RefreshOnFileOpen;
			// Values 0, 1 and 3 map directly, 2 needs IntVersion 12, and any other value leaves
			// the cache limit unchanged.
			switch (options.MissingItemsLimit)
			{
				case 0:
					((PivotTable)sheet.PivotTables(pivotName)).PivotCache().MissingItemsLimit = XlPivotTableMissingItems.xlMissingItemsDefault;
					break;
				case 1: ((PivotTable)sheet.PivotTables(pivotName)).PivotCache().MissingItemsLimit = XlPivotTableMissingItems.xlMissingItemsMax;
					break;
				case 2:
					if (SpreadsheetWriter.IntVersion >= 12)
						((PivotTable)sheet.PivotTables(pivotName)).PivotCache().MissingItemsLimit = XlPivotTableMissingItems.xlMissingItemsMax2;
					break;
				case 3: ((PivotTable)sheet.PivotTables(pivotName)).PivotCache().MissingItemsLimit = XlPivotTableMissingItems.xlMissingItemsNone;
					break;
			}
			if (SpreadsheetWriter.IntVersion >= 13)
			{
				((PivotTable)sheet.PivotTables(pivotName)).AlternativeText = options.AlternateText;
				((PivotTable)sheet.PivotTables(pivotName)).Summary = options.SummaryText;
			}
			if (options.SetPivotTableLayout && SpreadsheetWriter.IntVersion >= 12)
			{
				// Layout numbers run in blocks of 28: 1 to 28 are Light, 29 to 56 Medium and 57 to
				// 84 Dark. For 30 only the first check passes, giving "PivotStyleMedium2"; for 60
				// both pass, 60-28-28 = 4, giving "PivotStyleDark4".
				var intTemp = options.PivotTableLayout;
				string style = "Light";
				if (intTemp > 28)
				{
					style = "Medium";
					intTemp -= 28;
				}
				if (intTemp > 28)
				{
					style = "Dark";
					intTemp -= 28;
				}
				style = style + intTemp;
				((PivotTable)sheet.PivotTables(pivotName)).TableStyle2 = "PivotStyle" + style;
			}
			((PivotTable)sheet.PivotTables(pivotName)).Name = options.SheetName;
			// Renaming the sheet to options.Name can fail, for example when another sheet already
			// has that name; then SheetName is used instead.
			try
			{
				sheet.Name = options.Name;
			}
			catch (System.Exception)
			{
				sheet.Name = options.SheetName;
			}
			// Returns SheetName whichever name the sheet ended up with.
			return options.SheetName;
		}

		/// <summary>
		/// Moves the pivot's data field to columns or rows for those two types, hides it for any
		/// other type, then sets its position.
		/// </summary>
		public override void PivotTableColDataFieldOptions(string pivotSheetName, int pivotFieldPosition, PivotFieldType pivotFieldType)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Pivotables");
			((PivotTable)sheet.PivotTables(pivotSheetName)).DataPivotField.Orientation =
						pivotFieldType == PivotFieldType.ColumnCaption ? XlPivotFieldOrientation.xlColumnField :
						pivotFieldType == PivotFieldType.RowCaption ? XlPivotFieldOrientation.xlRowField : XlPivotFieldOrientation.xlHidden;
			((PivotTable)sheet.PivotTables(pivotSheetName)).DataPivotField.Position = pivotFieldPosition;
		}

		/// <summary>
		/// Puts the data field on columns regardless of its current placement.
		/// </summary>
		public override void PivotTableColDataFieldOrientation(string pivotName)
		{
			if (sheet == null)
				throw new System.Exception("This sheet is chart and it does not support Pivotables");
			((PivotTable)sheet.PivotTables(pivotName)).DataPivotField.Orientation = XlPivotFieldOrientation.xlColumnField;
		}
	}
}
