namespace Prime.GenericReporting.Controller
{
	/// <summary>
	/// Format of one written cell, taken over from a grid cell. Colours are spreadsheet colour
	/// values (red in the low byte); -1 leaves the default colour. Border styles and weights are
	/// the spreadsheet's own line style and weight codes; 0 leaves that border unchanged.
	/// </summary>
	public class ExcelCellDetails
	{
		public bool Bold { get; set; }
		public int ForeColor { get; set; } = -1;
		public int BackColor { get; set; } = -1;
		public string Format { get; set; } = string.Empty;
		public bool RightAlign { get; set; }
		public bool CenterAlign { get; set; }

		/// <summary>
		/// Number of cells, starting with this one, that are merged into one; 0 or 1 merges nothing.
		/// </summary>
		public int MergeCount { get; set; }

		/// <summary>
		/// Rows and columns marked here stay in view when the sheet is scrolled.
		/// </summary>
		public bool FreezeRow { get; set; }
		public bool FreezeCol { get; set; }

		public int BorderStyleLeft { get; set; }
		public int BorderStyleRight { get; set; }
		public int BorderStyleTop { get; set; }
		public int BorderStyleBottom { get; set; }
		public int BorderWeightLeft { get; set; }
		public int BorderWeightRight { get; set; }
		public int BorderWeightTop { get; set; }
		public int BorderWeightBottom { get; set; }
		public int BorderColorLeft { get; set; } = -1;
		public int BorderColorRight { get; set; } = -1;
		public int BorderColorTop { get; set; } = -1;
		public int BorderColorBottom { get; set; } = -1;

		public ExcelCellDetails Clone() { return (ExcelCellDetails)MemberwiseClone(); }
	}
}
