/*
 * Drives the archive settings screen. It loads the current archive and schedule dates from the web
 * service and lets the caller set a new archive date and schedule. It then either saves them or
 * moves time records day by day into or out of the archive. ArchiveAction compares the new archive
 * date with the current one to choose between archiving, restoring, deleting the schedule or doing
 * nothing. The long steps run on one lazily created BackgroundWorker: its argument names the step,
 * and its result carries that step back so the completion handler raises the matching event. Since
 * the worker is shared, starting a second step while it is busy throws InvalidOperationException.
 */
using System;
using System.ComponentModel;
using Prime.Common;
using Prime.DataObjects;
using Prime.Exceptions;

namespace Prime.Client.Controller
{
	public class ArchiveSettingsController
	{
		public delegate void CalculateAffectedRecordsCompleteDelegate(int affectedRecords);

		public delegate void InitializationCompleteDelegate();

		public delegate void UpdateCompletedDelagate(bool succeeded);

		public delegate void UpdateProcessDelagate(int percentComplete);

		/// <summary>
		/// Passed as the worker argument and returned as its result, so DoWork and
		/// RunWorkerCompleted know which step ran.
		/// </summary>
		private enum WorkerProcess
		{
			Initialize, CalculateAffectedRecords, MoveRecords
		}

		/// <summary>
		/// Holds -1 until a calculation has run; AffectedRecords returns it unchanged.
		/// </summary>
		private int affectedRecordsInternal;
		private BackgroundWorker backGroundWorker;
		/// <summary>
		/// The MoveRecords loops check this between days, so a cancel from another thread takes
		/// effect after the day in progress.
		/// </summary>
		private bool cancelMoveRecords;
		private ArchiveSettingsData currentSettings;
		/// <summary>
		/// The three moveProcess dates hold the range being moved and the day reached, for progress
		/// and CurrentUpdateDate.
		/// </summary>
		private DateTime moveProcessCurrentDate;
		private DateTime moveProcessEndDate;
		private DateTime moveProcessStartDate;
		private DateTime? newArchiveDate;
		private DateTime? newScheduleDate;
		private bool recordsMoved;

		public ArchiveSettingsController()
		{
			affectedRecordsInternal = -1;
			currentSettings = new ArchiveSettingsData();
		}

		public event CalculateAffectedRecordsCompleteDelegate CalculateAffectedRecordsComplete;

		public event InitializationCompleteDelegate InitializationComplete;

		public event UpdateCompletedDelagate UpdateCompleted;

		public event UpdateProcessDelagate UpdateProcess;

		public int AffectedRecords => affectedRecordsInternal;

		public UpdateAction ArchiveAction
		{
			get
			{
				// With no new archive date, a cleared schedule date means the schedule is to be
				// removed; otherwise there is nothing to move.
				if (!NewArchiveDate.HasValue)
				{
					// Archive date should not be changed
					if (!NewScheduleDate.HasValue)
					{
						// User wants to remove schedule
						return UpdateAction.DeleteSchedule;
					}
					return UpdateAction.None;
				}

				if (!CurrentArchiveDate.HasValue)
				{
					// Archive works for the first time
					return UpdateAction.Archive;
				}

				// Compare new archive date with current
				if (NewArchiveDate.Value > CurrentArchiveDate)
				{
					return UpdateAction.Archive;
				}

				// An earlier new date moves records back out of the archive, e.g. a current date
				// 10 days after the new one gives Restore; equal dates give None.
				if (NewArchiveDate.Value < CurrentArchiveDate)
				{
					return UpdateAction.Restore;
				}

				return UpdateAction.None;
			}
		}

		public DateTime IgnoreLimit { get; set; }

		public DateTime? CurrentArchiveDate => currentSettings.Current;

		public DateTime CurrentUpdateDate => moveProcessCurrentDate;

		public DateTime? NewArchiveDate     
		{
			get
			{
				return newArchiveDate;
			}
			set
			{
				newArchiveDate = value;
			}
		}

		public DateTime? NewScheduleDate
		{
			get
			{
				return newScheduleDate;
			}
			set
			{
				newScheduleDate = value;
			}
		}

		public DateTime? PlannedArchiveDate => currentSettings.Planned;

		public DateTime? ScheduleDate => currentSettings.ScheduleDate;

