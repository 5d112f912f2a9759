// Stand-in for Excel's pivot tables (PivotTable, PivotField, PivotItem, PivotCaches, PivotCache), written from this
// repository's callers (Prime.GenericReporting's ExcelSheet). A pivot table keeps every setting the report puts into it as state; when the
// workbook is saved, it is written as a ClosedXML 0.95 pivot table over its cache's source range, with its row, column
// and filter fields and its data fields (function, caption, number format). Its other settings (calculations, layout,
// subtotals, options) are not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public class PivotTable
	{
		readonly Dictionary<string, PivotField> fields = new Dictionary<string, PivotField>(StringComparer.OrdinalIgnoreCase);
		PivotCache cache;
		internal PivotTable(Worksheet sheet, string name, Range location, PivotCache cache)
		{
			Parent = sheet; Name = name; Location = location; this.cache = cache;
		}
		public Worksheet Parent { get; }
		/// <summary>Top left cell of the table.</summary>
		internal Range Location { get; }
		public string Name { get; set; }
		/// <summary>The table's default property: its name.</summary>
		public string Value { get => Name; set => Name = value; }
		public Range DataBodyRange => Location;
		public PivotField DataPivotField { get; } = new PivotField("Data", null);
		/// <summary>The field of that name (or 1-based position), made when first asked for.</summary>
		public object PivotFields(object Index = null)
		{
			if (Index is string name)
			{
				if (!fields.TryGetValue(name, out var f)) fields[name] = f = new PivotField(name, this);
				return f;
			}
			if (Application.IsMissing(Index)) return new List<PivotField>(fields.Values);
			return new List<PivotField>(fields.Values)[Convert.ToInt32(Index) - 1];
		}
		public PivotCache PivotCache() => cache;
		public void ChangePivotCache(object PivotCache) => cache = (PivotCache)PivotCache;

		/// <summary>Writes the table into its sheet's ClosedXML worksheet, in place of the one written before.</summary>
		internal void Write()
		{
			var x = Parent.X;
			if (x.PivotTables.Contains(Name)) x.PivotTables.Delete(Name);
			var pt = x.PivotTables.Add(Name, x.Cell(Location.R1, Location.C1), cache.Source(Parent.Book).X);
			foreach (var f in fields.Values)
				switch (f.Orientation)
				{
					case XlPivotFieldOrientation.xlRowField: pt.RowLabels.Add(f.Name, f.Caption); break;
					case XlPivotFieldOrientation.xlColumnField: pt.ColumnLabels.Add(f.Name, f.Caption); break;
					case XlPivotFieldOrientation.xlPageField: pt.ReportFilters.Add(f.Name, f.Caption); break;
					case XlPivotFieldOrientation.xlDataField:
						var v = pt.Values.Add(f.Name, f.Caption).SetSummaryFormula(Summaries[f.Function]);
						if (f.NumberFormat is string format && format != "General") v.NumberFormat.SetFormat(format);
						break;
				}
		}
		static readonly Dictionary<XlConsolidationFunction, XLPivotSummary> Summaries = new Dictionary<XlConsolidationFunction, XLPivotSummary>
		{
			{ XlConsolidationFunction.xlSum, XLPivotSummary.Sum }, { XlConsolidationFunction.xlCount, XLPivotSummary.Count },
			{ XlConsolidationFunction.xlAverage, XLPivotSummary.Average }, { XlConsolidationFunction.xlMax, XLPivotSummary.Maximum },
			{ XlConsolidationFunction.xlMin, XLPivotSummary.Minimum }, { XlConsolidationFunction.xlProduct, XLPivotSummary.Product },
			{ XlConsolidationFunction.xlCountNums, XLPivotSummary.CountNumbers }, { XlConsolidationFunction.xlStDev, XLPivotSummary.StandardDeviation },
			{ XlConsolidationFunction.xlStDevP, XLPivotSummary.PopulationStandardDeviation }, { XlConsolidationFunction.xlVar, XLPivotSummary.Variance },
			{ XlConsolidationFunction.xlVarP, XLPivotSummary.PopulationVariance }
		};

		public bool ManualUpdate { get; set; }
		public bool MergeLabels { get; set; }
		public int CompactRowIndent { get; set; } = 1;
		public int PageFieldOrder { get; set; } = 1;
		public int PageFieldWrapCount { get; set; }
		public bool DisplayErrorString { get; set; }
		public string ErrorString { get; set; } = "";
		public bool DisplayNullString { get; set; } = true;
		public string NullString { get; set; } = "";
		public bool HasAutoFormat { get; set; } = true;
		public bool PreserveFormatting { get; set; } = true;
		public bool RowGrand { get; set; } = true;
		public bool ColumnGrand { get; set; } = true;
		public bool SubtotalHiddenPageItems { get; set; }
		public bool SortUsingCustomLists { get; set; } = true;
		public bool ShowDrillIndicators { get; set; } = true;
		public bool DisplayContextTooltips { get; set; } = true;
		public bool DisplayFieldCaptions { get; set; } = true;
		public bool InGridDropZones { get; set; }
		public bool ShowValuesRow { get; set; }
		public bool DisplayImmediateItems { get; set; } = true;
		public bool FieldListSortAscending { get; set; }
		public bool PrintDrillIndicators { get; set; }
		public bool RepeatItemsOnEachPrintedPage { get; set; } = true;
		public bool PrintTitles { get; set; }
		public bool SaveData { get; set; } = true;
		public bool EnableDrilldown { get; set; } = true;
		public string AlternativeText { get; set; } = "";
		public string Summary { get; set; } = "";
		public object TableStyle2 { get; set; } = "";
	}

	public class PivotField
	{
		readonly PivotTable table;
		internal PivotField(string name, PivotTable table) { Name = name; Caption = name; this.table = table; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public XlPivotFieldOrientation Orientation { get; set; } = XlPivotFieldOrientation.xlHidden;
		public object Position { get; set; } = 1;
		public XlConsolidationFunction Function { get; set; } = XlConsolidationFunction.xlSum;
		public XlPivotFieldCalculation Calculation { get; set; } = XlPivotFieldCalculation.xlNormal;
		public object BaseField { get; set; }
		public object NumberFormat { get; set; } = "General";
		/// <summary>Subtotal functions 1..12 (index 0 unused).</summary>
		public bool[] Subtotals { get; } = new bool[13];
		public XlLayoutFormType LayoutForm { get; set; } = XlLayoutFormType.xlOutline;
		public bool LayoutCompactRow { get; set; }
		public XlSubtototalLocationType LayoutSubtotalLocation { get; set; } = XlSubtototalLocationType.xlAtBottom;
		public bool RepeatLabels { get; set; }
		public bool LayoutBlankLine { get; set; }
		public bool ShowAllItems { get; set; }
		public bool LayoutPageBreak { get; set; }
		public int AutoSortOrder { get; private set; }
		public string AutoSortField { get; private set; }
		public void AutoSort(int Order, string Field) { AutoSortOrder = Order; AutoSortField = Field; }
		/// <summary>The cells of the field: the table's top left cell here, as the table is not laid out.</summary>
		public Range DataRange => table?.Location;
	}

	public class PivotItem
	{
		public string Value { get; set; } = "";
	}

	public class PivotCaches : IEnumerable
	{
		readonly List<PivotCache> items = new List<PivotCache>();
		public int Count => items.Count;
		public PivotCache Create(XlPivotTableSourceType SourceType, object SourceData = null, object Version = null)
		{
			var c = new PivotCache(SourceType, SourceData);
			items.Add(c);
			return c;
		}
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class PivotCache
	{
		internal PivotCache(XlPivotTableSourceType type, object source) { SourceType = type; SourceData = source; }
		public XlPivotTableSourceType SourceType { get; }
		public object SourceData { get; }
		public bool RefreshOnFileOpen { get; set; }
		public XlPivotTableMissingItems MissingItemsLimit { get; set; } = XlPivotTableMissingItems.xlMissingItemsDefault;
		/// <summary>The source range: a Range, or an address with its sheet ("'Daten'!R5C1:R9C6") in the given workbook.</summary>
		internal Range Source(Workbook book)
		{
			if (SourceData is Range r) return r;
			var s = Convert.ToString(SourceData);
			var i = s.LastIndexOf('!');
			var name = s.Substring(0, i).Trim('\'').Replace("''", "'");
			return book.Order.OfType<Worksheet>().First(w => w.Name == name).Range[s.Substring(i + 1)];
		}
	}
}
