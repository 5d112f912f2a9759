/*
 * Holds one employee's day, or a summary over several days, as a set of flags, counts and nullable
 * time totals. A summary is built by creating an instance and calling Apply once for each day or
 * sub-summary. Apply adds the other instance's values into this one and re-derives each flag from
 * its count. Remove subtracts an instance applied earlier, so a summary can be updated when one
 * day changes. Nullable times are merged so that null means "no data" rather than zero, and come,
 * leave and break times are kept as running sums that are divided by ComeLeaveDayCount to give
 * averages.
 */
namespace Prime.Entities
{
    using System.Collections.Generic;
    using DataObjects;
    using System;

    /// <summary>
    /// Most flag and count pairs follow one rule in Apply and Remove: the count moves only when the
    /// other instance has the flag set, and the flag is then reset to count &gt; 0. For example, a
    /// day with ShouldBeFinished false but ShouldBeFinishedCount 1 adds nothing.
    /// </summary>
    public class PrimeDayDescription
    {
        /// <summary>
        /// Starts at -1 from the constructor; Apply overwrites it with the EmployeeId of whichever
        /// instance was applied last.
        /// </summary>
        public int EmployeeId { get; set; }

        /// <summary>
        /// Inclusive upper bound of Days, together with Date.
        /// </summary>
        public DateTime DateTo { get; set; }

        //bezikonfliktní záznamy, splňuje všechny znaky odpracovaného dne pokud neškodí dotyčnému zmeškání nebo není chráněn štíkem (viz. štítek)
        public bool IsFinished { get; set; }
        //bezikonfliktní záznamy + reálťák, splňuje všechny znaky odpracovaného dne pokud neškodí dotyčnému zmeškání nebo není chráněn štíkem (viz. štítek)
        public bool ShouldBeFinished { get; set; }
        /// <summary>
        /// Only its count is gated in Apply; the flag itself is recomputed from
        /// ShouldBeFinishedWithoutFinishedCount after every Apply, even when the applied day does
        /// not have the flag.
        /// </summary>
        public bool ShouldBeFinishedWithoutFinished { get; set; }
        public bool CouldBeFinished { get; set; }

        /// <summary>
        /// In a summary, these hold the sums of the matching counts of the applied instances whose
        /// flag was true.
        /// </summary>
        public int IsFinishedCount { get; set; }
        public int ShouldBeFinishedCount { get; set; }
        public int ShouldBeFinishedWithoutFinishedCount { get; set; }
        public int CouldBeFinishedCount { get; set; }
        /// <summary>
        /// DayCount is added in Apply and subtracted in Remove without any flag check.
        /// </summary>
        public int DayCount { get; set; }

        //pracovní den - Rosterka nebo pondělí až pátek pokud není rosterka
        public bool IsPossibleWorkDay { get; set; }
        /// <summary>
        /// Summed without a flag check, like PossibleWorkDayNoWorkFreeCount below;
        /// IsPossibleWorkDay and IsPossibleWorkDayNoWorkFree are then re-derived as count &gt; 0.
        /// </summary>
        public int PossibleWorkDayCount { get; set; }

        //pracovní den bez kontroly volna dle Rosterky
        public bool IsPossibleWorkDayNoWorkFree { get; set; }
        public int PossibleWorkDayNoWorkFreeCount { get; set; }

        //pracovní den - Rosterka nebo pondělí až pátek pokud není rosterka
        public bool IsActualWorkDay { get; set; }

        //reálný pracovní den
        public bool MustBeFinished { get; set; }
        /// <summary>
        /// A decimal count that is gated by MustBeFinished; the flag becomes MustBeFinishedCount
        /// &gt; 0.
        /// </summary>
        public decimal MustBeFinishedCount { get; set; }
        /// <summary>
        /// Summed without a flag check; IsActualWorkDay is derived as ActualWorkDayCount &gt; 0.
        /// </summary>
        public decimal ActualWorkDayCount { get; set; }

        //svátek (je v databázi)
        public bool IsHoliday { get; set; }
        /// <summary>
        /// IsHoliday is not merged directly; it is recomputed as ActualHolidays &gt; 0, and
        /// IsRestHoliday as ActualRestHolidays &gt; 0.
        /// </summary>
        public decimal ActualHolidays { get; set; }
        public bool IsRestHoliday { get; set; }
        public decimal ActualRestHolidays { get; set; }
        /// <summary>
        /// Apply and Remove read this but never set it; whether it is null decides how HolidayCount
        /// is merged.
        /// </summary>
        public string Holiday { get; set; }
        /// <summary>
        /// In Apply, while Holiday is null, this is replaced with 1 or 0 according to the applied
        /// day's Holiday text, rather than being added to.
        /// </summary>
        public decimal HolidayCount { get; set; }

