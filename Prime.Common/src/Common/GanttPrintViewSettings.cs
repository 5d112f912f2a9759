/*
 * Serializable holder for Gantt print-preview options. It covers which parts are printed (grid,
 * chart, date, time, page numbers, title), how the page is fitted, splitter and thumbnail layout,
 * and a dictionary of named PageSettings. Field initializers supply the starting values, and Clone
 * copies every option into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Prime.Common
{
	[Serializable]
	public class GanttPrintViewSettings
	{
		#region FitMode
		private bool focusMarginWidth;
		private bool focusPageWidth;
		/// <summary>
		/// Of the three focus flags, only whole-page starts true. Each setter changes only its own
		/// flag and leaves the other two as they are.
		/// </summary>
		private bool focusWholePage = true;

		public bool AlwaysShowGrid { get; set; }

		public bool FitRowsToPage { get; set; }

		public bool FocusMarginWidth 
		{
			get
			{
				return focusMarginWidth;
			}
			set
			{
				focusMarginWidth = value;
			}
		}

		public bool FocusPageWidth
		{
			get { return focusPageWidth; }
			set { focusPageWidth = value; }
		}

		public bool FocusWholePage
		{
			get
			{
				return focusWholePage;
			}
			set
			{
				focusWholePage = value;
			}
		}

		#endregion

		/// <summary>
		/// Keyed PageSettings entries; null until a caller assigns a dictionary.
		/// </summary>
		public Dictionary<string, PageSettings> Settings { get; set; }

		private bool showDate = true;

		public bool ShowDate
		{
			get
			{
				return showDate;
			}
			set
			{
				showDate = value;
			}
		}

		public bool ShowFishEye { get; set; }

		private bool showGantt = true;

		public bool ShowGantt
		{
			get
			{
				return showGantt;
			}
			set
			{
				showGantt = value;
			}
		}

		private bool showGrid = true;

		public bool ShowGrid
		{
			get
			{
				return showGrid;
			}
			set
			{
				showGrid = value;
			}
		}

		private bool showPageNumbers = true;

		public bool ShowPageNumbers
		{
			get
			{
				return showPageNumbers;
			}
			set
			{
				showPageNumbers = value;
			}
		}

		private bool showPageTitle = true;

		public bool ShowPageTitle
		{
			get
			{
				return showPageTitle;
			}
			set
			{
				showPageTitle = value;
			}
		}
		private bool showTime = true;

		public bool ShowTime
		{
			get
			{
				return showTime;
			}
			set
			{
				showTime = value;
			}
		}

		/// <summary>
		/// Starting splitter position. Neither this nor the thumbnail zoom below is range-checked
		/// on set.
		/// </summary>
		private int splitterPosition = 198;

		public int SplitterPosition
		{
			get
			{
				return splitterPosition;
			}
			set
			{
				splitterPosition = value;
			}
		}

		private bool thumbnailAreaVisible = true;

		public bool ThumbnailAreaVisible
		{
			get
			{
				return thumbnailAreaVisible;
			}
			set
			{
				thumbnailAreaVisible = value;
			}
		}

		private double thumbnailSettingsZoom = 0.12;

		public double ThumbnailSettingsZoom
		{
			get
			{
				return thumbnailSettingsZoom;
			}
			set
			{
				thumbnailSettingsZoom = value;
			}
		}

		/// <summary>
		/// Shallow copy: scalar options are duplicated, but Settings refers to the same dictionary
		/// instance, so editing its entries affects both the clone and the source.
		/// </summary>
		public GanttPrintViewSettings Clone()
		{
			var ret = new GanttPrintViewSettings
					  {
						  Settings = Settings,
						  ShowGrid = ShowGrid,
						  ShowGantt = ShowGantt,
						  AlwaysShowGrid = AlwaysShowGrid,
						  FocusMarginWidth = FocusMarginWidth,
						  FocusPageWidth = FocusPageWidth,
						  FocusWholePage = FocusWholePage,
						  FitRowsToPage = FitRowsToPage,
						  SplitterPosition = SplitterPosition,
						  ShowFishEye = ShowFishEye,
						  ShowPageNumbers = ShowPageNumbers,
						  ShowPageTitle = ShowPageTitle,
						  ShowDate = ShowDate,
						  ShowTime = ShowTime,
						  ThumbnailAreaVisible = ThumbnailAreaVisible,
						  thumbnailSettingsZoom = ThumbnailSettingsZoom
					  };
			ret.ShowPageTitle = ShowPageTitle;
			return ret;
		}

	}
}
