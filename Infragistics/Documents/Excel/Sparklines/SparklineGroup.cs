using System;
using System.ComponentModel;
using System.Windows.Media;
using Infragistics.Documents.Excel.CalcEngine;

namespace Infragistics.Documents.Excel.Sparklines
{
	/// <summary>
	/// Represents a sparkline group.
	/// </summary>
	public class SparklineGroup : IChangeInfoContext, IWorkbookProvider, IWorksheetProvider, INotifyPropertyChanged, IRaisePropChangeEvent
	{
		#region ChangeInfos

		private struct RegionChangeContext : IChangeInfoContext, IWorkbookProvider, IWorksheetProvider
		{
			internal readonly SparklineGroup _group;
			internal readonly string _oldDateRange;
			internal readonly bool _supportsRedo;

			internal RegionChangeContext(SparklineGroup group, bool supportsRedo)
			{
				_group = group;
				_supportsRedo = supportsRedo;
				// The formula is stored as A1 text so that undo can parse it back with
				// CellReferenceMode.A1 regardless of the workbook's current reference mode.
				_oldDateRange = group.DateRangeFormula != null ? group.DateRangeFormula.ToString(CellReferenceMode.A1) : null;
				// A leading '=' is stripped so the saved text has the same shape as the input
				// accepted by SetDateRangeHelper; a null or empty formula stays null and undo then
				// clears the range.
				if (_oldDateRange != null && _oldDateRange.Length > 0 && _oldDateRange[0] == '=')
					_oldDateRange = _oldDateRange.Substring(1);
			}

			public Workbook			Workbook	{ get { return _group.Workbook; } }
			public Worksheet		Worksheet	{ get { return _group.Worksheet; } }
			public object			Source		{ get { return _group;           } }
		}
		#endregion // ChangeInfos
		#region Member Variables

		private	Worksheet					_worksheet;
		private	WorksheetRegionAddress		_dateRangeAddress = WorksheetRegionAddress.InvalidReference;
		private	Worksheet					_dateRangeWS;
		private	SparklineCollection			_sparklines;
		private	WorkbookColorInfo			_colorSeries;
		private	WorkbookColorInfo			_colorNegativePoints;
		private	WorkbookColorInfo			_colorAxis;
		private	WorkbookColorInfo			_colorMarkers;
		private	WorkbookColorInfo			_colorFirstPoint;
		private	WorkbookColorInfo			_colorLastPoint;
		private	WorkbookColorInfo			_colorHighPoint;
		private	WorkbookColorInfo			_colorLowPoint;
		private	Formula						_dateRangeFormula;
		private	double						_verticalAxisMax;
		private	double						_verticalAxisMin;
		private	double						_lineWeight;
		private	SparklineType				_type;
		private	SparklineDisplayBlanksAs	_displayBlanksAs;
		private	SparklineAxisMinMax			_verticalAxisMaxType;
		private	SparklineAxisMinMax			_verticalAxisMinType;
		private	Guid?						_guid;
		private	BitValues					_bits;

		#endregion // Member Variables
		#region Constructor

		/// <summary>
		/// The change table is built once for all instances, before any setter can index it.
		/// </summary>
		static SparklineGroup()
		{
			_ChangeInfos = CreateChangeInfos();
		}

		internal SparklineGroup(Worksheet worksheet)
		{
			_worksheet = worksheet;
			_colorSeries = new WorkbookColorInfo(Color.FromArgb(0xFF, 0x37, 0x60, 0x92));
			_colorAxis = new WorkbookColorInfo(Color.FromArgb(0xFF, 0x00, 0x00, 0x00));
			// All six point colours share one WorkbookColorInfo instance as their default.
			_colorFirstPoint = _colorHighPoint = _colorLastPoint = _colorLowPoint = _colorMarkers = _colorNegativePoints = new WorkbookColorInfo(Color.FromArgb(0xFF, 0xD0, 0x00, 0x00));
		}

		internal SparklineGroup(Worksheet worksheet, SparklineType type) : this(worksheet)
		{
			_type = type;
		}
		#endregion // Constructor
		#region Public Properties

		/// <summary>
		/// Returns the worksheet that contains this sparkline group. Read-only
		/// </summary>
		public Worksheet Worksheet
		{
			get { return _worksheet; }
		}

