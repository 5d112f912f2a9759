// Stand-in for the parts of Infragistics.Documents.Excel that SparklineGroup in Infragistics/Documents/Excel/Sparklines calls, written from that caller:
// the change system (ChangeInfo, context interfaces), Utilities, WorkbookColorInfo, the region address parser,
// sparklines and their enumerations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Infragistics.Documents.Excel.Sparklines;
using MediaColor = System.Windows.Media.Color;

namespace Infragistics.Documents.Core
{
	internal static class Utilities
	{
		public static void VerifyNotNull(object value, string paramName)
		{
			if (value == null) throw new ArgumentNullException(paramName);
		}
	}
}

namespace Infragistics.Documents.Excel
{
	internal interface IChangeInfoContext { object Source { get; } }
	internal interface IWorkbookProvider { Workbook Workbook { get; } }
	internal interface IWorksheetProvider { Worksheet Worksheet { get; } }
	internal interface IRaisePropChangeEvent { void RaisePropertyChanged(string property); }

	internal enum ExcelChangeAction { SparklineGroupColorChange, SparklineGroupPropertyChange, SparklineGroupDateRangeChange, SparklineGroupTypeChange }

	[Flags]
	internal enum WorksheetPermissions { None = 0, FormatCells = 1 }

	/// <summary>Describes one changeable property: a change is logged in the workbook and raises PropertyChanged with its name.</summary>
	internal abstract class ChangeInfo
	{
		protected ChangeInfo(string name, ExcelChangeAction action, bool isUndoable, WorksheetPermissions permissionsRequired, bool isTransactional)
		{
			Name = name; Action = action; IsUndoable = isUndoable; PermissionsRequired = permissionsRequired; IsTransactional = isTransactional;
		}
		public string Name { get; }
		public ExcelChangeAction Action { get; }
		public bool IsUndoable { get; }
		public WorksheetPermissions PermissionsRequired { get; }
		public bool IsTransactional { get; }

		public static void PopulateArray(ChangeInfo[] changeInfos, int id, ChangeInfo info) => changeInfos[id] = info;

		public void UpdateField<T>(object owner, ref T field, T value)
		{
			var workbook = (owner as IWorkbookProvider)?.Workbook;
			var unit = OnBeforeChange(workbook, (owner as IWorksheetProvider)?.Worksheet, Name);
			field = value;
			OnChangeProcessed(owner as IChangeInfoContext, owner, null);
			if (unit != null) OnAfterChange(workbook, unit);
		}
		/// <summary>The record of a change about to be made, null when there is no workbook to log it in.</summary>
		public object OnBeforeChange(Workbook workbook, Worksheet worksheet, string name) =>
			workbook == null ? null : (worksheet != null ? worksheet.Name + ": " : "") + name;
		public void OnChangeProcessed(IChangeInfoContext context, object owner, object extra) =>
			(owner as IRaisePropChangeEvent)?.RaisePropertyChanged(Name);
		public void OnAfterChange(Workbook workbook, object unit) => workbook.ChangeLog.Add((string)unit);
	}

	internal sealed class ChangeInfo<TOwner, TValue> : ChangeInfo
	{
		public ChangeInfo(string name, ExcelChangeAction action, Func<TOwner, TValue> getter, Action<TOwner, TValue> setter, Action<TOwner, TValue> setterCore,
			bool isUndoable, WorksheetPermissions permissionsRequired, bool isTransactional) : base(name, action, isUndoable, permissionsRequired, isTransactional)
		{
			Getter = getter; Setter = setter; SetterCore = setterCore ?? setter;
		}
		public Func<TOwner, TValue> Getter { get; }
		public Action<TOwner, TValue> Setter { get; }
		public Action<TOwner, TValue> SetterCore { get; }
	}

	public class WorkbookColorInfo
	{
		public static readonly WorkbookColorInfo Automatic = new WorkbookColorInfo();
		WorkbookColorInfo() { IsAutomatic = true; }
		public WorkbookColorInfo(MediaColor color) { Color = color; }
		public MediaColor? Color { get; }
		public bool IsAutomatic { get; }
	}

	internal static class Utilities
	{
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>
		{
			{ "LE_InvalidRegion", "The text is not the address of one region." },
			{ "LE_InvalidLineWeight", "The line weight must lie between 0 and 1584." },
			{ "LE_AutoColorNotAllowed", "An automatic color is not allowed here." },
		};
		public static string GetString(string key) => strings.TryGetValue(key, out var s) ? s : key;

		public static void VerifyEnumValue<T>(T value) where T : struct
		{
			if (!Enum.IsDefined(typeof(T), value)) throw new InvalidEnumArgumentException("value", Convert.ToInt32(value), typeof(T));
		}