		/// <summary>
		/// Created on first use with progress reporting enabled; all three async entry points share
		/// this instance and its handlers.
		/// </summary>
		private BackgroundWorker BackgroundWorker
		{
			get
			{
				if (backGroundWorker == null)
				{
					backGroundWorker = new BackgroundWorker {WorkerReportsProgress = true};
					backGroundWorker.DoWork += OnBackGroundWorkerDoWork;
					backGroundWorker.RunWorkerCompleted += OnBackGroundWorkerRunWorkerCompleted;
					backGroundWorker.ProgressChanged += OnBackGroundWorkerProgressChanged;
				}
				return backGroundWorker;
			}
		}

		public void CalculateAffectedRecordsAsync()
		{
			BackgroundWorker.RunWorkerAsync(WorkerProcess.CalculateAffectedRecords);
		}

		public bool CanSave()
		{
			// Saving needs a past archive date with a future schedule, as SaveSettings does.
			if (CanUpdate() && NewScheduleDate.HasValue && (NewScheduleDate.Value > DateTime.Now))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Compares with today's date, so a new archive date of today itself is rejected.
		/// </summary>
		public bool CanUpdate()
		{
			// Archive date is not null and is lass that current date
			if (NewArchiveDate.HasValue && (NewArchiveDate.Value < DateTime.Now.Date))
			{
				return true;
			}

			return false;
		}

		public void CancelUpdateRecords()
		{
			cancelMoveRecords = true;
		}

		/// <summary>
		/// Clears both pending dates before removing the schedule on the server, so ArchiveAction
		/// then reports DeleteSchedule.
		/// </summary>
		public void DeleteArchiveSchedule()
		{
			NewArchiveDate = null;
			NewScheduleDate = null;
			WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsDeleteSchedule();
		}

		public void Initialize()
		{
			DateTime firstValidDate = WebService.WebServiceCache.ValidDayService.GetFirstValidDay();
			IgnoreLimit = Caching.CacheManager.Instance.PrimeSettings.IgnoreMissingBookingsSince();
			// IgnoreLimit is capped at the first valid day: a setting on or after that day is
			// replaced by it.
			if (IgnoreLimit >= firstValidDate)
			{
				IgnoreLimit = firstValidDate;
			}
			currentSettings = WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsGet();

			// Pending dates start as the stored planned date and schedule, so SettingsChanged is
			// false right after loading.
			newArchiveDate = currentSettings.Planned;
			newScheduleDate = currentSettings.ScheduleDate;
		}

		public void InitializeAsync()
		{
			BackgroundWorker.RunWorkerAsync(WorkerProcess.Initialize);
		}

		/// <summary>
		/// For DeleteSchedule only the schedule removal is sent. Otherwise both dates must be set
		/// or InvalidOperationException is thrown. The update goes out only if one date differs
		/// from the stored current archive date or schedule, whereas SettingsChanged compares with
		/// the planned date.
		/// </summary>
		public void SaveSettings()
		{
			if (ArchiveAction == UpdateAction.DeleteSchedule)
			{
				WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsDeleteSchedule();
				return;
			}

			if (!newArchiveDate.HasValue)
			{
				throw new InvalidOperationException("Archive date cannot be null.");
			}

			if (!newScheduleDate.HasValue)
			{
				throw new InvalidOperationException("Schdule date cannot be null.");
			}

			if ((NewArchiveDate != CurrentArchiveDate) || (NewScheduleDate != ScheduleDate))
			{
				WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsUpdate(NewArchiveDate.Value,
					NewScheduleDate.Value);
			}
		}

		public bool SettingsChanged()
		{
			// Compares the pending dates with the planned date and schedule loaded by Initialize.
			return ((newArchiveDate != currentSettings.Planned) || (newScheduleDate != currentSettings.ScheduleDate));
		}

		/// <summary>
		/// Runs the move on the calling thread instead of the worker.
		/// </summary>
		public void UpdateRecords()
		{
			MoveRecords();
		}

		public void UpdateRecordsAsync()
		{
			BackgroundWorker.RunWorkerAsync(WorkerProcess.MoveRecords);
		}

		/// <summary>
		/// Progress is days done over days in the range: a 10-day range with 3 days done gives 100
		/// * 3 / 10 = 30. For a restore both spans are negative, so -300 / -10 also gives 30. A
		/// range of zero days reports 100.
		/// </summary>
		private int GetPercentageComplete()
		{
			TimeSpan fullDaySpan = moveProcessEndDate.Subtract(moveProcessStartDate);
			TimeSpan currentSpan = moveProcessCurrentDate.Subtract(moveProcessStartDate);

			return fullDaySpan.TotalDays != 0 ? 100 * (int)currentSpan.TotalDays / (int)fullDaySpan.TotalDays : 100;
		}

		/// <summary>
		/// Starts from the current archive date, or, when nothing has been archived yet, from the
		/// day of the earliest time record. NewArchiveDate must be set because its Value is read. A
		/// day that the service fails returns false at once, before the schedule is deleted.
		/// </summary>
		private bool MoveRecords()
		{
			cancelMoveRecords = false;
			if (CurrentArchiveDate == null)
			{
				var firstDate = WebService.WebServiceCache.ArchiveSettingsService.ArchiveGetMinTimeRecordDate();
				moveProcessStartDate = firstDate.Date;
			}
			else
			{
				moveProcessStartDate = CurrentArchiveDate.Value;
			}

			moveProcessCurrentDate = moveProcessStartDate;
			moveProcessEndDate = NewArchiveDate.Value;

			if (ArchiveAction == UpdateAction.Archive)
			{
				// Archiving walks forward and includes the new date: with the start 2 days before
				// it, three days are archived.
				while (!cancelMoveRecords && (moveProcessCurrentDate <= NewArchiveDate))
				{
					BackgroundWorker.ReportProgress(GetPercentageComplete());
					if (!WebService.WebServiceCache.ArchiveSettingsService.ArchiveArchiveTimeRecords(moveProcessCurrentDate))
					{
						return false;
					}

					moveProcessCurrentDate = moveProcessCurrentDate.AddDays(1);
				}
			}
			else if (ArchiveAction == UpdateAction.Restore)
			{
				// Restoring walks backward from the current archive date down to and including the
				// new date.
				while (!cancelMoveRecords && (moveProcessCurrentDate >= NewArchiveDate))
				{
					BackgroundWorker.ReportProgress(GetPercentageComplete());
					if (!WebService.WebServiceCache.ArchiveSettingsService.ArchiveRestoreTimeRecords(moveProcessCurrentDate))
					{
						return false;
					}

					moveProcessCurrentDate = moveProcessCurrentDate.AddDays(-1);
				}
			}

			// Delete archive settings only if we did all records
			WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsDeleteSchedule();
			return true;
		}

		private void OnBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; results go into fields that the completion handler reads.
			var process = (WorkerProcess)e.Argument;

			switch (process)
			{
				case WorkerProcess.Initialize:
					Initialize();
					break;
				case WorkerProcess.CalculateAffectedRecords:
					// Without a new date nothing would move, so 0 is stored without a service
					// call.
					affectedRecordsInternal = newArchiveDate != null ?
						WebService.WebServiceCache.ArchiveSettingsService.ArchiveSettingsGetAffectedRecords(newArchiveDate.Value) : 0;
					break;
				case WorkerProcess.MoveRecords:
					recordsMoved = MoveRecords();
					break;
			}

			// Handing the step back through Result lets the completion handler pick the event to
			// raise.
			e.Result = process;
		}