		/// <summary>
		/// Gets the workbook containing the worksheet that contains the sparkline group. Read-only.
		/// </summary>
		public Workbook Workbook
		{
			get
			{
				if (_worksheet == null)
					return null;
				return _worksheet.Workbook;
			}
		}

		/// <summary>
		/// Returns a <see cref="SparklineCollection"/>.
		/// </summary>
		public SparklineCollection Sparklines
		{
			get
			{
				// The collection is created lazily on first access and reused afterwards.
				if (_sparklines == null)
					_sparklines = new SparklineCollection(this);
				return _sparklines;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the axis of the sparkline group.
		/// Null and automatic colors are not allowed.
		///</summary>
		public WorkbookColorInfo ColorAxis
		{
			get { return _colorAxis; }
			set { SetColorProperty(ColorAxisID, value, ref _colorAxis); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the first point of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorFirstPoint
		{
			get { return _colorFirstPoint; }
			set { SetColorProperty(ColorFirstID, value, ref _colorFirstPoint); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the highest points of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorHighPoint
		{
			get { return _colorHighPoint; }
			set { SetColorProperty(ColorHighID, value, ref _colorHighPoint); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the last point of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorLastPoint
		{
			get { return _colorLastPoint; }
			set { SetColorProperty(ColorLastID, value, ref _colorLastPoint); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the lowest points of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorLowPoint
		{
			get { return _colorLowPoint; }
			set { SetColorProperty(ColorLowID, value, ref _colorLowPoint); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the markers of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorMarkers
		{
			get { return _colorMarkers; }
			set { SetColorProperty(ColorMarkersID, value, ref _colorMarkers); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the negative points of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorNegativePoints
		{
			get { return _colorNegativePoints; }
			set { SetColorProperty(ColorNegativeID, value, ref _colorNegativePoints); }
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkbookColorInfo"/> of the series of the sparkline group.
		/// Null and automatic colors are not allowed.
		/// </summary>
		public WorkbookColorInfo ColorSeries
		{
			get { return _colorSeries; }
			set { SetColorProperty(ColorSeriesID, value, ref _colorSeries); }
		}

		/// <summary>
		/// Gets or sets a value indicating if a date axis is to be used with the sparkline group.
		/// </summary>
		public bool DateAxis
		{
			get { return GetBit(BitValues.DateAxis); }
			set { SetBooleanProperty(DateAxisID, BitValues.DateAxis, value); }
		}

		/// <summary>
		/// Gets the date range used with the sparkline group. Can be null. Read-only.
		/// </summary>
		/// <remarks>
		/// <para>The region can be invalid, in case the worksheet containing it was deleted for example.</para>
		/// </remarks>
		public WorksheetRegion DateRange
		{
			get
			{
				// The region is only produced when both the worksheet and the address are set; an
				// invalid address yields null rather than a broken region.
				if (_dateRangeWS != null && _dateRangeAddress.IsValid)
					return _dateRangeWS.GetCachedRegion(_dateRangeAddress);
				return null;
			}
		}

		/// <summary>
		/// Gets the formula used for the date range. Returns null is there is no such formula. Cannot be set.
		/// </summary>
		public Formula DateRangeFormula
		{
			get { return _dateRangeFormula; }
		}

		/// <summary>
		/// Gets or sets value of how blanks should be displayed for sparklines.
		/// </summary>
		public SparklineDisplayBlanksAs DisplayBlanksAs
		{
			get { return _displayBlanksAs; }
			set
			{
				if (value != _displayBlanksAs)
				{
					// The value is validated only when it differs from the current one, so
					// re-assigning the current value never throws.
					Utilities.VerifyEnumValue<SparklineDisplayBlanksAs>(value);
					if (IsInitialized)
						_ChangeInfos[DisplayBlanksAsID].UpdateField(this, ref _displayBlanksAs, value);
					else
					{
						_displayBlanksAs = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if cells with hidden values should be displayed.
		/// </summary>
		public bool DisplayHidden
		{
			get { return GetBit(BitValues.DisplayHidden); }
			set { SetBooleanProperty(DisplayHiddenID, BitValues.DisplayHidden, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if horizontal axis should be displayed.
		/// </summary>
		public bool DisplayXAxis
		{
			get { return GetBit(BitValues.DisplayXAxis); }
			set { SetBooleanProperty(DisplayXAxisID, BitValues.DisplayXAxis, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if the first point should be displayed.
		/// </summary>
		public bool FirstPoint
		{
			get { return GetBit(BitValues.FirstPoint); }
			set { SetBooleanProperty(FirstID, BitValues.FirstPoint, value); }
		}

		/// <summary>
		/// Gets or sets the guid of the sparkline group.
		/// </summary>
		public Guid? Guid
		{
			get { return _guid; }
			internal set { _guid = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating if points with highest values should be displayed.
		/// </summary>
		public bool HighPoint
		{
			get { return GetBit(BitValues.HighPoint); }
			set { SetBooleanProperty(HighID, BitValues.HighPoint, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if the last point should be displayed.
		/// </summary>
		public bool LastPoint
		{
			get { return GetBit(BitValues.LastPoint); }
			set { SetBooleanProperty(LastID, BitValues.LastPoint, value); }
		}

		/// <summary>
		/// Gets or sets a value specifing the sparkline width.
		/// </summary>
		public double LineWeight
		{
			get { return _lineWeight; }
			set
			{
				if (value != _lineWeight)
				{
					// The allowed line weight is 0 through 1584 inclusive; anything outside throws
					// before any undo state is recorded.
					if (value < 0d || value > 1584d)
						throw new ArgumentOutOfRangeException("LineWeight", Utilities.GetString("LE_InvalidLineWeight"));

					if (IsInitialized)
						_ChangeInfos[LineWeightID].UpdateField(this, ref _lineWeight, value);
					else
					{
						_lineWeight = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if points with lowest values should be displayed.
		/// </summary>
		public bool LowPoint
		{
			get { return GetBit(BitValues.LowPoint); }
			set { SetBooleanProperty(LowID, BitValues.LowPoint, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if markers should be displayed.
		/// </summary>
		public bool Markers
		{
			get { return GetBit(BitValues.Markers); }
			set { SetBooleanProperty(MarkersID, BitValues.Markers, value); }
		}

		/// <summary>
		/// gets or sets a value indicating if negative should be displayed.
		/// </summary>
		public bool NegativePoints
		{
			get { return GetBit(BitValues.NegativePoints); }
			set { SetBooleanProperty(NegativeID, BitValues.NegativePoints, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if the underlying data should be interpreted from right to left.
		/// </summary>
		public bool RightToLeft
		{
			get { return GetBit(BitValues.RightToLeft); }
			set { SetBooleanProperty(RightToLeftID, BitValues.RightToLeft, value); }
		}
		/// <summary>
		/// Gets or sets the <see cref="SparklineType"/> of the group.
		/// </summary>
		public SparklineType Type
		{
			get { return _type; }
			set
			{
				if (value != _type)
				{
					Utilities.VerifyEnumValue<SparklineType>(value);
					if (IsInitialized)
						_ChangeInfos[TypeID].UpdateField(this, ref _type, value);
					else
					{
						_type = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the axis custom max point. The value is used when <see cref="VerticalAxisMaxType"/> is set to <see cref="SparklineAxisMinMax.Custom"/>, ignored otherwise.
		/// </summary>
		public double VerticalAxisMax
		{
			get { return _verticalAxisMax; }
			set
			{
				// No range check is made on the axis limits; min may exceed max, and the values
				// apply only when the matching type is Custom.
				if (value != _verticalAxisMax)
				{
					if (IsInitialized)
						_ChangeInfos[VerticalAxisMaxID].UpdateField(this, ref _verticalAxisMax, value);
					else
					{
						_verticalAxisMax = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies how maximum point of vertical axis is determined.
		/// </summary>
		/// <remarks>
		/// <para>Note: if set to <see cref="SparklineAxisMinMax.Custom"/>, then <see cref="VerticalAxisMax"/> should be set to the custom value.</para>
		/// </remarks>
		public SparklineAxisMinMax VerticalAxisMaxType
		{
			get { return _verticalAxisMaxType; }
			set
			{
				if (value != _verticalAxisMaxType)
				{
					Utilities.VerifyEnumValue<SparklineAxisMinMax>(value);
					if (IsInitialized)
						_ChangeInfos[VerticalAxisMaxTypeID].UpdateField(this, ref _verticalAxisMaxType, value);
					else
					{
						_verticalAxisMaxType = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the axis custom min value. The value is used when <see cref="VerticalAxisMinType"/> is set to <see cref="SparklineAxisMinMax.Custom"/>, ignored otherwise.
		/// </summary>
		public double VerticalAxisMin
		{
			get { return _verticalAxisMin; }
			set
			{
				if (value != _verticalAxisMin)
				{
					if (IsInitialized)
						_ChangeInfos[VerticalAxisMinID].UpdateField(this, ref _verticalAxisMin, value);
					else
					{
						_verticalAxisMin = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies how minimum point of vertical axis is determined.
		/// </summary>
		/// <remarks>
		/// <para>Note: if set to <see cref="SparklineAxisMinMax.Custom"/>, then <see cref="VerticalAxisMin"/> should be set to the custom value.</para>
		/// </remarks>
		public SparklineAxisMinMax VerticalAxisMinType
		{
			get { return _verticalAxisMinType; }
			set
			{
				if (value != _verticalAxisMinType)
				{
					Utilities.VerifyEnumValue<SparklineAxisMinMax>(value);
					if (IsInitialized)
						_ChangeInfos[VerticalAxisMinTypeID].UpdateField(this, ref _verticalAxisMinType, value);
					else
					{
						_verticalAxisMinType = value;
					}
				}
			}
		}
		#endregion // Public Properties
		#region Internal Properties

		internal WorksheetRegionAddress DateRangeAddress
		{
			get { return _dateRangeAddress; }
		}

		internal Worksheet DateRangeWorksheet
		{
			get { return _dateRangeWS; }
		}

		internal bool IsInitialized
		{
			get { return GetBit(BitValues.Isinitialized); }
		}

		internal bool IsRemovedFromColection
		{
			get { return GetBit(BitValues.IsRemovedFromColection); }
		}

		#endregion // Internal Properties
		#region Public Methods

		/// <summary>
		/// Sets the <see cref="DateRange"/> for the sparkline group.
		/// </summary>
		/// <param name="dateRange">The new date range to use. Allowed values are cell references, region addresses, structured references (currently in the <see cref="CellReferenceMode.A1"/> reference style only)
		///		 and also defined names, referencing only one of the above. 
		///		<para>Note: the date range can also be an empty string or null which essentially removes the current one and sets it to represent no values</para>.
		///	</param>
		/// <param name="cellReferenceMode">Pass in a non null value in order to override the Workbook's current <see cref="CellReferenceMode"/>. If null/Nothing (the default) the Workbook's value will be used.</param>
		/// <exception cref="ArgumentException">
		/// <para>Thrown when the string is not a valid region address string either for the specified cell reference mode or the one of the workbook.</para>.
		/// </exception>
		public void SetDateRange(string dateRange, CellReferenceMode? cellReferenceMode = null)
		{
			// Before initialization (while loading) no undo unit is created; afterwards every
			// change goes through the change system.
			SetDateRangeHelper(dateRange, cellReferenceMode ?? Workbook.CellReferenceMode, IsInitialized);
		}

		private void SetDateRangeHelper(string dateRange, CellReferenceMode cellReferenceMode, bool createUndoUnit)
		{
			// Relative references in the date range are resolved against the top-left cell of the
			// first sparkline; with no sparklines the origin is row 0, column 0.
			int firstRow = 0;
			short firstCol = 0;
			if (Sparklines.Count > 0)
			{
				firstRow = Sparklines[0].Location.FirstRow;
				firstCol = Sparklines[0].Location.FirstColumnInternal;
			}

			Formula newFormula = null;
			WorksheetRegion newRegion = null;
			Worksheet newWorksheet = null;

			if (!string.IsNullOrEmpty(dateRange))
			{
				var regions = new System.Collections.Generic.List<System.Tuple<Worksheet, WorksheetRegionAddress, string>>();
				newFormula = Utilities.ParseRegionAddressAsFormula(dateRange, Worksheet, firstRow, firstCol, cellReferenceMode, "dateRange", "LE_InvalidRegion", regions);

				// Only one region is allowed; a defined name or reference that resolves to several
				// regions is rejected with the same message as an unparsable string.
				if (newFormula == null
					|| regions.Count > 1)
					throw new ArgumentException(Utilities.GetString("LE_InvalidRegion"), "dateRange");

				// A formula that parsed but resolved to no region leaves the current date range
				// untouched.
				if (regions.Count == 0)
					return;

				newWorksheet = regions[0].Item1;
				newRegion = newWorksheet != null ? newWorksheet.GetCachedRegion(regions[0].Item2) : null;
			}

			// don't do anything if there's no change
			if ((object)newFormula == (object)_dateRangeFormula)
				return;

			if (createUndoUnit == false)
			{
				// In case we're not initialized (deserializing) don't create an undo action and don't bother with Undo/Redo stuff.
				_dateRangeWS = newRegion != null ? newRegion.Worksheet : null;
				_dateRangeAddress = newRegion != null ? newRegion.Address : WorksheetRegionAddress.InvalidReference;
				_dateRangeFormula = newFormula;
				RaisePropertyChangedNotification("DateRange");
				return;
			}

			ChangeInfo info = _ChangeInfos[DateRangeID];
			// The context is built before any field is assigned, so it captures the old date range
			// text; building it after the assignments would make undo restore the new range.
			var ctx = new RegionChangeContext(this, true);
			// OnBeforeChange may return null, in which case no undo unit is committed, but the new
			// values and the change notification still apply.
			var undoUnit = info.OnBeforeChange(_worksheet.Workbook, _worksheet, info.Name);

			_dateRangeWS = newRegion != null ? newRegion.Worksheet : null;
			_dateRangeAddress = newRegion != null ? newRegion.Address : WorksheetRegionAddress.InvalidReference;
			_dateRangeFormula = newFormula;

			info.OnChangeProcessed(ctx, this, null);

			if (undoUnit != null)
			{
				info.OnAfterChange(_worksheet.Workbook, undoUnit);
			}
		}

		/// <summary>
		/// Used while loading: sets the region without touching undo or notifications, and keeps
		/// the existing formula unless the region is null.
		/// </summary>
		internal void InitializeDateRegion(WorksheetRegion region)
		{
			_dateRangeWS = region != null ? region.Worksheet : null;
			_dateRangeAddress = region != null ? region.Address : WorksheetRegionAddress.InvalidReference;
			if (region == null)
				_dateRangeFormula = null;
		}

		internal void OnInitialized()
		{
			SetBit(BitValues.Isinitialized, true);
		}

		internal void NotifyWorkbookOnSparklineChanged()
		{
		}
		#endregion // Public Methods
		#region Internal Methods

		/// <summary>
		/// Resets the date range formula and updates the address. Used by the formula parser during rename.
		/// </summary>
		/// <param name="formula"> New formula to set - either a cell reference, region address or defined name</param>
		/// <param name="newAddress"> The address to what the formula parameter refers to</param>
		internal void ResetDateRange(string formula, WorksheetRegionAddress newAddress)
		{
			// The address is assigned before the formula is parsed, so an empty formula clears
			// only the formula and keeps the new address.
			_dateRangeAddress = newAddress;
			if (string.IsNullOrEmpty(formula))
			{
				_dateRangeFormula = null;
				return;
			}

			// Renames are applied without an undo unit and always in A1 mode, because the parser
			// supplies formula text in that style.
			SetDateRangeHelper(formula, CellReferenceMode.A1, false);
		}
		#endregion // Internal Methods
		#region Private Methods

		#region changes system

		#region CreateChangeInfo

		private static ChangeInfo CreateChangeInfo<TValue>(string name, ExcelChangeAction changeType, Func<SparklineGroup, TValue> getter, Action<SparklineGroup, TValue> setter, Action<SparklineGroup, TValue>setterCore = null, bool isUndoable = true, WorksheetPermissions permissionsRequired = WorksheetPermissions.FormatCells)
		{
			return new ChangeInfo<SparklineGroup, TValue>(name, changeType, getter, setter, setterCore, isUndoable, permissionsRequired, false);
		}
		#endregion // CreateChangeInfo
		#region CreateRegionChangeInfo

		private static ChangeInfo CreateRegionChangeInfo<TValue>(string name, ExcelChangeAction changeType, Func<RegionChangeContext, TValue> getter, Action<RegionChangeContext, TValue> setter, Action<RegionChangeContext, TValue> setterCore = null, bool isUndoable = true, bool isTransactional = true, WorksheetPermissions permissionsRequired = WorksheetPermissions.FormatCells)
		{
			return new ChangeInfo<RegionChangeContext, TValue>(name, changeType, getter, setter, setterCore, isUndoable, permissionsRequired, isTransactional);
		}
		#endregion // CreateRegionChangeInfo
		#region CreateChangeInfos
		private static ChangeInfo[] CreateChangeInfos()
		{
			// The array is sized by NextID, so each new property ID must be below NextID and
			// NextID must be raised when one is added.
			var changeInfos = new ChangeInfo[NextID];
			ChangeInfo.PopulateArray(changeInfos, ColorAxisID, CreateChangeInfo<WorkbookColorInfo>("ColorAxis", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorAxis, (d, v) => d.ColorAxis = v));
			ChangeInfo.PopulateArray(changeInfos, ColorFirstID, CreateChangeInfo<WorkbookColorInfo>("ColorFirstPoint", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorFirstPoint, (d, v) => d.ColorFirstPoint = v));
			ChangeInfo.PopulateArray(changeInfos, ColorHighID, CreateChangeInfo<WorkbookColorInfo>("ColorHighPoint", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorHighPoint, (d, v) => d.ColorHighPoint = v));
			ChangeInfo.PopulateArray(changeInfos, ColorLastID, CreateChangeInfo<WorkbookColorInfo>("ColorLastPoint", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorLastPoint, (d, v) => d.ColorLastPoint = v));
			ChangeInfo.PopulateArray(changeInfos, ColorLowID, CreateChangeInfo<WorkbookColorInfo>("ColorLowPoint", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorLowPoint, (d, v) => d.ColorLowPoint = v));
			ChangeInfo.PopulateArray(changeInfos, ColorMarkersID, CreateChangeInfo<WorkbookColorInfo>("ColorMarkers", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorMarkers, (d, v) => d.ColorMarkers = v));
			ChangeInfo.PopulateArray(changeInfos, ColorNegativeID, CreateChangeInfo<WorkbookColorInfo>("ColorNegativePoints", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorNegativePoints, (d, v) => d.ColorNegativePoints = v));
			ChangeInfo.PopulateArray(changeInfos, ColorSeriesID, CreateChangeInfo<WorkbookColorInfo>("ColorSeries", ExcelChangeAction.SparklineGroupColorChange, d => d.ColorSeries, (d, v) => d.ColorSeries = v));
			ChangeInfo.PopulateArray(changeInfos, DateAxisID,CreateChangeInfo<bool>("DateAxis", ExcelChangeAction.SparklineGroupPropertyChange, d => d.DateAxis, (d, v) => d.DateAxis = v));
			// The date range uses a region context instead of the group itself, so undo restores
			// the range from its saved text instead of a stored field value.
			ChangeInfo.PopulateArray(changeInfos, DateRangeID, CreateRegionChangeInfo<SparklineGroup>("DateRange", ExcelChangeAction.SparklineGroupDateRangeChange, d => d._group, (d, v) => UndoDateRange(d, v)));
			ChangeInfo.PopulateArray(changeInfos, DisplayBlanksAsID, CreateChangeInfo<SparklineDisplayBlanksAs>("DisplayBlanksAs", ExcelChangeAction.SparklineGroupPropertyChange,d => d.DisplayBlanksAs, (d, v) => d.DisplayBlanksAs = v));
			ChangeInfo.PopulateArray(changeInfos, DisplayHiddenID,CreateChangeInfo<bool>("DisplayHidden", ExcelChangeAction.SparklineGroupPropertyChange, d => d.DisplayHidden, (d, v) => d.DisplayHidden = v));
			ChangeInfo.PopulateArray(changeInfos, DisplayXAxisID,CreateChangeInfo<bool>("DisplayXAxis", ExcelChangeAction.SparklineGroupPropertyChange, d => d.DisplayXAxis, (d, v) => d.DisplayXAxis = v));
			ChangeInfo.PopulateArray(changeInfos, FirstID, CreateChangeInfo<bool>("FirstPoint", ExcelChangeAction.SparklineGroupPropertyChange, d => d.FirstPoint, (d, v) => d.FirstPoint = v));
			ChangeInfo.PopulateArray(changeInfos, HighID, CreateChangeInfo<bool>("HighPoint", ExcelChangeAction.SparklineGroupPropertyChange, d => d.HighPoint, (d, v) => d.HighPoint = v));
			ChangeInfo.PopulateArray(changeInfos, LastID, CreateChangeInfo<bool>("LastPoint", ExcelChangeAction.SparklineGroupPropertyChange, d => d.LastPoint, (d, v) => d.LastPoint = v));
			ChangeInfo.PopulateArray(changeInfos, LineWeightID, CreateChangeInfo<double>("LineWeight", ExcelChangeAction.SparklineGroupPropertyChange, d => d.LineWeight, (d, v) => d.LineWeight = v));
			ChangeInfo.PopulateArray(changeInfos, LowID, CreateChangeInfo<bool>("LowPoint", ExcelChangeAction.SparklineGroupPropertyChange, d => d.LowPoint, (d, v) => d.LowPoint = v));
			ChangeInfo.PopulateArray(changeInfos, MarkersID, CreateChangeInfo<bool>("Markers", ExcelChangeAction.SparklineGroupPropertyChange, d => d.Markers, (d, v) => d.Markers = v));
			ChangeInfo.PopulateArray(changeInfos, NegativeID, CreateChangeInfo<bool>("NegativePoints", ExcelChangeAction.SparklineGroupPropertyChange, d => d.NegativePoints, (d, v) => d.NegativePoints = v));
			ChangeInfo.PopulateArray(changeInfos, RightToLeftID, CreateChangeInfo<bool>("RightToLeft", ExcelChangeAction.SparklineGroupPropertyChange, d => d.RightToLeft, (d, v) => d.RightToLeft = v));
			ChangeInfo.PopulateArray(changeInfos, TypeID, CreateChangeInfo<SparklineType>("Type", ExcelChangeAction.SparklineGroupTypeChange, d => d.Type, (d, v) => d.Type = v));
			ChangeInfo.PopulateArray(changeInfos, VerticalAxisMaxID, CreateChangeInfo<double>("VerticalAxisMax", ExcelChangeAction.SparklineGroupPropertyChange, d => d.VerticalAxisMax, (d, v) => d.VerticalAxisMax = v));
			ChangeInfo.PopulateArray(changeInfos, VerticalAxisMaxTypeID, CreateChangeInfo<SparklineAxisMinMax>("VerticalAxisMaxType", ExcelChangeAction.SparklineGroupPropertyChange, d => d.VerticalAxisMaxType, (d, v) => d.VerticalAxisMaxType = v));
			ChangeInfo.PopulateArray(changeInfos, VerticalAxisMinID, CreateChangeInfo<double>("VerticalAxisMin", ExcelChangeAction.SparklineGroupPropertyChange, d => d.VerticalAxisMin, (d, v) => d.VerticalAxisMin = v));
			ChangeInfo.PopulateArray(changeInfos, VerticalAxisMinTypeID, CreateChangeInfo<SparklineAxisMinMax>("VerticalAxisMinType", ExcelChangeAction.SparklineGroupPropertyChange, d => d.VerticalAxisMinType, (d, v) => d.VerticalAxisMinType = v));
			return changeInfos;
		}
		#endregion //CreateChangeInfos
		#endregion //changes system
		#region GetBit

		private bool GetBit(BitValues val)
		{
			// All bits of the mask must be set; for the single-bit values used here this is a
			// plain flag test.
			return (_bits & val) == val;
		}
		#endregion // GetBit
		#region RaisePropertyChangedNotification

		internal void RaisePropertyChangedNotification(string propname)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propname));
			}
		}
		#endregion // RaisePropertyChangedNotification
		#region SetBit

		private void SetBit(BitValues bit, bool val)
		{
			// The bit is cleared through the complement of the mask, leaving the other flags
			// untouched.
			if (val) _bits |= bit; else _bits &= ~bit;
		}
		#endregion // SetBit
		#region SetBooleanProperty

		private void SetBooleanProperty(int propId, BitValues propBit, bool value)
		{
			var currentValue = GetBit(propBit);
			if (currentValue == value)
				return;

			if (!IsInitialized)
			{
				SetBit(propBit, value);
				return;
			}
			
			// UpdateField works on a local copy because the flag is stored in a bit field that
			// cannot be passed by ref; the bit is then set explicitly afterwards.
			_ChangeInfos[propId].UpdateField(this, ref currentValue, value);
			SetBit(propBit, value);
		}
		#endregion // SetBooleanProperty
		#region SetColorProperty

		private void SetColorProperty(int propId, WorkbookColorInfo newColor, ref WorkbookColorInfo existingColor)
		{
			// Equality is checked before the null check, so assigning null when the colour is
			// already null returns without throwing.
			if (existingColor == newColor)
				return;

			Infragistics.Documents.Core.Utilities.VerifyNotNull(newColor, "color");
			// Automatic colours are rejected because a sparkline group needs a concrete colour for
			// every element.
			if (newColor.IsAutomatic)
			{
				throw new ArgumentException(Utilities.GetString("LE_AutoColorNotAllowed"));
			}

			if (!IsInitialized)
			{
				existingColor = newColor;
				return;
			}

			_ChangeInfos[propId].UpdateField(this, ref existingColor, newColor);
		}
		#endregion // SetColorProperty

		#region UndoDateRange

		private static void UndoDateRange(RegionChangeContext context, SparklineGroup oldgroup)
		{
			// Undo re-applies the saved text through the normal setter path, so the undo step
			// itself records another change and can be redone when _supportsRedo is true.
			context._group.SetDateRangeHelper(context._oldDateRange, CellReferenceMode.A1, context._supportsRedo);
		}
		#endregion // UndoDateRange

		#endregion // Private Methods
		#region IChangeInfoContext Members

		object IChangeInfoContext.Source
		{
			get { return this; }
		}
		#endregion // IChangeInfoContext Members
		#region INotifyPropertyChanged Members

		/// <summary>
		/// This event gets raised when the value of a property changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion // INotifyPropertyChanged Members
		#region IRaisePropChangeEvent Members

		void IRaisePropChangeEvent.RaisePropertyChanged(string property)
		{
			RaisePropertyChangedNotification(property);
		}
		#endregion // IRaisePropChangeEvent Members

		#region Enums

		/// <summary>
		/// Each property flag occupies its own bit; the last two track lifecycle state rather than
		/// display settings.
		/// </summary>
		[Flags]
		private enum BitValues : short
		{
			DateAxis = 0x1,
			Markers = 0x2,
			HighPoint = 0x4,
			LowPoint = 0x8,
			FirstPoint = 0x10,
			LastPoint = 0x20,
			NegativePoints = 0x40,
			DisplayXAxis = 0x80,
			DisplayHidden = 0x100,
			RightToLeft = 0x200,
			Isinitialized = 0x400,
			IsRemovedFromColection = 0x800,
		}
		#endregion // Enums
		#region ChangeInfos

		private const int	ColorAxisID				= 0;
		private const int	ColorFirstID			= 1;
		private const int	ColorHighID				= 2;
		private const int	ColorLastID				= 3;
		private const int	ColorLowID				= 4;
		private const int	ColorMarkersID			= 5;
		private const int	ColorNegativeID			= 6;
		private const int	ColorSeriesID			= 7;
		private const int	DateAxisID				= 8;
		private const int	DateRangeID				= 9;
		private const int	DisplayBlanksAsID		= 10;
		private const int	DisplayHiddenID			= 11;
		private const int	DisplayXAxisID			= 12;
		private const int	FirstID					= 13;
		private const int	HighID					= 14;
		private const int	LastID					= 15;
		private const int	LineWeightID			= 16;
		private const int	LowID					= 17;
		private const int	MarkersID				= 18;
		private const int	NegativeID				= 19;
		private const int	RightToLeftID			= 20;
		private const int	TypeID					= 21;
		private const int	VerticalAxisMaxID		= 22;
		private const int	VerticalAxisMaxTypeID	= 23;
		private const int	VerticalAxisMinID		= 24;
		private const int	VerticalAxisMinTypeID	= 25;
		/// <summary>
		/// NextID is the count of IDs and must stay one past the highest ID.
		/// </summary>
		private const int	NextID					= 26;

		private static readonly ChangeInfo[] _ChangeInfos;

		#endregion // ChangeInfos
	}
}
