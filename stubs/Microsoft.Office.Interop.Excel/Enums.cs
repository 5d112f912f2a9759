// Stand-in for the enumerations of Excel's interop API, written from this repository's callers (Prime.GenericReporting).
// Only the members those callers name; xlColumnClustered is 51 because EmployeeReportController passes
// (int)XlChartType.xlColumnClustered as a chart code that ExcelApp.AddBarStackChart reads back as case 51.
namespace Microsoft.Office.Interop.Excel
{
	public enum XlWBATemplate { xlWBATWorksheet, xlWBATChart }
	public enum XlSheetType { xlWorksheet, xlChart }
	public enum XlBordersIndex { xlEdgeLeft, xlEdgeTop, xlEdgeBottom, xlEdgeRight, xlInsideVertical, xlInsideHorizontal, xlDiagonalDown, xlDiagonalUp }
	public enum XlBorderWeight { xlHairline, xlThin, xlMedium, xlThick }
	public enum XlLineStyle { xlContinuous, xlDash, xlDashDot, xlDashDotDot, xlDot, xlDouble, xlSlantDashDot, xlLineStyleNone }
	public enum XlColorIndex { xlColorIndexAutomatic, xlColorIndexNone }
	public enum XlHAlign { xlHAlignGeneral, xlHAlignLeft, xlHAlignCenter, xlHAlignRight }
	public enum XlVAlign { xlVAlignTop, xlVAlignCenter, xlVAlignBottom }
	public enum XlSortOrder { xlAscending, xlDescending }
	public enum XlYesNoGuess { xlGuess, xlYes, xlNo }
	/// <summary>xlSortColumns keeps the rows as records and reorders them top to bottom by a key column.</summary>
	public enum XlSortOrientation { xlSortColumns, xlSortRows }
	public enum XlSortMethod { xlStroke, xlPinYin }
	public enum XlSortDataOption { xlSortNormal, xlSortTextAsNumbers }
	public enum XlAutoFilterOperator { xlAnd, xlOr }
	public enum XlRangeValueDataType { xlRangeValueDefault }
	public enum XlSummaryRow { xlSummaryAbove, xlSummaryBelow }
	public enum XlChartType { xlColumnStacked, xlBarStacked, xlBarClustered, xl3DColumnStacked, xlColumnClustered = 51 }
	public enum XlRowCol { xlRows, xlColumns }
	public enum XlAxisGroup { xlPrimary, xlSecondary }
	public enum XlAxisType { xlCategory, xlValue }
	public enum XlTickLabelPosition { xlTickLabelPositionNextToAxis, xlTickLabelPositionLow, xlTickLabelPositionHigh }
	public enum XlPageOrientation { xlPortrait, xlLandscape }
	public enum XlPivotTableSourceType { xlDatabase }
	public enum XlPivotFieldOrientation { xlHidden, xlRowField, xlColumnField, xlPageField, xlDataField }
	public enum XlConsolidationFunction { xlSum, xlCount, xlAverage, xlMax, xlMin, xlProduct, xlCountNums, xlStDev, xlStDevP, xlVar, xlVarP }
	public enum XlPivotFieldCalculation { xlNormal, xlPercentOfTotal, xlPercentOfColumn, xlPercentOfRow, xlPercentOfParentRow, xlPercentOfParentColumn, xlPercentOfParent, xlRunningTotal, xlPercentRunningTotal, xlRankAscending, xlRankDecending, xlIndex }
	public enum XlLayoutFormType { xlTabular, xlOutline }
	public enum XlSubtototalLocationType { xlAtTop, xlAtBottom }
	public enum XlPivotTableMissingItems { xlMissingItemsDefault, xlMissingItemsNone, xlMissingItemsMax, xlMissingItemsMax2 }
}
