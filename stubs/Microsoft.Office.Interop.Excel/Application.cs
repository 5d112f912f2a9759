// Stand-in for Excel's Application, Workbooks, Workbook, Sheets and Window, written from this repository's callers
// (Prime.GenericReporting's ExcelApp and ExcelSheet). A workbook is a ClosedXML workbook; "showing" Excel (Visible = true) saves each
// open workbook as an .xlsx file in the folder named by the environment variable PRIME_EXCEL_DIR (else the temp
// folder) and writes the file's path to the console and the trace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
		bool visible;
		public Application() { Workbooks = new Workbooks(this); }
		public Workbooks Workbooks { get; }
		public Workbook ActiveWorkbook { get; internal set; }
		public Window ActiveWindow => ActiveWorkbook?.Window;
		public Sheets Sheets => ActiveWorkbook.Sheets;
		public bool ScreenUpdating { get; set; } = true;
		/// <summary>No window exists here, so the handle is 0.</summary>
		public int Hwnd => 0;
		public bool Visible
		{
			get => visible;
			set { visible = value; if (value) foreach (Workbook wb in Workbooks) wb.SaveForDisplay(); }
		}
		/// <summary>Closes every workbook without saving, as quitting Excel does.</summary>
		public void Quit() => Workbooks.CloseAll();

		internal static bool IsMissing(object o) => o == null || o is Missing;
	}

	public class ApplicationClass : Application { }

	public class Workbooks : IEnumerable
	{
		readonly Application app;
		readonly List<Workbook> items = new List<Workbook>();
		internal Workbooks(Application app) { this.app = app; }
		public int Count => items.Count;
		/// <summary>1-based position or workbook name.</summary>
		public Workbook this[object index] => index is string s ? items.First(w => w.Name == s) : items[Convert.ToInt32(index) - 1];
		/// <summary>Every template gives a workbook with one worksheet; xlWBATChart gives one chart sheet.</summary>
		public Workbook Add(object Template = null)
		{
			var wb = new Workbook(app, "Mappe" + (items.Count + 1));
			if (Template is XlWBATemplate t && t == XlWBATemplate.xlWBATChart) wb.AddSheet(true, -1); else wb.AddSheet(false, -1);
			items.Add(wb);
			app.ActiveWorkbook = wb;
			return wb;
		}
		internal void CloseAll()
		{
			foreach (var wb in items) wb.X.Dispose();
			items.Clear();
			app.ActiveWorkbook = null;
		}
		public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
	}

	public class Workbook
	{
		internal readonly XLWorkbook X = new XLWorkbook();
		/// <summary>Worksheets and chart sheets in tab order.</summary>
		internal readonly List<object> Order = new List<object>();
		readonly PivotCaches pivotCaches = new PivotCaches();
		int sheetCount;
		internal object ActiveSheet;

		internal Workbook(Application app, string name) { Application = app; Name = name; Window = new Window(this); }
		public Application Application { get; }
		public string Name { get; private set; }
		/// <summary>Path of the file last written for this workbook, empty before that.</summary>
		public string FullName { get; private set; } = "";
		public Window Window { get; }
		public Sheets Worksheets => new Sheets(this, true);
		public Sheets Sheets => new Sheets(this, false);
		public Charts Charts => new Charts(this);
		public PivotCaches PivotCaches() => pivotCaches;

		/// <summary>Adds a sheet at the given index of Order (-1: at the end) and returns it.</summary>
		internal object AddSheet(bool chart, int at)
		{
			string name;
			do name = (chart ? "Diagramm" : "Tabelle") + ++sheetCount; while (Order.Any(o => SheetName(o) == name));
			object sheet = chart ? new Chart(this, name) : (object)new Worksheet(this, X.Worksheets.Add(name));
			Order.Insert(at < 0 ? Order.Count : at, sheet);
			if (ActiveSheet == null) ActiveSheet = sheet;
			return sheet;
		}
		internal static string SheetName(object sheet) => sheet is Worksheet w ? w.Name : ((Chart)sheet).Name;

		/// <summary>Index in Order where a sheet placed before/after the given anchor goes; before the active sheet when both are missing.</summary>
		internal int InsertIndex(object before, object after)
		{
			if (!Application.IsMissing(before)) return IndexOf(before);
			if (!Application.IsMissing(after)) return IndexOf(after) + 1;
			return ActiveSheet == null ? Order.Count : Order.IndexOf(ActiveSheet);
		}
		int IndexOf(object sheet)
		{
			int i = Order.IndexOf(sheet);
			if (i < 0) throw new ArgumentException("The sheet does not belong to this workbook.");
			return i;
		}
		internal void MoveSheets(IList<object> sheets, object before, object after)
		{
			object anchor = Application.IsMissing(before) ? after : before;
			if (sheets.Contains(anchor)) return;
			foreach (var s in sheets) Order.Remove(s);
			Order.InsertRange(InsertIndex(before, after), sheets);
		}

		internal void SaveForDisplay()
		{
			string dir = Environment.GetEnvironmentVariable("PRIME_EXCEL_DIR");
			if (string.IsNullOrEmpty(dir)) dir = Path.GetTempPath();
			Directory.CreateDirectory(dir);
			string first = Order.Count > 0 ? SheetName(Order[0]) : Name;
			foreach (char c in Path.GetInvalidFileNameChars()) first = first.Replace(c, '_');
			string path = Path.Combine(dir, first + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx");
			SaveTo(path);
			Console.WriteLine("Excel workbook written: " + path);
			Trace.WriteLine("Excel workbook written: " + path);
		}
		/// <summary>Writes the worksheets in tab order with their pivot tables; chart sheets have no place in the file.</summary>
		internal void SaveTo(string path)
		{
			int p = 1;
			foreach (var ws in Order.OfType<Worksheet>()) ws.X.Position = p++;
			foreach (var pt in Order.OfType<Worksheet>().SelectMany(w => w.Pivots)) pt.Write();
			if (ActiveSheet is Worksheet a) a.X.SetTabActive();
			X.SaveAs(path);
			FullName = path;
		}
	}

	/// <summary>Worksheets of a workbook (Workbook.Worksheets) or all its sheets, chart sheets included (Workbook.Sheets).</summary>
	public class Sheets : IEnumerable
	{
		readonly Workbook wb;
		readonly bool worksheetsOnly;
		internal Sheets(Workbook wb, bool worksheetsOnly) { this.wb = wb; this.worksheetsOnly = worksheetsOnly; }
		List<object> Items => wb.Order.Where(o => !worksheetsOnly || o is Worksheet).ToList();
		public int Count => Items.Count;
		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public object this[object index] => get_Item(index);
		/// <summary>1-based position or sheet name.</summary>
		public object get_Item(object index) =>
			index is string s ? Items.First(o => Workbook.SheetName(o) == s) : Items[Convert.ToInt32(index) - 1];
		/// <summary>Adds Count sheets (a chart sheet for Type xlChart) before or after the given sheet and returns the last one.</summary>
		public object Add(object Before = null, object After = null, object Count = null, object Type = null)
		{
			int n = Application.IsMissing(Count) ? 1 : Convert.ToInt32(Count);
			bool chart = Type is XlSheetType t && t == XlSheetType.xlChart;
			int at = wb.InsertIndex(Before, After);
			object last = null;
			for (int i = 0; i < n; i++) last = wb.AddSheet(chart, at + i);
			return last;
		}
		/// <summary>Moves the sheets of this collection before or after the given sheet; nothing moves when that sheet is one of them.</summary>
		public void Move(object Before = null, object After = null) => wb.MoveSheets(Items, Before, After);
		public IEnumerator GetEnumerator() => Items.GetEnumerator();
	}

	/// <summary>The workbook's window: freezing splits the active sheet above and left of its active cell.</summary>
	public class Window
	{
		readonly Workbook wb;
		bool freeze;
		internal Window(Workbook wb) { this.wb = wb; }
		public bool FreezePanes
		{
			get => freeze;
			set
			{
				freeze = value;
				if (!(wb.ActiveSheet is Worksheet ws)) return;
				if (value) ws.X.SheetView.Freeze(ws.ActiveRow - 1, ws.ActiveColumn - 1);
				else { ws.X.SheetView.SplitRow = 0; ws.X.SheetView.SplitColumn = 0; }
			}
		}
	}
}
