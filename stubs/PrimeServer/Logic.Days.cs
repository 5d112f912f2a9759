// Stand-in for the Prime application server, written from this repository's callers (the client's FormCreateAbsences,
// PrimeDayClientHelper and ArchiveSettingsController, Prime.Common's DayController, Prime.GenericReporting's GarritixReport2Controller): global
// absences and work-free days, finishing days, the first valid booking day, the sum of the daily statistics.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>
        /// Absences (vacationIsAbsence) or work-free days for every listed employee over vacation1's days: what lies
        /// in those days is overridden (absences are cut, work-free days removed) and vacation1, with vacation2 for a
        /// half day, is stored per employee; with delete only the entries of the chosen kind are cut. Saving answers
        /// MustReload and stores nothing when an employee not in listOfEmployeesToOverride has entries in those days
        /// (they came after the form looked). setRest is not used by any caller (always false) and sets nothing.
        /// </summary>
        public GlobalVacationInsertResult AbsenceService_ChangeGlobalVacation(int callingEmployee, bool vacationIsAbsence,
            AbsenceData vacation1, AbsenceData vacation2, BinarySerializableListBase<int> employeeList, BinarySerializableListBase<int> listOfEmployeesToOverride,
            bool delete, bool setRest)
        {
            DateTime from = vacation1.Von.Date, to = vacation1.Bis.Date;
            var employees = employeeList == null ? new List<int>() : (List<int>)employeeList;
            var overridden = listOfEmployeesToOverride == null ? new List<int>() : (List<int>)listOfEmployeesToOverride;
            bool HasAbsence(int employee) => store.All<AbsenceData>().Any(a => a.MitarbeiterId == employee && a.Von.Date <= to && a.Bis.Date >= from);
            bool HasFreeDay(int employee) => store.All<WorkFreeDayData>().Any(f => f.MitarbeiterId == employee && f.Datum.Date >= from && f.Datum.Date <= to);
            if (!delete && employees.Any(e => !overridden.Contains(e) && (HasAbsence(e) || HasFreeDay(e)))) return GlobalVacationInsertResult.MustReload;

            foreach (var employee in employees)
            {
                if (vacationIsAbsence || !delete) CutAbsences(employee, from, to);
                if (!vacationIsAbsence || !delete) RemoveKeylessRows<WorkFreeDayData>(f => f.MitarbeiterId == employee && f.Datum.Date >= from && f.Datum.Date <= to);
                if (delete) continue;
                if (!vacationIsAbsence)
                    for (var day = from; day <= to; day = day.AddDays(1)) store.Insert(new WorkFreeDayData { MitarbeiterId = employee, Datum = day });
                else
                    foreach (var vacation in new[] { vacation1, vacation2 }.Where(v => v != null && v.Type != -1))
                    {
                        var absence = (AbsenceData)vacation.Clone();
                        absence.Id = 0;
                        absence.MitarbeiterId = employee;
                        absence.Von = from;
                        absence.Bis = to;
                        absence.Notiz = absence.Notiz ?? string.Empty;
                        absence.DateCreated = DateTime.Now;
                        store.Insert(absence);
                    }
            }
            return GlobalVacationInsertResult.Success;
        }

        /// <summary>Absences of the employee lose the days from..to: inside ones are deleted, others shortened or split.</summary>
        void CutAbsences(int employee, DateTime from, DateTime to)
        {
            foreach (var absence in store.All<AbsenceData>().Where(a => a.MitarbeiterId == employee && a.Von.Date <= to && a.Bis.Date >= from))
            {
                if (absence.Von.Date < from && absence.Bis.Date > to)
                {
                    var after = (AbsenceData)absence.Clone();
                    after.Id = 0;
                    after.Von = to.AddDays(1);
                    store.Insert(after);
                }
                if (absence.Von.Date < from) absence.Bis = from.AddDays(-1);
                else if (absence.Bis.Date > to) absence.Von = to.AddDays(1);
                else store.Delete(typeof(AbsenceData), absence.Id);
            }
        }

        /// <summary>Removes the rows of a type without key that match. DataStore.Remove tells such rows apart by their
        /// references alone (WorkFreeDayData: MitarbeiterId, not Datum), so all rows go and the others come back.</summary>
        void RemoveKeylessRows<T>(Func<T, bool> match) where T : class
        {
            var rows = store.All<T>();
            if (!rows.Any(match)) return;
            foreach (var row in rows) store.Remove(row);
            foreach (var row in rows.Where(r => !match(r))) store.Insert(row);
        }

        /// <summary>DayController's changes of work-free days, booking releases and switched-off warnings: each batch
        /// holds (day, employee) pairs, its deleted days are removed and its new days stored.</summary>
        public void AbsenceService_BatchUpdateValidWarningWorkfree(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> workFreeDayRequest,
            BatchUpdateRequestBinarySerializable<TupleDateTimeInt> validDaysRequest, BatchUpdateRequestBinarySerializable<TupleDateTimeInt> noWarningDaysRequest)
        {
            ChangeDays(workFreeDayRequest, w => new TupleDateTimeInt(w.Datum.Date, w.MitarbeiterId), t => new WorkFreeDayData { MitarbeiterId = t.Item2, Datum = t.Item1 });
            ChangeDays(validDaysRequest, v => new TupleDateTimeInt(v.Day.Date, v.EmployeeId), t => new ValidBookingDaysData { EmployeeId = t.Item2, Day = t.Item1 });
            ChangeDays(noWarningDaysRequest, n => new TupleDateTimeInt(n.Day.Date, n.EmployeeId), t => new NoWarningBookingDaysData { EmployeeId = t.Item2, Day = t.Item1 });
        }

        void ChangeDays<T>(BatchUpdateRequestBinarySerializable<TupleDateTimeInt> request, Func<T, TupleDateTimeInt> day, Func<TupleDateTimeInt, T> row) where T : class
        {
            RemoveKeylessRows<T>(r => request.DeletedObjects.Contains(day(r)));
            foreach (var t in request.NewObjects) store.Insert(row(t));
        }

        /// <summary>
        /// Finishes the days (FinishedBookingDaysData) except: days with unsaved bookings (TempZeiteintragData) come
        /// back as ErrorDays, days without bookings as OverrideDays unless forced.
        /// </summary>
        public FinishDayResponse FinishedDayService_FinishSelection(List<EmployeeDays> requests, bool force)
        {
            var response = new FinishDayResponse { ErrorDays = new List<EmployeeDays>(), OverrideDays = new List<EmployeeDays>() };
            foreach (var request in requests ?? new List<EmployeeDays>())
            {
                var errors = new EmployeeDays { EmployeeId = request.EmployeeId };
                var empty = new EmployeeDays { EmployeeId = request.EmployeeId };
                foreach (var day in (request.Days ?? new List<DateTime>()).Select(d => d.Date).Distinct())
                {
                    if (store.All<TempZeiteintragData>().Any(t => t.MitarbeiterId == request.EmployeeId && t.Datum.Date == day)) errors.Days.Add(day);
                    else if (!force && !store.All<ZeitEintragData>().Any(z => z.MitarbeiterId == request.EmployeeId && z.Datum.Date == day)) empty.Days.Add(day);
                    else
                    {
                        store.Insert(new FinishedBookingDaysData { EmployeeId = request.EmployeeId, Day = day });
                        RemoveKeylessRows<UnfinishedBookingDaysData>(u => u.EmployeeId == request.EmployeeId && u.Day.Date == day);
                    }
                }
                if (errors.Days.Count > 0) response.ErrorDays.Add(errors);
                if (empty.Days.Count > 0) response.OverrideDays.Add(empty);
            }
            return response;
        }

        /// <summary>The earliest day released for booking of any employee; without one there is no limit (MaxValue).</summary>
        public DateTime ValidDayService_GetFirstValidDay()
        {
            var days = store.All<ValidBookingDaysData>();
            return days.Count == 0 ? DateTime.MaxValue.Date : days.Min(d => d.Day.Date);
        }

        /// <summary>Distance and extra costs of the employee's daily statistics in the date range, added up.</summary>
        public GasDayStatsData GasDayStatsService_GetSumByDateRangeEmployeeId(DateTime dateFrom, DateTime dateTo, int i)
        {
            var rows = store.All<GasDayStatsData>().Where(g => g.EmployeeId == i && g.WorkDate.Date >= dateFrom.Date && g.WorkDate.Date <= dateTo.Date).ToList();
            return new GasDayStatsData
            {
                EmployeeId = i, WorkDate = dateFrom.Date, Note = string.Empty,
                DrivenDistance = rows.Sum(g => g.DrivenDistance ?? 0), AdditionalCosts = rows.Sum(g => g.AdditionalCosts ?? 0)
            };
        }
    }
}