        //record absence neřeší se Prime logikou
        public Dictionary<int, AbsenceData> Vacations { get; set; }
        /// <summary>
        /// Each absence total is added and subtracted field by field, with no flag check.
        /// </summary>
        public decimal AbsencesCount { get; set; }
        public decimal AbsencesCountFlexTime { get; set; }
        public decimal AbsencesCountExternalTime { get; set; }
        public decimal AbsencesCountHoliday { get; set; }
        public decimal AbsencesCountMissedTime { get; set; }
        public decimal AbsenceLegacyCountMissedTime { get; set; }
        public decimal TotalAbsencesCount { get; set; }
        /// <summary>
        /// Keyed by an integer absence type; Apply adds any missing key with 0 before adding the
        /// value, so totals accumulate for each type.
        /// </summary>
        public Dictionary<int, decimal> AbsencesByTypeCount { get; set; }

        //záznam dochazky nebo rosterka volna
        public bool IsWorkFree { get; set; }
        /// <summary>
        /// A decimal count gated by IsWorkFree in both Apply and Remove.
        /// </summary>
        public decimal IsWorkFreeCount { get; set; }

        /// <summary>
        /// First date of Days; Days is empty when Date is later than DateTo.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Set by the constructor and ORed in Apply, so one applied summary marks the whole
        /// aggregate; Remove never clears it.
        /// </summary>
        public bool IsSummary { get; set; }

        /// <summary>
        /// ValidByRules and IsWeekEnd are neither merged by Apply nor changed by Remove, so a
        /// summary keeps whatever was set on it directly.
        /// </summary>
        public bool ValidByRules { get; set; }
        public bool IsWeekEnd { get; set; }
        
        //pouze u Prime, přechod dne coresponduje s Refresh
        //čas prícho, čas odchodu a pocet minut pauzy. N
        public decimal? Come { get; set; }
        /// <summary>
        /// In a summary, Come, Leave and Break hold averages: the matching Store sum divided by
        /// ComeLeaveDayCount.
        /// </summary>
        public decimal? Leave { get; set; }
        public decimal? Break { get; set; }

        /// <summary>
        /// Running sums behind the averaged Come, Leave and Break; the first non-null value is
        /// stored unchanged and later values are added or subtracted.
        /// </summary>
        public decimal? ComeStore { get; set; }
        public decimal? LeaveStore { get; set; }
        public decimal? BreakStore { get; set; }

        /// <summary>
        /// Divisor for the Come, Leave and Break averages; when it reaches 0, those averages become
        /// 0 rather than null.
        /// </summary>
        public int ComeLeaveDayCount { get; set; }
        //celková délka času samotného
        public decimal? WorkDuration { get; set; }

        //plánovaný čas rozdíl, pokud není sestaven rostererd použije se dochanzkovy
        public decimal? WorkTime { get; set; }
        /// <summary>
        /// The Temp and TempOverride variants are merged by Apply and Remove exactly like their
        /// base fields.
        /// </summary>
        public decimal? WorkTimeTemp { get; set; }
        public decimal? WorkTimeTempOverride { get; set; }
        public decimal? WorkTimeDiff { get; set; }
        public decimal? WorkTimeDiffTemp { get; set; }
        public decimal? WorkTimeDiffTempOverride { get; set; }
        public decimal? TimeDurationDiff { get; set; }
        public decimal? TimeDurationDiffTemp { get; set; }
        public decimal? TimeDurationDiffTempOverride { get; set; }
        /// <summary>
        /// These three record counts are summed and subtracted without any flag check.
        /// </summary>
        public decimal TimeRecordCount { get; set; }
        public decimal TimeRecordTempCount { get; set; }
        public decimal TimeRecordTempOverrideCount { get; set; }
        //CUR - MUS
        public decimal? WorkTimeDiffNoFlex { get; set; }
        
        /// <summary>
        /// Like WorkTimeDiffNoFlex, these are merged with the null rule: null plus a value gives
        /// the value, and two values are added.
        /// </summary>
        public decimal? WorkTimeDiffNoFlexTemp { get; set; }
        public decimal? WorkTimeDiffNoFlexTempOverride { get; set; }
        public decimal? WorkTimeDiffNoExternal { get; set; }
        public decimal? WorkTimeDiffNoExternalTemp { get; set; }
        public decimal? WorkTimeDiffNoExternalTempOverride { get; set; }
        public decimal? WorkTimeDiffNoMissing { get; set; }
        public decimal? WorkTimeDiffNoMissingTemp { get; set; }
        public decimal? WorkTimeDiffNoMissingTempOverride { get; set; }
        /// <summary>
        /// The MustTime family is merged in Apply with the null rule and is reduced in Remove only
        /// when both sides have a value.
        /// </summary>
        public decimal? MustTimeGross { get; set; }
        public decimal? MustTime { get; set; }
        public decimal? MustTimeNoFlex { get; set; }
        public decimal? MustTimeNoExternal { get; set; }
        public decimal? MustTimeNoMissing { get; set; }

