/*
 * Builds and drives a right-click menu for a day grid. The constructor appends fixed entries to
 * the given strip. ApplyTextsAndVisibilites sets each entry's visibility, enabled state and
 * wording from the controller's merged state of the selected cells, then rebuilds the
 * recent-absence entries. Execute takes the clicked entry's Name as key and turns it into dialogs
 * and controller calls. Recently used absence types live in user settings and appear as
 * "LastHoliday" entries whose Tag holds the type id. Every method catches its exceptions and hands
 * them to Globals.HandleException.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.Properties;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using Prime.CacheInterfaces;

#endregion

namespace Prime.Client.Controls
{
	public class PrimeDayClientHelper
	{
		#region Variables

		// Context
		private readonly ContextMenuStrip contextMenuStrip;
		/// <summary>
		/// Source of permissions, the merged day state, limits and every data change; the helper
		/// itself stores no day data.
		/// </summary>
		private readonly DayController controller;
		/// <summary>
		/// Owner window for the confirmation boxes; the limit warnings at the end of Execute are
		/// shown without an owner.
		/// </summary>
		private readonly IWin32Window myParent;

		// Items
		private readonly ToolStripMenuItem toolStripItemActivateWarning;

		/// <summary>
		/// Each fixed entry is kept in a field so later calls can toggle it; recent-absence entries
		/// get no field and are found by their "LastHoliday" name prefix instead.
		/// </summary>
		private readonly ToolStripMenuItem toolStripItemDeactivateWarning;
		private readonly ToolStripMenuItem toolStripMenuItemAddNewAbsence;
		private readonly ToolStripMenuItem toolStripMenuItemAddWorkFreeDays;
		private readonly ToolStripMenuItem toolStripMenuItemAddWorkFreeWeekDays;
		private readonly ToolStripMenuItem toolStripMenuItemAllowBooking;
		private readonly ToolStripMenuItem toolStripMenuItemFinishAllDays;
		private readonly ToolStripMenuItem toolStripMenuItemFinishUnFinishedDays;
		private readonly ToolStripMenuItem toolStripMenuItemRemoveAbsence;
		private readonly ToolStripMenuItem toolStripMenuItemRemoveAllowBooking;
		private readonly ToolStripMenuItem toolStripMenuItemRemoveWorkFreeDays;
		private readonly ToolStripMenuItem toolStripMenuItemShowMonth;
		private readonly ToolStripMenuItem toolStripMenuItemShowYear;
		private readonly ToolStripMenuItem toolStripMenuItemShowEmployee;
		private readonly ToolStripMenuItem toolStripMenuItemShowBookings;
		private readonly ToolStripMenuItem toolStripMenuItemRefresh;
		/// <summary>
		/// One separator per group; ApplyTextsAndVisibilites decides from the group's items whether
		/// each one shows.
		/// </summary>
		private readonly ToolStripSeparator toolStripSeperatorAbsence;
		private readonly ToolStripSeparator toolStripSeperatorAllow;
		private readonly ToolStripSeparator toolStripSeperatorFinish;
		private readonly ToolStripSeparator toolStripSeperatorRecent;
		private readonly ToolStripSeparator toolStripSeperatorWarning;
		private readonly ToolStripSeparator toolStripSeperatorWorkFree;

        /// <summary>
        /// Stays null until CheckForVacationAndChangeData has run, which replaces it with the
        /// vacations of the selection as read after the change.
        /// </summary>
        public List<AbsenceData> VacationToSelect { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Appends the entries after any items the strip already holds, in the order shown, which
		/// is the on-screen order. The Name values matter because Execute switches on them.
		/// </summary>
		public PrimeDayClientHelper(DayController dayController, ContextMenuStrip strip, IWin32Window parent)
		{
			// If construction fails partway, the handler only reports the error, so the fields not
			// yet assigned stay null and later calls fail inside their own handlers.
			try
			{
				// Main Items
				myParent = parent;
				controller = dayController;
				contextMenuStrip = strip;
				// Each entry is created and added before the next one, so the Add order below
				// fixes the menu layout.
				toolStripMenuItemShowMonth = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemShowMonth",
					Size = new Size(201, 22),
					Text = "Zu Monatbuchungsansicht wechseln"
				};
				strip.Items.Add(toolStripMenuItemShowMonth);

				toolStripMenuItemShowYear = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemShowYear",
					Size = new Size(201, 22),
					Text = "zu Jahresbuchungsansicht wechseln"
				};
				strip.Items.Add(toolStripMenuItemShowYear);

				toolStripMenuItemShowEmployee = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemShowEmployee",
					Size = new Size(201, 22),
					Text = "zu Miarbeiteransicht wechseln"
				};
				strip.Items.Add(toolStripMenuItemShowEmployee);

				toolStripMenuItemShowBookings = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemShowBookings",
					Size = new Size(201, 22),
					Text = "Buchungen anzeigen"
				};
				strip.Items.Add(toolStripMenuItemShowBookings);

				// -------------------------------------------

				// Absence
				toolStripSeperatorAbsence = new ToolStripSeparator
				{
					Name = "toolStripSeperatorAbsence",
					Size = new Size(254, 6)
				};
				strip.Items.Add(toolStripSeperatorAbsence);

				toolStripMenuItemAddNewAbsence = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemAddNewAbsence",
					Size = new Size(257, 22),
					Text = "Abwesenheit hinzufügen"
				};
				strip.Items.Add(toolStripMenuItemAddNewAbsence);

				toolStripMenuItemRemoveAbsence = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemRemoveAbsence",
					Size = new Size(257, 22),
					Text = "Abwesenheit entfernen"
				};
				strip.Items.Add(toolStripMenuItemRemoveAbsence);

				// -------------------------------------------

				// Work Free Days
				toolStripSeperatorWorkFree = new ToolStripSeparator
				{
					Name = "toolStripSeperatorWorkFree",
					Size = new Size(254, 6)
				};
				strip.Items.Add(toolStripSeperatorWorkFree);

				toolStripMenuItemAddWorkFreeDays = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemAddWorkFreeDays",
					Size = new Size(257, 22),
					Text = "Arbeitsfreie Tage eintragen"
				};
				strip.Items.Add(toolStripMenuItemAddWorkFreeDays);

                toolStripMenuItemAddWorkFreeWeekDays = new ToolStripMenuItem
                {
                    Name = "toolStripMenuItemAddWorkFreeWeekDays",
                    Size = new Size(257, 22),
                    Text = "Arbeitsfreie Wochentage eintragen"
                };
                strip.Items.Add(toolStripMenuItemAddWorkFreeWeekDays);

                toolStripMenuItemRemoveWorkFreeDays = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemRemoveWorkFreeDays",
					Size = new Size(257, 22),
					Text = "Arbeitsfreie Tage entfernen"
				};
				strip.Items.Add(toolStripMenuItemRemoveWorkFreeDays);

				// -------------------------------------------

				// Finish
				toolStripSeperatorFinish = new ToolStripSeparator
				{
					Name = "toolStripSeperatorFinish",
					Size = new Size(254, 6)
				};
				strip.Items.Add(toolStripSeperatorFinish);

				toolStripMenuItemFinishAllDays = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemFinishAllDays",
					Size = new Size(201, 22),
					Text = "Tag Abschließen"
				};
				strip.Items.Add(toolStripMenuItemFinishAllDays);

				toolStripMenuItemFinishUnFinishedDays = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemFinishUnFinishedDays",
					Size = new Size(201, 22),
					Text = "Nicht abgeschlossenenTag Abschließen"
				};
				strip.Items.Add(toolStripMenuItemFinishUnFinishedDays);

				// -------------------------------------------

				// Allow Booking
				toolStripSeperatorAllow = new ToolStripSeparator
				{
					Name = "toolStripSeperatorAllow",
					Size = new Size(254, 6)
				};
				strip.Items.Add(toolStripSeperatorAllow);

				toolStripMenuItemAllowBooking = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemAllowBooking",
					Size = new Size(201, 22),
					Text = "Zum Buchen freigeben"
				};
				strip.Items.Add(toolStripMenuItemAllowBooking);

				toolStripMenuItemRemoveAllowBooking = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemRemoveAllowBooking",
					Size = new Size(201, 22),
					Text = "Buchungsfreigabe aufheben"
				};
				strip.Items.Add(toolStripMenuItemRemoveAllowBooking);

				// -------------------------------------------

				// Warning
				toolStripSeperatorWarning = new ToolStripSeparator
				{
					Name = "toolStripSeperatorWarning",
					Size = new Size(254, 6)
				};
				strip.Items.Add(toolStripSeperatorWarning);

				toolStripItemActivateWarning = new ToolStripMenuItem
				{
					Name = "toolStripItemActivateWarning",
					Size = new Size(257, 22),
					Text = "Warnung anschalten"
				};
				strip.Items.Add(toolStripItemActivateWarning);

				toolStripItemDeactivateWarning = new ToolStripMenuItem
				{
					Name = "toolStripItemDeactivateWarning",
					Size = new Size(257, 22),
					Text = "Warnung ausschalten"
				};
				strip.Items.Add(toolStripItemDeactivateWarning);

				// -------------------------------------------

				// Refresh
				toolStripMenuItemRefresh = new ToolStripMenuItem
				{
					Name = "toolStripMenuItemRefresh",
					Size = new Size(201, 22),
					Text = "Daten aktualisieren (F5)"
				};
				// Added here, but ApplyTextsAndVisibilites always hides it.
				strip.Items.Add(toolStripMenuItemRefresh);

				// -------------------------------------------

				// Recent Items
				toolStripSeperatorRecent = new ToolStripSeparator
				{
					Name = "toolStripSeperatorRecent",
					Size = new Size(254, 6)
				};
				// Added last so that RefreshRecentList, which appends "LastHoliday" entries at the
				// end, places them below this separator.
				strip.Items.Add(toolStripSeperatorRecent);

				// -------------------------------------------
			}
			catch (Exception ex)
			{
				// Show Dialog
				Globals.HandleException(ex);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The days the given descriptions cover, per employee: a day its own date, a summary
		/// (month or year) every date from Date to DateTo.
		/// </summary>
		private static List<EmployeeDays> ToEmployeeDays(List<PrimeDayDescription> descriptions)
		{
			// Keyed by employee id, so several descriptions for one employee merge into a single
			// entry.
			var result = new Dictionary<int, EmployeeDays>();
			foreach (PrimeDayDescription description in descriptions)
			{
				EmployeeDays employeeDays;
				if (!result.TryGetValue(description.EmployeeId, out employeeDays))
				{
					employeeDays = new EmployeeDays { EmployeeId = description.EmployeeId };
					result.Add(description.EmployeeId, employeeDays);
				}
				// The second condition makes the start date count even when DateTo lies before
				// Date. For example, Date Mar 3 and DateTo Mar 1 gives only Mar 3, while Date Mar
				// 1 and DateTo Mar 3 gives Mar 1, 2 and 3. Times of day are dropped by .Date.
				for (DateTime date = description.Date.Date; date <= description.DateTo.Date || date == description.Date.Date; date = date.AddDays(1))
				{
					// Overlapping descriptions add each date only once; the check is a linear
					// search of the list.
					if (!employeeDays.Days.Contains(date))
					{
						employeeDays.Days.Add(date);
					}
				}
			}
			// Employees come out in dictionary enumeration order, not in selection order.
			return new List<EmployeeDays>(result.Values);
		}

		/// <summary>
		/// Meant to run before the menu opens. Every flag combines a controller permission with the
		/// merged state of the selection, and month or year summaries hide everything except the
		/// jump entries.
		/// </summary>
		public void ApplyTextsAndVisibilites(List<PrimeDayDescription> selection,
												bool showJumpToBookings, bool showJumpToMonth,
												bool showJumpToYear,
												bool showJumpToEmployee)
		{
			// The selection is first flattened to per-employee dates, and the controller merges
			// them into one description with counts and flags.
			try
			{
				// Get Loaded Data
				PrimeDayDescription dayData = controller.GetDayState(ToEmployeeDays(selection));

				// Change Visibilitys
				var visibleGoToBookings = controller.CanSeeDetails & showJumpToBookings;
				// The jump entries need both CanSeeDetails and the caller's flag; the
				// non-short-circuit & gives the same result as && for these bools.
				var visibleGoToMonth = controller.CanSeeDetails & showJumpToMonth;
				var visibleGoToYear = controller.CanSeeDetails & showJumpToYear;
				var visibleGoToEmployee = controller.CanSeeDetails & showJumpToEmployee;
				// Adding an absence needs only the permission; removing one also needs at least
				// one vacation in the merged state.
				var visibleAddAbsence = controller.CanEditAbsences && !dayData.IsSummary;
				var visibleRemoveAbsence = controller.CanEditAbsences &&
											dayData.Vacations.Count > 0 && !dayData.IsSummary;
				// Because | binds tighter than &&, this reads (any jump entry) && (add or remove
				// absence) && !summary. The absence separator therefore shows only when there is
				// something above it and something below it.
				var visibleDayAbsenceWasVisible = visibleGoToBookings | visibleGoToMonth | visibleGoToYear |
													visibleGoToEmployee && visibleAddAbsence | visibleRemoveAbsence &&
													!dayData.IsSummary;
				var visibleAddWorkFreeDays = controller.CanEditAbsences && !dayData.IsSummary;
				var visibleAddWorkFreeWeekDays = controller.CanEditAbsences && !dayData.IsSummary;
				var visibleRemoveWorkFreeDays = controller.CanEditAbsences &&
												dayData.IsWorkFree && !dayData.IsSummary;
				// Parsed as (!absenceSeparator | any work-free entry) && !summary. For example,
				// without absence permission the first term is true, so the separator shows on a
				// single day even when no work-free entry is visible.
				var visibleDayWorkFreeDaysWasVisible = !visibleDayAbsenceWasVisible | visibleAddWorkFreeDays |
														visibleAddWorkFreeWeekDays | visibleRemoveWorkFreeDays && !dayData.IsSummary;
				// Both finish entries need the finish view permission and the logged-in employee's
				// FinishForeignDays flag.
				var visibleFinishAllActive = controller.CanSeeFinishDays && controller.LoggedInEmployee.FinishForeignDays
										&& !dayData.IsSummary;
				var visibleFinshUnfinishedActive = controller.CanSeeFinishDays && controller.LoggedInEmployee.FinishForeignDays
										&& !dayData.IsSummary;
				// Same pattern as above: shown when the earlier separators are both hidden or a
				// finish entry or the bookings jump is visible, and never for summaries.
				var visibleFinishestDaysWasVisible = (!visibleDayAbsenceWasVisible && !visibleDayWorkFreeDaysWasVisible) |
													visibleFinishAllActive | visibleFinshUnfinishedActive |
													visibleGoToBookings && !dayData.IsSummary;
				// Granting a booking release needs only edit rights; revoking one also needs view
				// rights and at least one already released day (IsValidCount > 0).
				var visibleAllowBookingActive = controller.CanEditFinishDays
												&& !dayData.IsSummary;
				var visibleRemoveBookingActive = controller.CanSeeFinishDays
											&& controller.CanEditFinishDays && dayData.IsValidCount > 0
											&& !dayData.IsSummary;
				// The booking-release separator also shows when all three earlier separators are
				// hidden, so the first visible group still gets a divider.
				var visibleAllowBookingWasVisible = (!visibleDayAbsenceWasVisible && !visibleDayWorkFreeDaysWasVisible &&
													!visibleFinishestDaysWasVisible) |
													visibleAllowBookingActive | visibleRemoveBookingActive &&
													!dayData.IsSummary;
				// The activate entry depends only on permissions; the deactivate entry also needs
				// the merged state to report IsNoWarning.
				var visibleFinishWarningActive = controller.CanSeeFinishDays && controller.CanEditFinishDays && !dayData.IsSummary;
				var visibleUnFinishWarningActive = controller.CanSeeFinishDays && controller.CanEditFinishDays
													&& dayData.IsNoWarning && !dayData.IsSummary;
				// Shows if any earlier separator is hidden in the way described above, or if a
				// warning entry is visible.
				var visibleWarningActivationWasVisible = (!visibleDayAbsenceWasVisible && !visibleDayWorkFreeDaysWasVisible &&
														!visibleFinishestDaysWasVisible && !visibleAllowBookingWasVisible) |
														visibleFinishWarningActive | visibleUnFinishWarningActive && !dayData.IsSummary;

				toolStripMenuItemShowBookings.Visible = visibleGoToBookings;
				// Always hidden, whatever the state.
				toolStripMenuItemRefresh.Visible = false;
				toolStripMenuItemShowMonth.Visible = visibleGoToMonth;
				toolStripMenuItemShowYear.Visible = visibleGoToYear;
				toolStripMenuItemShowEmployee.Visible = visibleGoToEmployee;
				toolStripMenuItemAddNewAbsence.Visible = visibleAddAbsence;
				toolStripMenuItemRemoveAbsence.Visible = visibleRemoveAbsence;
				toolStripSeperatorAbsence.Visible = visibleDayAbsenceWasVisible;
				toolStripMenuItemAddWorkFreeDays.Visible = visibleAddWorkFreeDays;
				toolStripMenuItemAddWorkFreeWeekDays.Visible = visibleAddWorkFreeWeekDays;
				toolStripMenuItemRemoveWorkFreeDays.Visible = visibleRemoveWorkFreeDays;
				toolStripSeperatorWorkFree.Visible = visibleDayWorkFreeDaysWasVisible;

				toolStripMenuItemFinishAllDays.Visible = visibleFinishAllActive;
				toolStripMenuItemFinishUnFinishedDays.Visible = visibleFinshUnfinishedActive;
				toolStripSeperatorFinish.Visible = visibleFinishestDaysWasVisible;

				toolStripMenuItemAllowBooking.Visible = visibleAllowBookingActive;
				toolStripMenuItemRemoveAllowBooking.Visible = visibleRemoveBookingActive;
				toolStripSeperatorAllow.Visible = visibleAllowBookingWasVisible;

				toolStripItemActivateWarning.Visible = visibleFinishWarningActive;
				toolStripItemDeactivateWarning.Visible = visibleUnFinishWarningActive;
				toolStripSeperatorWarning.Visible = visibleWarningActivationWasVisible;

				// Finish entries can be visible but greyed out: they are enabled from the merged
				// CouldBeFinished and ShouldBeFinished flags. Then the recent entries are rebuilt
				// with the summary flag, so they hide on month or year cells.
				toolStripMenuItemFinishAllDays.Enabled = dayData.CouldBeFinished;
				toolStripMenuItemFinishUnFinishedDays.Enabled = dayData.ShouldBeFinished;

				// RefreshRecent
				RefreshRecentList(dayData.IsSummary);

				// Change Texts
				toolStripMenuItemShowBookings.Text = "Buchungen anzeigen";
				// Plural wording is chosen when more than one vacation is present. For example, 2
				// vacations give "Abwesenheiten entfernen", and 0 or 1 give the singular form.
				toolStripMenuItemRemoveAbsence.Text = (dayData.Vacations.Count > 1
													? "Abwesenheiten"
													: "Abwesenheit")
													+ " entfernen";
				// DayCount above 1 selects the plural; one or zero days keep the singular. The
				// texts below follow the same rule.
				toolStripMenuItemAddWorkFreeDays.Text = (dayData.DayCount > 1 ? "Arbeitsfreie Tage" : "Arbeitsfreien Tag") +
														" eintragen";
				// IsWorkFreeCount is compared as a decimal, so a value of 1 or less keeps the
				// singular.
				toolStripMenuItemRemoveWorkFreeDays.Text =
					(dayData.IsWorkFreeCount > decimal.One ? "Arbeitsfreie Tage" : "Arbeitsfreien Tag") + " entfernen";
				toolStripMenuItemFinishAllDays.Text = (dayData.DayCount > 1 ? "Alle Tage" : "Tag") + " abschließen";
				toolStripMenuItemFinishUnFinishedDays.Text = (dayData.DayCount > 1
															? "Nicht abgeschlossene Tage"
															: "Nicht abgeschlossenen Tag")
														+ " abschließen";
				toolStripMenuItemAllowBooking.Text = (dayData.DayCount > 1 ? "Tage" : "Tag") + " zum buchen freigeben";
				toolStripMenuItemRemoveAllowBooking.Text =
					(dayData.DayCount > 1 ? "Buchungsfreigaben" : "Buchungsfreigabe") + " aufheben";
				toolStripItemActivateWarning.Text = (dayData.DayCount > 1 ? "Warnung für Tage" : "Warnung für Tag") +
													" deaktivieren";
				toolStripItemDeactivateWarning.Text = (dayData.DayCount > 1 ? "Warnung für Tage" : "Warnung für Tag") +
													" reaktivieren";
			}
			catch (Exception ex)
			{
				// Show Dialog
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Keeps a most-recent-first list of absence type ids in user settings. For example,
		/// [3,7,2] plus 7 first loses its 7, then gets 7 at the front: [7,3,2]. The list is saved,
		/// and then the menu is rebuilt.
		/// </summary>
		public void AddRecentItem(int vacationTypeId)
		{
			try
			{
				// Check Settings
				if(UserSettings.Default.LastHolidaysCreated == null)
				{
					// Settings may hold no list yet, for example on first use, so one is created
					// before it is read.
					UserSettings.Default.LastHolidaysCreated = new List<int>();
				}
                                // Remove
                                if (UserSettings.Default.LastHolidaysCreated.Contains(vacationTypeId))
				{
					// Since every insert is preceded by this removal, an id appears at most once,
					// and Remove drops that one occurrence.
					UserSettings.Default.LastHolidaysCreated.Remove(vacationTypeId);
				}

				// Add
				UserSettings.Default.LastHolidaysCreated.Insert(0, vacationTypeId);

				// Each call adds one id, so dropping index 5 keeps the list at five once it has
				// reached that size. The rebuild that follows passes isSummary false, so recent
				// entries reappear for users who may edit absences, even after a summary cell.
				if(UserSettings.Default.LastHolidaysCreated.Count > 5)
				{
					// Remove Last
					UserSettings.Default.LastHolidaysCreated.RemoveAt(5);
				}

				// Save Settings
				UserSettings.Default.Save();

                        // Refresh Menu
                        RefreshRecentList(false);
			}
			catch (Exception ex)
			{
				// Show Dialog
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// The key is the clicked entry's Name, and the tag its Tag, which is read only for recent
		/// entries, where it must be a boxed int. A key that matches no case does nothing. Limit
		/// warnings are only flagged inside the switch and shown after it.
		/// </summary>
		public void Execute(List<EmployeeDays> selection, string key, object tag)
		{
			try
			{
				// Get Loaded Data
				PrimeDayDescription dayData = controller.GetDayState(selection);

				// These flags let the branches share the three warning boxes shown at the end.
				bool showDialogAfterIgnore = false;
				bool showDialogBeforeEdit = false;
				bool showDialogBeforeFinish = false;
				// Collects the days that are actually changed by the weekday and finish branches,
				// and also feeds the cache refresh at the end of the finish branch.
				List<EmployeeDays> nonWorkFreeDays = new List<EmployeeDays>();

				// Recent entries are named "LastHoliday" plus the type id, so they are caught here
				// before the switch. They book one full-day absence of that type, with an empty
				// note and no second half.
				if(key.StartsWith("LastHoliday"))
				{
					// Get Absence Type
					var absenceType = (int)tag;

					// Create Data
					var vacation1 = new AbsenceData
					{
						Type = absenceType,
						IsHalfDay = false,
						Notiz = string.Empty
					};

					// No second absence is passed, so the day counts as exactly one absence.
					CheckForVacationAndChangeData(selection, vacation1, null);
				}
				else
				{
					// Go
					switch (key)
					{
						// The dialog result's Item1 means confirmed, Item2 is the absence with its
						// date range, Item3 an optional second absence, and Item4 chooses between
						// booking the absence and the work-free change.
						case "toolStripMenuItemAddNewAbsence":

							// Show Data
							var vacation = App.MyMainWindow.ShowFormAbsence(selection);

							if (vacation.Item1) // Cancel Check
							{
								// Change Data
								var absenceDaysToSet = new List<EmployeeDays>();
								// Every selected employee gets the dialog's date range, not the
								// dates they had selected. For example, employees 4 and 9 with a
								// range from Mar 2 to Mar 4 get three dates each. A range that
								// ends before it starts yields empty lists.
								foreach (var day in selection)
								{
									var absenceDays = new EmployeeDays
									{
										EmployeeId = day.EmployeeId,
										Days = new List<DateTime>()
									};
									for (var dayDate = vacation.Item2.DateFrom; dayDate <= vacation.Item2.DateTo; dayDate = dayDate.AddDays(1))
									{
										absenceDays.Days.Add(dayDate);
									}
									absenceDaysToSet.Add(absenceDays);
								}

								// Check for Work Free
								if (vacation.Item4)
								{
									// Check for Vacation
									CheckForVacationAndChangeData(absenceDaysToSet, vacation.Item2.InternalData,
																vacation.Item2.IsHalfDay && vacation.Item3 != null && vacation.Item3.Type != -1
																	? vacation.Item3.InternalData
																	: null);
								}
								else
								{
									// This path uses the original selection, not the dialog's date
									// range.
									controller.ChangeData(selection, "WorkFree", false, true);
								}
							}
							break;
						// The confirmation defaults to Yes, and the delete then covers the whole
						// selection.
						case "toolStripMenuItemRemoveAbsence":

							// Are you sure to do this
							if(
								MessageBox.Show(myParent,
												"Wollen sie die gewählten Einträge Löschen?",
												"Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
												MessageBoxDefaultButton.Button1)
								== DialogResult.Yes)
							{
								controller.DeleteSelecion(selection);
							}

							break;
						// Both entries share one call, and the third argument is true only for
						// removal.
						case "toolStripMenuItemAddWorkFreeDays":
						case "toolStripMenuItemRemoveWorkFreeDays":

							// Change Data
							controller.ChangeData(selection, "WorkFree",
												key == "toolStripMenuItemRemoveWorkFreeDays", true);

							break;
						// Each employee's selected dates are kept only if controller.GetDayOfWeek
						// of that date is in the set the dialog returns. Employees left with no
						// dates are skipped.
						case "toolStripMenuItemAddWorkFreeWeekDays":
							// Show Vacation change Dialog
							var vacationSelection = App.MyMainWindow.ShowFormVacationSelection();

							if (vacationSelection.Item1) // Cancel Check
							{
								// Loop Employees
								foreach (var day in selection)
								{
									var employeeDays = new EmployeeDays
									{
										EmployeeId = day.EmployeeId,
										Days = new List<DateTime>()
									};

									foreach (var dayDate in day.Days)
									{
										if (vacationSelection.Item2.Contains(controller.GetDayOfWeek(dayDate.Date)))
										{
											// Add Date
											employeeDays.Days.Add(dayDate.Date);
										}
									}

									if (employeeDays.Days.Count > 0)
									{
										nonWorkFreeDays.Add(employeeDays);
									}
								}

								// Change Data

								controller.ChangeData(nonWorkFreeDays, "WorkFree", false, true);
                                                        }
							break;
						// The order of the branches decides which message wins: a day past the
						// edit limit is reported before one inside the archive limit. The last
						// branch is reached only when IsBevoreEdit and IsWithinArchiveLimit are
						// both true.
						case "toolStripMenuItemAllowBooking":
							if (dayData.IsBevoreEdit && !dayData.IsWithinArchiveLimit)
							{
								// Change all Dat
								CheckForFinishAndChangeData(selection, "Valid");
							}
							else if (!dayData.IsBevoreEdit)
							{
								// Show Messagebox
								showDialogBeforeEdit = true;
							}
							else if (dayData.IsWithinArchiveLimit)
							{
								// Show Archivebox
								showDialogBeforeFinish = true;
							}

							break;
						// Finds the earliest and latest date across all employees, but opens the
						// entries of LoadedEmployee only. If the selection holds no dates,
						// fromDate stays MaxValue and toDate stays MinValue.
						case "toolStripMenuItemShowBookings":
							// Get Dates
							var fromDate = DateTime.MaxValue;
							var toDate = DateTime.MinValue;
							foreach (var employeeDays in selection)
							{
								foreach (var day in employeeDays.Days)
								{
									if (fromDate > day)
									{
										fromDate = day;
									}

									if (toDate < day)
									{
										toDate = day;
									}
								}
							}

							// From data to Time entrie
							App.MyMainWindow.ShowFormTimeEntries(controller.LoadedEmployee.ToString(), new List<int>
							{
								controller.LoadedEmployee.Id
							}, fromDate, toDate);

							break;
						// Revoking a release asks nothing, unlike granting one.
						case "toolStripMenuItemRemoveAllowBooking":
							// Change all Dat
							controller.ChangeData(selection, "Valid", true, false);

							break;
						// The checks run in a fixed order: the ignore limit first, then the edit
						// limit, then the archive limit, so only the first failing limit is
						// reported.
						case "toolStripItemActivateWarning":
							if (dayData.IsAfterIgnore && dayData.IsBevoreEdit && !dayData.IsWithinArchiveLimit)
							{
								// Change all Dat
								CheckForFinishAndChangeData(selection, "NoWarning");
							}
							else if (!dayData.IsAfterIgnore)
							{
								// Show Messagebox
								showDialogAfterIgnore = true;
							}
							else if (!dayData.IsBevoreEdit)
							{
								// Show Messagebox
								showDialogBeforeEdit = true;
							}
							else if (dayData.IsWithinArchiveLimit)
							{
								// Show Archivebox
								showDialogBeforeFinish = true;
							}
							break;
						case "toolStripItemDeactivateWarning":
							// Change Data
							controller.ChangeData(selection, "NoWarning", true, false);
							break;
						// Keeps only dates that are loaded, past the ignore limit, not after
						// today, and finishable: CouldBeFinished for "all", ShouldBeFinished for
						// "unfinished". Despite its name, employeeDaysWorkFree holds these
						// finishable dates.
						case "toolStripMenuItemFinishAllDays":
						case "toolStripMenuItemFinishUnFinishedDays":
							// Get All Finishable Day
							foreach (var employeeDays in selection)
							{
								var employeeDaysWorkFree = new EmployeeDays
								{
									EmployeeId = employeeDays.EmployeeId,
									Days = new List<DateTime>()
								};

								foreach (var day in employeeDays.Days)
								{
									var currentDayData = controller.TryGetDay(employeeDays.EmployeeId, day);
									if (currentDayData != null && currentDayData.IsAfterIgnore)
									{
										if (currentDayData.Date <= DateTime.Now.Date)
										{
											if (key == "toolStripMenuItemFinishAllDays"
												? currentDayData.CouldBeFinished
												: currentDayData.ShouldBeFinished)
											{
												employeeDaysWorkFree.Days.Add(day);
											}
										}
									}
								}

								if (employeeDaysWorkFree.Days.Count > 0)
								{
									nonWorkFreeDays.Add(employeeDaysWorkFree);
								}
							}

							// Get Errors
							var finishInfo = controller.TryFinishDays(nonWorkFreeDays, false);

							// Check
							var countOverrides = 0;
							// The first attempt passes false. The days it returns as OverrideDays
							// have no bookings and are summed across employees; for example, 1 and
							// 2 such days give 3 and the plural text.
							foreach (var nonBooked in finishInfo.OverrideDays)
							{
								countOverrides+=nonBooked.Days.Count;
							}

							// Only Yes retries with true; No or Cancel, with No as the default
							// button, keep the first result.
							if (countOverrides > 0)
							{
								// Show Messagebox for failed information
								var result = MessageBox.Show(
									(countOverrides > 1
										? "Mehrere Tage haben keine Buchungen"
										: "Der Tag hat keine Buchungen")
									+ Environment.NewLine + "Möchten Sie diese" + (countOverrides > 1 ? string.Empty : "n")
									+ " trotzdem abschließen?", "Leere Tage abschließen", MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

								// Check Result
								if (result == DialogResult.Yes)
								{
									// Try again
									finishInfo = controller.TryFinishDays(nonWorkFreeDays, true);
								}
							}

							// ErrorDays come from whichever attempt ran last. On Yes those days
							// get a booking release through CheckForFinishAndChangeData, which may
							// ask again about finished days. The cache refresh that follows covers
							// all collected days.
							var errorDaysCount = 0;
							// Get Errors
							foreach (var errorDay in finishInfo.ErrorDays)
							{
								errorDaysCount += errorDay.Days.Count;
							}

							// Check Errors Happened
							if (errorDaysCount > 0)
							{
								// Show Messagebox for failed information
								var result = MessageBox.Show(
									(errorDaysCount > 1
										? "Mehrere Tage haben ungespeicherte Buchungen"
										: "Der Tag hat ungespeicherte Buchungen")
									+ Environment.NewLine + "Möchten Sie für " + (errorDaysCount > 1 ? "diese Tage " : "diesen Tag")
									+ " eine Buchungsfreigabe erteilen?", "Tage freigeben", MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

								// Check Result
								if (result == DialogResult.Yes)
								{
									// Try again
									CheckForFinishAndChangeData(finishInfo.ErrorDays, "Valid");
								}
							}
                                                        // Refresh Selection
                                                        controller.RefreshCache(nonWorkFreeDays);

							break;
					}
				}

				// Show Dialogs
				if (showDialogAfterIgnore)
				{
					// The limit date is looked up for dayData.EmployeeId, the id carried by the
					// merged state of the whole selection.
					MessageBox.Show("Sie haben Tage ausgewählt, welche sich vor der Warngrenze befinden:\nEinstellungen -> " +
									"Benachrichtigungen->Benachrichtigungen für nicht abgeschlossene Tage." +
									"\nWählen Sie bitte Tage nach dem " +
									"(" +
									controller.GetIgnoreLimit(dayData.EmployeeId)
											.ToShortDateString() + ")",
									"Vor Warngrenze", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Like the other two boxes, this one is shown after the switch, once, however many
				// days failed.
				if (showDialogBeforeEdit)
				{
					MessageBox.Show("Sie haben Tage ausgewählt, welche sich hinter dem regulären Bearbeitungszeitraum befinden.\n" +
									"Wählen Sie bitte Tage die sich vor diesem Bearbeitungszeitrum befinden (" +
									controller.GetFinishLimit(dayData.EmployeeId)
											.ToShortDateString() + ")",
									"Nach Buchungsregel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// The archive limit comes from the controller as a whole, not from an employee.
				if (showDialogBeforeFinish)
				{
					MessageBox.Show("Sie haben Tage ausgewählt, welche sich vor der Archivierungsgrenze befinden.\n" +
									"Wählen Sie bitte Tage die sich hinter der Archivierungsgrenze befinden (" +
									controller.ArchiveLimit.ToShortDateString() + ")", "Vor Archivgrenze",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				// An exception in a dialog or controller call ends Execute here, so any warning
				// already flagged is not shown.
				Globals.HandleException(ex);
			}
		}


		/// <summary>
		/// Removes every "LastHoliday" entry, then appends one per stored id in most-recent-first
		/// order, each with a square in the absence type's colour. The names are gathered first
		/// because removing entries while enumerating Items would break the enumeration.
		/// </summary>
		private void RefreshRecentList(bool isSummary)
		{
			try
			{
				var menuItemsToDelete = new List<string>();

				// Search Menu
				foreach (ToolStripItem item in contextMenuStrip.Items)
				{
					var menuItem = item as ToolStripMenuItem;
					if (menuItem != null && menuItem.Name.StartsWith("LastHoliday"))
					{
						menuItemsToDelete.Add(menuItem.Name);
					}
				}

				// Delete Items
				foreach (var keyToDelete in menuItemsToDelete)
				{
					// RemoveByKey removes one entry per call, and each name is listed once per
					// match, so duplicates are removed too.
					contextMenuStrip.Items.RemoveByKey(keyToDelete);
				}

				// Check Settings
				if(UserSettings.Default.LastHolidaysCreated == null)
				{
					UserSettings.Default.LastHolidaysCreated = new List<int>();
				}

                                // Saves even when nothing changed, which also stores a newly
                                // created empty list.
                                UserSettings.Default.Save();


                                // Add New
                                foreach (var historyItem in UserSettings.Default.LastHolidaysCreated)
				{
					// Ids no longer known as absence types are skipped, but they stay in the
					// stored list.
					if (controller.AbsenceTypes.ContainsKey(historyItem))
					{
						var newMenuItem = new ToolStripMenuItem
						{
							Name = "LastHoliday" + historyItem,
							Text = controller.AbsenceTypes[historyItem].Description
						};

						// Set Color
						var picture = new Bitmap(16, 16);

						// Paint
						var width = picture.Width;
						var height = picture.Height;
						// Fills all 16×16 pixels with the type's BackColor; FromArgb(int) reads it
						// as a packed ARGB value, alpha included.
						for (var xx = 0; xx < width; xx++)
						{
							for (var yy = 0; yy < height; yy++)
							{
								picture.SetPixel(xx, yy, Color.FromArgb(controller.AbsenceTypes[historyItem].BackColor));
							}
						}

						// Appended after the recent separator. The properties are then set through
						// Items[name], which returns the first entry with that name.
						contextMenuStrip.Items.Add(newMenuItem);

						contextMenuStrip.Items["LastHoliday" + historyItem].Image = picture;
						contextMenuStrip.Items["LastHoliday" + historyItem].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
						// Boxed int, which Execute casts back with (int)tag.
						contextMenuStrip.Items["LastHoliday" + historyItem].Tag = historyItem;
						// Hidden without absence edit rights or on summaries.
						contextMenuStrip.Items["LastHoliday" + historyItem].Visible =
							controller.CanEditAbsences && !isSummary;
					}
				}

				// Seperator visible
				var anyRecent = false;

				// Scans for any "LastHoliday" entry, visible or not. For example, with no edit
				// rights on a single day the entries stay hidden while the separator still shows.
				foreach (var item in contextMenuStrip.Items)
				{
					var menuItem = item as ToolStripMenuItem;
					if (menuItem != null && menuItem.Name.StartsWith("LastHoliday"))
					{
						anyRecent = true;
						break;
					}
				}

				toolStripSeperatorRecent.Visible = anyRecent && !isSummary;
			}
			catch (Exception ex)
			{
				// Show Dialog
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Books one absence, or two halves, on every selected date after asking about overwriting
		/// and about remaining holiday. absenceCount is 1 for a full day, 0.5 for one half and 1
		/// for two halves. Both types go to the recent list first, even if the user cancels later.
		/// </summary>
		private void CheckForVacationAndChangeData(List<EmployeeDays> selection, AbsenceData vacation1, AbsenceData vacation2)
		{
			try
			{
				// Check for Vacation
				var isChanged = false;
				var absenceCount = (decimal)((vacation1.IsHalfDay ? 0.5 : 1) + (vacation2 == null ? 0 : vacation2.IsHalfDay ? 0.5 : 1));

				// Check
				var questionResult = DialogResult.No;
				var questionResultRest = DialogResult.No;

				// Add Recents

				AddRecentItem(vacation1.Type);

				// A second absence is recorded as recent only when one is given.
				if (vacation2 != null)
				{
					AddRecentItem(vacation2.Type);
				}

				// Loop Data
				var isOverwrite = false;
				// Prompts when any loaded date is already fully covered, or is half covered while
				// the new booking fills a whole day. For example, an existing 0.5 plus a new half
				// day asks nothing. The first match leaves both loops.
				foreach (var days in selection)
				{
					foreach (var dateBasic in days.Days)
					{
						// Get Day
						var day = controller.TryGetDay(days.EmployeeId, dateBasic);
						if (day != null)
						{
							// Check for changed
							if (day.TotalAbsencesCount == decimal.One ||
								day.TotalAbsencesCount == new decimal(0.5) && absenceCount == decimal.One)
							{
								isOverwrite = true;
								break;
							}
						}
					}

					if (isOverwrite) break;
				}

				// Check
				if(isOverwrite)
				{
					// Ask for Changes
					questionResult = MessageBox.Show(myParent,
													"Die von Ihnen gewählten Einträge beinhalten bereits Abwesenheiten?" +
													Environment.NewLine +
													"Möchten Sie diese überschreiben?", "Überschreiben?", MessageBoxButtons.YesNoCancel,
													MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}

                                // The controller fills both maps as employee id to (type key to
                                // amount) before the answer is checked; only updatedCountsNeeded
                                // is read below.
                                var updatedCounts = new Dictionary<int, Dictionary<int, decimal>>();
                                var updatedCountsNeeded = new Dictionary<int, Dictionary<int, decimal>>();
                                controller.UpdateRestCounter(selection, updatedCountsNeeded, updatedCounts, controller.HolidayAbsenceType, vacation1, vacation2);

				// Check for changed
				if (questionResult != DialogResult.Cancel)
				{
					// An employee is counted when they first show a positive amount. The outer
					// loop visits each employee once, so each is counted at most once, and the
					// count picks between the multi-employee and single-employee text.
					var workingStillAvailable = false;
					var workingStillAvailableMessage = "Für folgende Mitarbeiter kann noch Resturlaub gebucht werden:" + Environment.NewLine;
					var workingStillAvailableMessageSingle = "Es kann noch folgender Resturlaub gebucht werden:" + Environment.NewLine;
					var workingEmployeeCounter = 0;
					var workingEmployeeId = -1;
					foreach (var changedEmployee in updatedCountsNeeded)
					{
						foreach (var changedType in changedEmployee.Value)
						{
							if (changedType.Value > decimal.Zero)
							{
								if (workingEmployeeId != changedEmployee.Key)
								{
									// Count
									workingEmployeeCounter++;
									workingEmployeeId = changedEmployee.Key;
								}

								// Build Message
								var addMessage = changedType.Key + " - "
												+ changedType.Value.ToString("0.0")
												+ " Tag" + (changedType.Value == 1 ? string.Empty : "e") + Environment.NewLine;

								workingStillAvailableMessage += ((ICacheBase<int, EmployeeData>)CacheManager.Instance.EmployeeCache).Get(changedEmployee.Key).FirstName + "  "
																+ ((ICacheBase<int, EmployeeData>)CacheManager.Instance.EmployeeCache).Get(changedEmployee.Key).LastName
																+ ": " + addMessage;
								workingStillAvailableMessageSingle += addMessage;

								// Set Flag
								workingStillAvailable = true;
							}
						}
					}

					// Asks only when some remaining amount exists and the setting
					// AskForRestHoliday is on. If the booked types are already the rest type, the
					// answer is taken as Yes without a dialog.
					if (workingStillAvailable && ((CacheManager)CacheManager.Instance).PrimeSettings.AskForRestHoliday)
					{
						if (vacation1.Type != controller.RestAbsenceType.Id || 
							(vacation2 != null && vacation2.Type != controller.RestAbsenceType.Id))
						{
							// Ask for using rest Vacation
							questionResultRest = MessageBox.Show(myParent,
								(workingEmployeeCounter > 1
									? workingStillAvailableMessage
									: workingStillAvailableMessageSingle)
								+ Environment.NewLine + "Möchten Sie Resturlaub anstatt Urlaub buchen?",
								"Resturlaub", MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						}
						else
						{
							// Rest Was selected allready
							questionResultRest = DialogResult.Yes;
						}

					}

					// Cancel on either question stops the booking. Otherwise the two Yes answers
					// become the overwrite and use-rest arguments.
					if (questionResultRest != DialogResult.Cancel)
					{
						// Create Data
						controller.AddAbsences(selection, vacation1, vacation2, questionResult == DialogResult.Yes,
												questionResultRest == DialogResult.Yes);
					}
				}

				// Get vacation info
				VacationToSelect = new List<AbsenceData>();
				// Read again after the change, whether or not AddAbsences ran.
				VacationToSelect.AddRange(controller.GetDayState(selection).Vacations.Values);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Applies changeType to the selection; when it holds finished days, it first asks whether
		/// those should be unlocked too.
		/// </summary>
		private void CheckForFinishAndChangeData(List<EmployeeDays> selection, string changeType)
		{
			try
			{
				// Check for finished days
				var questionResult = DialogResult.No;
				var dayState = controller.GetDayState(selection);

				// With no finished days the answer stays No, so the last argument below is false.
				if (dayState.IsFinishedCount > 0)
				{
					// Ask for Changes
					questionResult = MessageBox.Show(myParent,
													"Die von Ihnen gewählten Einträge beinhalten bereits abgeschlossene Tage?" +
													Environment.NewLine +
													"Möchten Sie diese auch freischalten?", "Freischalten?", MessageBoxButtons.YesNoCancel,
													MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				}

				// Check for changed
				if (questionResult != DialogResult.Cancel)
				{
					// Create Data
					controller.ChangeData(selection, changeType, false, questionResult == DialogResult.Yes);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion
	}
}
