using System;
using System.Linq;
using System.Reflection;
using Prime.Client.Controls;
using Prime.Client.Controls.ComboBox;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Controls
{
	/// <summary>
	/// The absence editor of the absence dialogs. (Initialize fills the reason combos from the
	/// CacheManager, whose caches hold WPF tree items, so the form is filled here as Initialize
	/// does after that.)
	/// </summary>
	public class AbsenceControlTests
	{
		[Fact]
		public void AHalfDayAbsenceShowsTheReasonOfItsSecondHalf()
		{
			using (var control = new AbsenceControl())
			{
				control.Vacation1 = new Vacation { Type = 2, DateFrom = DateTime.Today, DateTo = DateTime.Today, IsHalfDay = true };
				control.Vacation2 = new Vacation { Type = 3, DateFrom = DateTime.Today, DateTo = DateTime.Today, IsHalfDay = true };

				typeof(AbsenceControl).GetMethod("FillForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);

				Assert.Equal(2, ((ComboBoxAbsenceType)control.Controls.Find("comboBoxAbsenceType", true).Single()).AbsenceId);
				Assert.Equal(3, ((ComboBoxAbsenceType)control.Controls.Find("comboBoxAbsenceTypeSecond", true).Single()).AbsenceId);
			}
		}
	}
}