        /// <summary>
        /// Unlike the MustTime fields, the DiffTime values are not touched by Apply or Remove, so
        /// they keep only what was set directly.
        /// </summary>
        public decimal? DiffTime { get; set; }
        public decimal? DiffTimeNoFlex { get; set; }
        public decimal? DiffTimeNoExternal { get; set; }
        public decimal? DiffTimeNoMissing { get; set; }
        //platné z pohledu kontroly přechodu dne s tabulkou PrimeOfficeShopPeriod

        //persistent váhový štítek. 
        public bool IsValid { get; set; }
        //jsou častečne validní nebo conflictni
        public bool IsNoWarning { get; set; }
        /// <summary>
        /// Gated by IsValid in Apply and Remove; IsValid becomes IsValidCount &gt; 0.
        /// </summary>
        public int IsValidCount { get; set; }
        //jsou častečne validní nebo conflictni
        public int IsNoWarningCount { get; set; }

        /// <summary>
        /// IsAfterIgnore and IsBevoreEdit default to true and IsWithinArchiveLimit to false; Apply
        /// and Remove never change these three.
        /// </summary>
        public bool IsAfterIgnore { get; set; }
        public bool IsBevoreEdit { get; set; }
        public bool IsWithinArchiveLimit { get; set; }

        /// <summary>
        /// Creates a non-summary instance with the same defaults.
        /// </summary>
        public PrimeDayDescription() : this(false) { }

        /// <summary>
        /// Sets every count to 0 and creates both dictionaries, so Apply and Remove can iterate
        /// Vacations and AbsencesByTypeCount without null checks. All nullable time fields start as
        /// null, which the merge logic treats as "no data yet".
        /// </summary>
        public PrimeDayDescription(bool isSummary)
        {
            IsSummary = isSummary;
            EmployeeId = -1;
            Vacations = new Dictionary<int, AbsenceData>();
            IsFinishedCount = 0;
            ShouldBeFinishedWithoutFinishedCount = 0;
            DayCount = 0;
            IsValidCount = 0;
            IsNoWarningCount = 0;
            MustBeFinishedCount = 0;
            ShouldBeFinishedCount = 0;
            CouldBeFinishedCount = 0;
            IsWorkFreeCount = 0;
            TotalAbsencesCount = 0;
            AbsencesCount = 0;
            AbsencesCountFlexTime = 0;
            AbsencesCountExternalTime = 0;
            AbsencesCountHoliday = 0;
            AbsencesCountMissedTime = 0;
            AbsenceLegacyCountMissedTime = 0;
            IsAfterIgnore = true;
            IsBevoreEdit = true;
            IsWithinArchiveLimit = false;
            PossibleWorkDayNoWorkFreeCount = 0;
            PossibleWorkDayCount = 0;
            ActualWorkDayCount = 0;
            ComeLeaveDayCount = 0;
            ActualHolidays = 0;
            ActualRestHolidays = 0;
            AbsencesByTypeCount = new Dictionary<int, decimal>();
            TimeRecordCount = 0;
            TimeRecordTempCount = 0;
            TimeRecordTempOverrideCount = 0;
        }

        /// <summary>
        /// Builds a new list on each read, holding one entry per calendar day from Date to DateTo
        /// inclusive. For example, day 1 to day 3 gives three dates, and equal dates give one. The
        /// setter discards its value.
        /// </summary>
        public List<DateTime> Days
        {
            get
            {
                var days = new List<DateTime>();

                // AddDays(1) keeps the time of day of Date, so an entry is included only while it
                // is not later than DateTo, including its time.
                for (var dt = Date; dt <= DateTo; dt = dt.AddDays(1))
                    days.Add(dt);

                return days;
            }
            private set { }
        }