		/// <summary>Parses region addresses separated by commas; each goes into regions, and the formula names the first.
		/// Null when the text is no address. Relative R1C1 references count from originRow/originColumn.</summary>
		public static Formula ParseRegionAddressAsFormula(string text, Worksheet worksheet, int originRow, short originColumn, CellReferenceMode mode,
			string paramName, string resourceName, List<Tuple<Worksheet, WorksheetRegionAddress, string>> regions)
		{
			Formula first = null;
			foreach (string part in text.TrimStart('=').Split(','))
			{
				var r = CalcEngine.RegionAddressParser.Parse(part.Trim(), worksheet, originRow, originColumn, mode);
				if (r == null) return null;
				regions.Add(Tuple.Create(r.Item1, r.Item2, part.Trim()));
				if (first == null) first = new Formula(r.Item1, r.Item2, r.Item3);
			}
			return first;
		}
	}
}

namespace Infragistics.Documents.Excel.CalcEngine
{
	/// <summary>Reads "A1", "$A$1:$C$5", "R1C1:R5C3", "R[-1]C[2]", each optionally after "Sheet!" or "'Sheet name'!".</summary>
	internal static class RegionAddressParser
	{
		static readonly Regex sheetPrefix = new Regex(@"^(?:'((?:[^']|'')+)'|([^'!]+))!(.*)$");
		static readonly Regex a1 = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$");
		static readonly Regex r1c1 = new Regex(@"^[Rr](\[-?\d+\]|\d+)?[Cc](\[-?\d+\]|\d+)?$");

		/// <summary>Worksheet, address and whether the sheet was named; null when the text is no region of a known sheet.</summary>
		public static Tuple<Worksheet, WorksheetRegionAddress, bool> Parse(string text, Worksheet worksheet, int originRow, short originColumn, CellReferenceMode mode)
		{
			var sheet = worksheet;
			bool named = false;
			var m = sheetPrefix.Match(text);
			if (m.Success)
			{
				string name = m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Groups[2].Value;
				sheet = worksheet.Workbook.Worksheets[name];
				if (sheet == null) return null;
				named = true;
				text = m.Groups[3].Value;
			}
			var parts = text.Split(':');
			if (parts.Length > 2) return null;
			var p1 = Cell(parts[0], originRow, originColumn, mode);
			var p2 = parts.Length == 2 ? Cell(parts[1], originRow, originColumn, mode) : p1;
			if (p1 == null || p2 == null) return null;
			var address = new WorksheetRegionAddress(Math.Min(p1.Item1, p2.Item1), Math.Max(p1.Item1, p2.Item1),
				(short)Math.Min(p1.Item2, p2.Item2), (short)Math.Max(p1.Item2, p2.Item2));
			return Tuple.Create(sheet, address, named);
		}

		/// <summary>0-based row and column of one cell reference.</summary>
		static Tuple<int, int> Cell(string s, int originRow, int originColumn, CellReferenceMode mode)
		{
			if (mode == CellReferenceMode.A1)
			{
				var m = a1.Match(s);
				if (!m.Success) return null;
				int col = 0;
				foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + ch - 'A' + 1;
				return Tuple.Create(int.Parse(m.Groups[2].Value) - 1, col - 1);
			}
			var r = r1c1.Match(s);
			if (!r.Success) return null;
			int row = Part(r.Groups[1], originRow), column = Part(r.Groups[2], originColumn);
			return row < 0 || column < 0 ? null : Tuple.Create(row, column);
		}
		static int Part(Group g, int origin)
		{
			if (!g.Success || g.Value.Length == 0) return origin;
			return g.Value[0] == '[' ? origin + int.Parse(g.Value.Trim('[', ']')) : int.Parse(g.Value) - 1;
		}
	}
}

namespace Infragistics.Documents.Excel.Sparklines
{
	public enum SparklineType { Line, Column, Stacked }
	public enum SparklineDisplayBlanksAs { Gaps, Zero, Span }
	public enum SparklineAxisMinMax { Individual, Group, Custom }

	public class Sparkline
	{
		internal Sparkline(SparklineGroup group, WorksheetRegion location) { Group = group; Location = location; }
		public SparklineGroup Group { get; }
		/// <summary>The cell the sparkline is drawn in.</summary>
		public WorksheetRegion Location { get; }
	}

	public class SparklineCollection : IEnumerable<Sparkline>
	{
		readonly SparklineGroup group;
		readonly List<Sparkline> items = new List<Sparkline>();
		internal SparklineCollection(SparklineGroup group) { this.group = group; }
		public int Count => items.Count;
		public Sparkline this[int index] => items[index];
		public Sparkline Add(WorksheetRegion location)
		{
			var s = new Sparkline(group, location);
			items.Add(s);
			return s;
		}
		public IEnumerator<Sparkline> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}
}