		private void OnBackGroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			RaiseUpdateProcess(e.ProgressPercentage);
		}

		/// <summary>
		/// Runs after DoWork returns, on the thread that started the worker when that thread has a
		/// synchronization context, such as a UI thread.
		/// </summary>
		private void OnBackGroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			var process = (WorkerProcess)e.Result;

			switch (process)
			{
				case WorkerProcess.Initialize:
					RaiseInitializationComplete();
					break;
				case WorkerProcess.CalculateAffectedRecords:
					RaiseCalculateAffectedRecordsComplete(affectedRecordsInternal);
					break;
				case WorkerProcess.MoveRecords:
					RaiseUpdateCompleted(recordsMoved);
					break;
			}
		}

		private void RaiseCalculateAffectedRecordsComplete(int affectedRecords)
		{
			if (CalculateAffectedRecordsComplete != null)
			{
				CalculateAffectedRecordsComplete(affectedRecords);
			}
		}

		private void RaiseInitializationComplete()
		{
			if (InitializationComplete != null)
			{
				InitializationComplete();
			}
		}

		private void RaiseUpdateCompleted(bool succeeded)
		{
			if (UpdateCompleted != null)
			{
				UpdateCompleted(succeeded);
			}
		}

		private void RaiseUpdateProcess(int percentComplete)
		{
			if (UpdateProcess != null)
			{
				UpdateProcess(percentComplete);
			}
		}
	}
}