        /// <summary>
        /// Adds one day or summary into this aggregate. Nullable times are merged, counts are
        /// summed and flags are re-derived from their counts. Come, Leave and Break are re-averaged
        /// after ComeLeaveDayCount has been updated. Remove reverses most of this.
        /// </summary>
        public virtual void Apply(PrimeDayDescription dt)
        {
            // Null-aware sum used for every nullable time field: if this side is null it takes
            // dt's value, if dt is null it keeps its own, and otherwise it adds them. For example,
            // MustTime null, then 480 applied gives 480, then 450 applied gives 930.
            MustTimeGross = MustTimeGross == null ? dt.MustTimeGross : (dt.MustTimeGross == null ? MustTimeGross : MustTimeGross + dt.MustTimeGross);
            MustTime = MustTime == null ? dt.MustTime : (dt.MustTime == null ? MustTime : MustTime + dt.MustTime);
            MustTimeNoFlex = MustTimeNoFlex == null ? dt.MustTimeNoFlex : (dt.MustTimeNoFlex == null ? MustTimeNoFlex : MustTimeNoFlex + dt.MustTimeNoFlex);
            MustTimeNoExternal = MustTimeNoExternal == null ? dt.MustTimeNoExternal : (dt.MustTimeNoExternal == null ? MustTimeNoExternal : MustTimeNoExternal + dt.MustTimeNoExternal);
            MustTimeNoMissing = MustTimeNoMissing == null ? dt.MustTimeNoMissing : (dt.MustTimeNoMissing == null ? MustTimeNoMissing : MustTimeNoMissing + dt.MustTimeNoMissing);
            WorkTime = WorkTime == null ? dt.WorkTime : (dt.WorkTime == null ? WorkTime : WorkTime + dt.WorkTime);
            
            TimeDurationDiff = TimeDurationDiff == null ? dt.TimeDurationDiff : (dt.TimeDurationDiff == null ? TimeDurationDiff : TimeDurationDiff + dt.TimeDurationDiff);
            WorkTimeDiff = WorkTimeDiff == null ? dt.WorkTimeDiff : (dt.WorkTimeDiff == null ? WorkTimeDiff : WorkTimeDiff + dt.WorkTimeDiff);

            WorkTimeDiffNoFlex = WorkTimeDiffNoFlex == null ? dt.WorkTimeDiffNoFlex : (dt.WorkTimeDiffNoFlex == null ? WorkTimeDiffNoFlex : WorkTimeDiffNoFlex + dt.WorkTimeDiffNoFlex);
            WorkTimeDiffNoExternal = WorkTimeDiffNoExternal == null ? dt.WorkTimeDiffNoExternal : (dt.WorkTimeDiffNoExternal == null ? WorkTimeDiffNoExternal : WorkTimeDiffNoExternal + dt.WorkTimeDiffNoExternal);
            WorkTimeDiffNoMissing = WorkTimeDiffNoMissing == null ? dt.WorkTimeDiffNoMissing : (dt.WorkTimeDiffNoMissing == null ? WorkTimeDiffNoMissing : WorkTimeDiffNoMissing + dt.WorkTimeDiffNoMissing);

            WorkTimeTemp = WorkTimeTemp == null ? dt.WorkTimeTemp : (dt.WorkTimeTemp == null ? WorkTimeTemp : WorkTimeTemp + dt.WorkTimeTemp);
            TimeDurationDiffTemp = TimeDurationDiffTemp == null ? dt.TimeDurationDiffTemp : (dt.TimeDurationDiffTemp == null ? TimeDurationDiffTemp : TimeDurationDiffTemp + dt.TimeDurationDiffTemp);
            WorkTimeDiffTemp = WorkTimeDiffTemp == null ? dt.WorkTimeDiffTemp : (dt.WorkTimeDiffTemp == null ? WorkTimeDiffTemp : WorkTimeDiffTemp + dt.WorkTimeDiffTemp);
            
            WorkTimeDiffNoFlexTemp = WorkTimeDiffNoFlexTemp == null ? dt.WorkTimeDiffNoFlexTemp : (dt.WorkTimeDiffNoFlexTemp == null ? WorkTimeDiffNoFlexTemp : WorkTimeDiffNoFlexTemp + dt.WorkTimeDiffNoFlexTemp);
            WorkTimeDiffNoExternalTemp = WorkTimeDiffNoExternalTemp == null ? dt.WorkTimeDiffNoExternalTemp : (dt.WorkTimeDiffNoExternalTemp == null ? WorkTimeDiffNoExternalTemp : WorkTimeDiffNoExternalTemp + dt.WorkTimeDiffNoExternalTemp);
            WorkTimeDiffNoMissingTemp = WorkTimeDiffNoMissingTemp == null ? dt.WorkTimeDiffNoMissingTemp : (dt.WorkTimeDiffNoMissingTemp == null ? WorkTimeDiffNoMissingTemp : WorkTimeDiffNoMissingTemp + dt.WorkTimeDiffNoMissingTemp);
            WorkTimeTempOverride = WorkTimeTempOverride == null ? dt.WorkTimeTempOverride : (dt.WorkTimeTempOverride == null ? WorkTimeTempOverride : WorkTimeTempOverride + dt.WorkTimeTempOverride);

            TimeDurationDiffTempOverride = TimeDurationDiffTempOverride == null ? dt.TimeDurationDiffTempOverride : (dt.TimeDurationDiffTempOverride == null ? TimeDurationDiffTempOverride : TimeDurationDiffTempOverride + dt.TimeDurationDiffTempOverride);
            WorkTimeDiffTempOverride = WorkTimeDiffTempOverride == null ? dt.WorkTimeDiffTempOverride : (dt.WorkTimeDiffTempOverride == null ? WorkTimeDiffTempOverride : WorkTimeDiffTempOverride + dt.WorkTimeDiffTempOverride);

            WorkTimeDiffNoFlexTempOverride = WorkTimeDiffNoFlexTempOverride == null ? dt.WorkTimeDiffNoFlexTempOverride : (dt.WorkTimeDiffNoFlexTempOverride == null ? WorkTimeDiffNoFlexTempOverride : WorkTimeDiffNoFlexTempOverride + dt.WorkTimeDiffNoFlexTempOverride);
            WorkTimeDiffNoExternalTempOverride = WorkTimeDiffNoExternalTempOverride == null ? dt.WorkTimeDiffNoExternalTempOverride : (dt.WorkTimeDiffNoExternalTempOverride == null ? WorkTimeDiffNoExternalTempOverride : WorkTimeDiffNoExternalTempOverride + dt.WorkTimeDiffNoExternalTempOverride);
            WorkTimeDiffNoMissingTempOverride = WorkTimeDiffNoMissingTempOverride == null ? dt.WorkTimeDiffNoMissingTempOverride : (dt.WorkTimeDiffNoMissingTempOverride == null ? WorkTimeDiffNoMissingTempOverride : WorkTimeDiffNoMissingTempOverride + dt.WorkTimeDiffNoMissingTempOverride);
 
            // WorkDuration follows the same null-aware sum as the time fields above.
            WorkDuration = WorkDuration == null ? dt.WorkDuration : (dt.WorkDuration == null ? WorkDuration : WorkDuration + dt.WorkDuration);

            // Merges absences by key; an entry whose key is already present keeps its current
            // value, so the first applied day wins for a duplicate key.
            foreach (var item in dt.Vacations)
            {
                if(!Vacations.ContainsKey(item.Key))
                    Vacations.Add(item.Key, item.Value);
            }
               
            // Only a work-free day adds its count; the flag then reflects the new total.
            if (dt.IsWorkFree)
            {
                IsWorkFreeCount += dt.IsWorkFreeCount;
                IsWorkFree = IsWorkFreeCount > 0;
            }

            // While this Holiday is null, HolidayCount is set to 1 if dt names a holiday and to 0
            // if it does not, instead of being added to. HolidayCount grows by dt.HolidayCount
            // only once Holiday is non-null.
            if (Holiday == null)
                HolidayCount = string.IsNullOrEmpty(dt.Holiday) ? 0 : 1;
            else if (!string.IsNullOrEmpty(dt.Holiday))
                HolidayCount += dt.HolidayCount;

            // Same gated pattern for ShouldBeFinished, MustBeFinished, IsFinished,
            // ShouldBeFinishedWithoutFinished and CouldBeFinished.
            if (dt.ShouldBeFinished)
            {
                ShouldBeFinishedCount += dt.ShouldBeFinishedCount;
                ShouldBeFinished = ShouldBeFinishedCount > 0;
            }

            if (dt.MustBeFinished)
            {
                MustBeFinishedCount += dt.MustBeFinishedCount;
                MustBeFinished = MustBeFinishedCount > 0;
            }

            // Only the count changes here; IsFinished is derived after all the finish counts are
            // updated.
            if (dt.IsFinished)
            {
                IsFinishedCount += dt.IsFinishedCount;
            }

            if(dt.ShouldBeFinishedWithoutFinished)
            {
                ShouldBeFinishedWithoutFinishedCount += dt.ShouldBeFinishedWithoutFinishedCount;
            }

            if (dt.CouldBeFinished)
            {
                CouldBeFinishedCount += dt.CouldBeFinishedCount;
                CouldBeFinished = CouldBeFinishedCount > 0;
            }

            // Recomputed on every call, whatever dt's flags are.
            ShouldBeFinishedWithoutFinished = ShouldBeFinishedWithoutFinishedCount > 0;
            // The aggregate counts as finished only if some day is finished and no day should
            // still be finished. For example, IsFinishedCount 3 with ShouldBeFinishedCount 1 gives
            // false.
            IsFinished = IsFinishedCount > 0 && ShouldBeFinishedCount == 0;

            if (dt.IsValid)
            {
                IsValidCount += dt.IsValidCount;
                IsValid = IsValidCount > 0;
            }

            if (dt.IsNoWarning)
            {
                IsNoWarningCount += dt.IsNoWarningCount;
                IsNoWarning = IsNoWarningCount > 0;
            }

            // Plain sums, with no flag check.
            DayCount += dt.DayCount;
            AbsencesCount += dt.AbsencesCount;
            AbsencesCountFlexTime += dt.AbsencesCountFlexTime;
            AbsencesCountExternalTime += dt.AbsencesCountExternalTime;
            AbsencesCountHoliday += dt.AbsencesCountHoliday;
            AbsencesCountMissedTime += dt.AbsencesCountMissedTime;
            AbsenceLegacyCountMissedTime += dt.AbsenceLegacyCountMissedTime;
            TotalAbsencesCount += dt.TotalAbsencesCount;

            // Adds a missing type key with 0 first so the += below cannot fail on an unknown key.
            foreach (var item in dt.AbsencesByTypeCount)
            {
                if (!AbsencesByTypeCount.ContainsKey(item.Key))
                    AbsencesByTypeCount.Add(item.Key, 0);

                AbsencesByTypeCount[item.Key] += item.Value;
            }

            // These day counts are summed before the flags below are derived from them, and
            // ComeLeaveDayCount must be updated before the averages at the end of the method.
            PossibleWorkDayNoWorkFreeCount += dt.PossibleWorkDayNoWorkFreeCount;
            PossibleWorkDayCount += dt.PossibleWorkDayCount;
            ActualWorkDayCount += dt.ActualWorkDayCount;
            ComeLeaveDayCount += dt.ComeLeaveDayCount;
            ActualHolidays += dt.ActualHolidays;
            ActualRestHolidays += dt.ActualRestHolidays;

            // Each flag is re-derived from its summed count, so the flags of the applied day are
            // not copied directly.
            IsPossibleWorkDay = PossibleWorkDayCount > 0;
            IsPossibleWorkDayNoWorkFree = PossibleWorkDayNoWorkFreeCount > 0;
            IsActualWorkDay = ActualWorkDayCount > 0 ;
            IsHoliday = ActualHolidays > 0;
            IsRestHoliday = ActualRestHolidays > 0;
            // Overwritten on every call, so the aggregate takes the last applied employee.
            EmployeeId = dt.EmployeeId;

            TimeRecordCount += dt.TimeRecordCount;
            TimeRecordTempCount += dt.TimeRecordTempCount;
            TimeRecordTempOverrideCount += dt.TimeRecordTempOverrideCount;

            // A summary stays a summary once any summary has been applied.
            IsSummary = IsSummary || dt.IsSummary;

            // The first non-null Come is taken as-is. Later ones are added to ComeStore and
            // averaged over the already updated ComeLeaveDayCount. For example, day one with Come
            // 8 and day two with Come 9, each with ComeLeaveDayCount 1, give ComeStore 17, count 2
            // and Come 8.5.
            if (Come == null)
            {
                ComeStore = dt.Come;
                Come = dt.Come;
            }
            else if (dt.Come != null)
            {
                ComeStore = ComeStore + dt.Come;

                Come = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)ComeStore) / ComeLeaveDayCount;
            }


