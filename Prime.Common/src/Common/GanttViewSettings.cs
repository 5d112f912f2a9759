/*
 * Serializable set of Gantt view options: fisheye magnification, the last template id, project
 * auto-size, and flags for booked time, Cpm, holidays, placing the link form next to the mouse,
 * warnings and weeks. Most display flags start true. ShowFishEye, ShowWeeks and ProjectAutoSize
 * start false.
 */
using System;

namespace Prime.Common
{
	[Serializable]
	public class GanttViewSettings
	{
		public int FishEyeMagnification { get; set; }

		public Guid? LastTemplateId { get; set; }

		public bool ProjectAutoSize { get; set; }

		private bool showBookedTime = true;

		public bool ShowBookedTime
		{
			get
			{
				return showBookedTime;
			}
			set
			{
				showBookedTime = value;
			}
		}

		private bool showCpm = true;

		public bool ShowCpm
		{
			get
			{
				return showCpm;
			}
			set
			{
				showCpm = value;
			}
		}

		public bool ShowFishEye { get; set; }

		private bool showHolidays = true;

		public bool ShowHolidays
		{
			get
			{
				return showHolidays;
			}
			set
			{
				showHolidays = value;
			}
		}

		private bool showLinkFormNextToMouse = true;

		public bool ShowLinkFormNextToMouse
		{
			get
			{
				return showLinkFormNextToMouse;
			}
			set
			{
				showLinkFormNextToMouse = value;
			}
		}

		/// <summary>
		/// Three-state option that starts as null, which is distinct from an explicit true or
		/// false.
		/// </summary>
		private bool? showSettingsInitially = null;

		public bool? ShowSettingsInitially
		{
			get
			{
				return showSettingsInitially;
			}
			set
			{
				showSettingsInitially = value;
			}
		}

		private bool showWarnings = true;

		public bool ShowWarnings
		{
			get
			{
				return showWarnings;
			}
			set
			{
				showWarnings = value;
			}
		}

		public bool ShowWeeks { get; set; }
	}
}
