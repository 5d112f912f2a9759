// Stand-in for Excel's chart sheets (Chart, _Chart, Charts, ChartTitle, Axes, Axis, PageSetup), written from this
// repository's callers (Prime.GenericReporting's ExcelApp.AddBarStackChart and RessourcesReportController). ClosedXML cannot write charts,
// so a chart sheet keeps its settings as state and takes its place in the workbook's tab order, but is not written.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public interface _Chart
	{
		object Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
		PageSetup PageSetup { get; }
	}

	public class Chart : _Chart
	{
		readonly Workbook book;
		readonly Axes axes = new Axes();
		internal Chart(Workbook book, string name) { this.book = book; Name = name; }
		public Application Application => book.Application;
		public string Name { get; set; }
		public XlChartType ChartType { get; set; }
		public object RightAngleAxes { get; set; } = false;
		public bool HasTitle { get; set; }
		public ChartTitle ChartTitle { get; } = new ChartTitle();
		public PageSetup PageSetup { get; } = new PageSetup();
		public Range SourceData { get; private set; }
		public XlRowCol PlotBy { get; private set; } = XlRowCol.xlColumns;
		public void SetSourceData(Range Source, object PlotBy = null)
		{
			SourceData = Source;
			if (PlotBy is XlRowCol p) this.PlotBy = p;
		}
		/// <summary>One axis when Type is given, else all axes of the group.</summary>
		public object Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary) =>
			Type is XlAxisType t ? (object)axes.Item(t, AxisGroup) : axes;
		public void Move(object Before = null, object After = null) => book.MoveSheets(new List<object> { this }, Before, After);
		public void Activate()
		{
			book.ActiveSheet = this;
			book.Application.ActiveWorkbook = book;
		}
	}

	/// <summary>The chart sheets of a workbook.</summary>
	public class Charts : IEnumerable
	{
		readonly Workbook wb;
		internal Charts(Workbook wb) { this.wb = wb; }
		public int Count => wb.Order.OfType<Chart>().Count();
		/// <summary>Adds a chart sheet before or after the given sheet (before the active sheet when both are missing).</summary>
		public object Add(object Before = null, object After = null, object Count = null, object Type = null) =>
			wb.AddSheet(true, wb.InsertIndex(Before, After));
		public IEnumerator GetEnumerator() => wb.Order.OfType<Chart>().ToList().GetEnumerator();
	}

	public class ChartTitle
	{
		public string Text { get; set; } = "";
		public Font Font { get; } = new Font(null, null);
	}

	public class Axes : IEnumerable
	{
		readonly Dictionary<string, Axis> items = new Dictionary<string, Axis>();
		public Axis Item(XlAxisType Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
		{
			string key = Type + "/" + AxisGroup;
			if (!items.TryGetValue(key, out var a)) items[key] = a = new Axis();
			return a;
		}
		public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
	}

	public class Axis
	{
		public XlTickLabelPosition TickLabelPosition { get; set; } = XlTickLabelPosition.xlTickLabelPositionNextToAxis;
	}

	public class PageSetup
	{
		public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
	}
}