            // Leave is averaged the same way as Come, using LeaveStore.
            if (Leave == null)
            {
                LeaveStore = dt.Leave;
                Leave = dt.Leave;
            }
            else if (dt.Leave != null)
            {
                LeaveStore = LeaveStore + dt.Leave;

                Leave = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)LeaveStore) / ComeLeaveDayCount;
            }
            
            // Break is averaged the same way, using BreakStore.
            if (Break == null)
            {
                BreakStore = dt.Break;
                Break = dt.Break;
            }
            else if (dt.Break != null)
            {
                BreakStore = BreakStore + dt.Break;

                // If ComeLeaveDayCount is 0, the average is set to 0 rather than dividing.
                Break = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)BreakStore) / ComeLeaveDayCount;
            }
        }

        /// <summary>
        /// Subtracts an instance that was applied before, so an aggregate can drop or replace one
        /// day. Time fields, counts, flags and the Come, Leave and Break averages are updated in
        /// the same groups as in Apply.
        /// </summary>
        public virtual void Remove(PrimeDayDescription dt)
        {
            // Each time field is reduced only when both sides have a value; a null field stays
            // null. For example, WorkTime 930 minus a day of 450 gives 480.
            if(MustTimeGross != null)
                if (dt.MustTimeGross != null)
                    MustTimeGross -= dt.MustTimeGross.Value;

            if (MustTime != null)
                if (dt.MustTime != null)
                    MustTime -= dt.MustTime.Value;

            if (MustTimeNoFlex != null)
                if (dt.MustTimeNoFlex != null)
                    MustTimeNoFlex -= dt.MustTimeNoFlex.Value;

            if (MustTimeNoExternal != null)
                if (dt.MustTimeNoExternal != null)
                    MustTimeNoExternal -= dt.MustTimeNoExternal.Value;

            if (MustTimeNoMissing != null)
                if (dt.MustTimeNoMissing != null)
                    MustTimeNoMissing -= dt.MustTimeNoMissing.Value;
            
            if (WorkTime != null)
                if (dt.WorkTime != null)
                    WorkTime -= dt.WorkTime.Value;

            if (TimeDurationDiff != null)
                if (dt.TimeDurationDiff != null)
                    TimeDurationDiff -= dt.TimeDurationDiff.Value;

            if (WorkTimeDiff != null)
                if (dt.WorkTimeDiff != null)
                    WorkTimeDiff -= dt.WorkTimeDiff.Value;

            if (WorkTimeDiffNoFlex != null)
                if (dt.WorkTimeDiffNoFlex != null)
                    WorkTimeDiffNoFlex -= dt.WorkTimeDiffNoFlex.Value;

            if (WorkTimeDiffNoExternal != null)
                if (dt.WorkTimeDiffNoExternal != null)
                    WorkTimeDiffNoExternal -= dt.WorkTimeDiffNoExternal.Value;

            if (WorkTimeDiffNoMissing != null)
                if (dt.WorkTimeDiffNoMissing != null)
                    WorkTimeDiffNoMissing -= dt.WorkTimeDiffNoMissing.Value;

            if (WorkTimeTemp != null)
                if (dt.WorkTimeTemp != null)
                    WorkTimeTemp -= dt.WorkTimeTemp.Value;

            if (TimeDurationDiffTemp != null)
                if (dt.TimeDurationDiffTemp != null)
                    TimeDurationDiffTemp -= dt.TimeDurationDiffTemp.Value;

            if (WorkTimeDiffTemp != null)
                if (dt.WorkTimeDiffTemp != null)
                    WorkTimeDiffTemp -= dt.WorkTimeDiffTemp.Value;

            if (WorkTimeDiffNoFlexTemp != null)
                if (dt.WorkTimeDiffNoFlexTemp != null)
                    WorkTimeDiffNoFlexTemp -= dt.WorkTimeDiffNoFlexTemp.Value;

            if (WorkTimeDiffNoExternalTemp != null)
                if (dt.WorkTimeDiffNoExternalTemp != null)
                    WorkTimeDiffNoExternalTemp -= dt.WorkTimeDiffNoExternalTemp.Value;

            if (WorkTimeDiffNoMissingTemp != null)
                if (dt.WorkTimeDiffNoMissingTemp != null)
                    WorkTimeDiffNoMissingTemp -= dt.WorkTimeDiffNoMissingTemp.Value;


            if (WorkTimeTempOverride != null)
                if (dt.WorkTimeTempOverride != null)
                    WorkTimeTempOverride -= dt.WorkTimeTempOverride.Value;

            if (TimeDurationDiffTempOverride != null)
                if (dt.TimeDurationDiffTempOverride != null)
                    TimeDurationDiffTempOverride -= dt.TimeDurationDiffTempOverride.Value;

            if (WorkTimeDiffTempOverride != null)
                if (dt.WorkTimeDiffTempOverride != null)
                    WorkTimeDiffTempOverride -= dt.WorkTimeDiffTempOverride.Value;

            if (WorkTimeDiffNoFlexTempOverride != null)
                if (dt.WorkTimeDiffNoFlexTempOverride != null)
                    WorkTimeDiffNoFlexTempOverride -= dt.WorkTimeDiffNoFlexTempOverride.Value;

            if (WorkTimeDiffNoExternalTempOverride != null)
                if (dt.WorkTimeDiffNoExternalTempOverride != null)
                    WorkTimeDiffNoExternalTempOverride -= dt.WorkTimeDiffNoExternalTempOverride.Value;

            if (WorkTimeDiffNoMissingTempOverride != null)
                if (dt.WorkTimeDiffNoMissingTempOverride != null)
                    WorkTimeDiffNoMissingTempOverride -= dt.WorkTimeDiffNoMissingTempOverride.Value;

            if (WorkDuration != null)
                if (dt.WorkDuration != null)
                    WorkDuration -= dt.WorkDuration.Value;

            // Removes absences by key whatever their value; a key not present is ignored by
            // Dictionary.Remove.
            foreach (var item in dt.Vacations)
            {
              Vacations.Remove(item.Key);
            }

            // Mirrors Apply: the count is reduced only if dt is work-free, and the flag follows
            // the remaining count.
            if (dt.IsWorkFree)
            {
                IsWorkFreeCount -= dt.IsWorkFreeCount;
                IsWorkFree = IsWorkFreeCount > 0;
            }

            // HolidayCount is reduced only when this Holiday is non-null and dt names a holiday.
            if (Holiday != null && !string.IsNullOrEmpty(dt.Holiday))
                HolidayCount -= dt.HolidayCount;


            // Here IsFinished depends only on IsFinishedCount, while in Apply it also requires
            // ShouldBeFinishedCount to be zero.
            if (dt.IsFinished)
            {
                IsFinishedCount -= dt.IsFinishedCount;
                IsFinished = IsFinishedCount > 0;
            }
            if(dt.ShouldBeFinishedWithoutFinished)
            {
                ShouldBeFinishedWithoutFinishedCount -= dt.ShouldBeFinishedWithoutFinishedCount;
                ShouldBeFinishedWithoutFinished = ShouldBeFinishedWithoutFinishedCount > 0;
            }

            if (dt.ShouldBeFinished)
            {
                ShouldBeFinishedCount -= dt.ShouldBeFinishedCount;
                ShouldBeFinished = ShouldBeFinishedCount > 0;
            }

            if (dt.CouldBeFinished)
            {
                CouldBeFinishedCount -= dt.CouldBeFinishedCount;
                CouldBeFinished = CouldBeFinishedCount > 0;
            }

            if (dt.IsValid)
            {
                IsValidCount -= dt.IsValidCount;
                IsValid = IsValidCount > 0;
            }

            if (dt.IsNoWarning)
            {
                IsNoWarningCount -= dt.IsNoWarningCount;
                IsNoWarning = IsNoWarningCount > 0;
            }

            if (dt.MustBeFinished)
            {
                MustBeFinishedCount -= dt.MustBeFinishedCount;
                MustBeFinished = MustBeFinishedCount > 0;
            }

            // Counts are subtracted without a flag check, matching the plain sums in Apply.
            DayCount -= dt.DayCount;
            AbsencesCount -= dt.AbsencesCount;
            AbsencesCountFlexTime -= dt.AbsencesCountFlexTime;
            AbsencesCountExternalTime -= dt.AbsencesCountExternalTime;
            AbsencesCountHoliday -= dt.AbsencesCountHoliday;
            AbsencesCountMissedTime -= dt.AbsencesCountMissedTime;
            AbsenceLegacyCountMissedTime -= dt.AbsenceLegacyCountMissedTime;
            TotalAbsencesCount -= dt.TotalAbsencesCount;

            // Uses the indexer directly, so every type key in dt must already exist here, as an
            // earlier Apply of dt ensures; otherwise it throws KeyNotFoundException.
            foreach (var item in dt.AbsencesByTypeCount)
                AbsencesByTypeCount[item.Key] -= item.Value;

            // Day counts are reduced before the flags are re-derived and before the averages below
            // use ComeLeaveDayCount.
            PossibleWorkDayCount -= dt.PossibleWorkDayCount;
            PossibleWorkDayNoWorkFreeCount -= dt.PossibleWorkDayNoWorkFreeCount;
            ActualWorkDayCount -= dt.ActualWorkDayCount;
            ComeLeaveDayCount -= dt.ComeLeaveDayCount;
            ActualHolidays -= dt.ActualHolidays;
            ActualRestHolidays -= dt.ActualRestHolidays;
            
            IsPossibleWorkDayNoWorkFree = PossibleWorkDayNoWorkFreeCount > 0;
            IsPossibleWorkDay = PossibleWorkDayCount > 0;
            IsActualWorkDay = ActualWorkDayCount > 0 ;
            IsHoliday = ActualHolidays > 0 ;
            IsRestHoliday = ActualRestHolidays > 0;

            // Record counts are reduced without a flag check.
            TimeRecordCount -= dt.TimeRecordCount;
            TimeRecordTempCount -= dt.TimeRecordTempCount; //nenullovat na zacatku Refreshe
            TimeRecordTempOverrideCount -= dt.TimeRecordTempOverrideCount;

            // The removed Come is taken out of ComeStore and the average is taken over the reduced
            // ComeLeaveDayCount. For example, ComeStore 17 over 2 days minus a day with Come 9
            // leaves 8 over 1 day, so Come is 8. When the count reaches 0, Come is set to 0.
            if (Come == null)
            {
                ComeStore = dt.Come;
                Come = dt.Come;

            }
            else if (dt.Come != null)
            {
                ComeStore = ComeStore - dt.Come;

                Come = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)ComeStore) / ComeLeaveDayCount;
            }

            // Leave is reduced the same way as Come, using LeaveStore.
            if (Leave == null)
            {
                LeaveStore = dt.Leave;
                Leave = dt.Leave;

            }
            else if (dt.Leave != null)
            {
                LeaveStore = LeaveStore - dt.Leave;

                Leave = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)LeaveStore) / ComeLeaveDayCount;
            }

            // Break is reduced the same way, using BreakStore.
            if (Break == null)
            {
                BreakStore = dt.Break;
                Break = dt.Break;
            }
            else if (dt.Break != null)
            {
                BreakStore = BreakStore - dt.Break;

                Break = ComeLeaveDayCount == 0 ? (decimal?)0 : ((decimal?)BreakStore) / ComeLeaveDayCount;
            }
        }
    }
}
