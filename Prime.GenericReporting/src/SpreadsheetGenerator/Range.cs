/*
 * Holds a range's coordinates and a stored value, and declares the formatting, border, formula,
 * pivot, sorting and layout members that a concrete range such as ExcelRange implements. The
 * coordinates are fixed at construction and exposed both whole and as four row and column numbers.
 * The Value property only keeps what is assigned, unless a subclass overrides it.
 */
namespace Prime.GenericReporting.SpreadsheetGenerator
{
	public abstract class Range
	{
		/// <summary>
		/// Fixed at construction; ExcelSheet reads -1 in both columns as whole rows and -1 in both
		/// rows as whole columns.
		/// </summary>
		readonly CRange coords;
		object myvalue;
		public abstract bool Bold { get; set; }
		public abstract bool Italic { set; }
		public abstract bool Underline { set; }
		public abstract int InteriorColorIndex { set; }
		public abstract int ColorIndex { set; }
		public abstract int Color { set; }
		public abstract double TintAndShade { set; }
		public abstract int Pattern { set; }
		public abstract int PatternColorIndex { set; }
		public abstract void SetBorder(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderLeft(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderRight(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderTop(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderBottom(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderVertical(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract void SetBorderHorizontal(Microsoft.Office.Interop.Excel.XlBorderWeight? weight, Microsoft.Office.Interop.Excel.XlLineStyle? lineStyle, int? color);
		public abstract int FontColor { set; }
		public abstract int FontSize { set; }
		public abstract string FormulaR1C1 { get; set; }
		public abstract string Formula { get; set; }
		public abstract string NumberFormat { set; }
		public abstract string Name { set; }
		public abstract string PivotTableValue { get; set; }
		public abstract string PivotItemValue { get; set; }
		public abstract void ConnectCol();
		public abstract void Group(bool begin, bool end, bool by, bool[] period);
		public abstract void SortAsc(string cell);
		public abstract void SortDesc();
		public abstract void ThinContinuousBorders();
		public abstract void Comment(string comment);
		public abstract void ThinOuterBorders();
		public abstract void AlignTextCenter();
		public abstract void AlignTextTop();
		public abstract void AlignTextRight();
		public abstract void AlignTextLeft();
		public abstract void AlignTextBottom();
		public abstract void AutoFilter();
		public abstract void AutoFitCol();
		public abstract void AutoFitRow();
		public abstract void FreezePane();
		public abstract double RowHeight { set; }
		public abstract void BoldSelection(int start, int end);
		public abstract bool WrapText { set; }
		public abstract void Select();
		public abstract void SetColumnWidth(int i);
		public int StartRow { get => coords.StartRow; }
		public int StartCol { get => coords.StartCol;}

		public int EndRow { get => coords.EndRow; }
		
		public int EndCol { get => coords.EndCol; }

		/// <summary>
		/// Protected, so only subclasses supply the coordinates.
		/// </summary>
		protected Range(CRange range) => coords = range;

		public CRange Coords { get => coords; }

		/// <summary>
		/// Virtual, so a subclass can read or write the real cell; the base only keeps the last
		/// assigned object.
		/// </summary>
		public virtual object Value
		{
			get => myvalue;
			set
			{
				// The comparison is on object references, so a boxed number equal to the stored
				// one still counts as different; either way myvalue ends up holding the assigned
				// value.
				if (value != myvalue)
				{
					myvalue = value;
				}
			}
		}
	}
}
