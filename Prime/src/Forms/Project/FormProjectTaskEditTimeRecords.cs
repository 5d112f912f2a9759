/*
 * Edits one booked time entry: it either rewrites the entry's description, billable flag, pay
 * scale field and, optionally, its task, or it splits part of the entry's minutes off into a new
 * entry. The upper edit control shows the current entry read-only and the lower one holds the new
 * values. The split checkbox decides whether the lower control's time can be edited and which
 * service call OK runs. Both controls are filled from the same entry object, and that object is
 * updated only after the service call succeeds. A split also hands back the created entry through
 * NewTimeEntry.
 */
using System;
using System.Windows.Forms;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.Messaging.Binary;

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTaskEditTimeRecords : Form
    {
        readonly ProjectTasksTimeEntriesControl.EntryInfo timeRecord;
        readonly ProjectTask newProjectTask;

        /// <summary>
        /// Private base constructor; both public constructors chain to it so the designer layout
        /// and button handlers exist before the edit controls are initialised.
        /// </summary>
        FormProjectTaskEditTimeRecords()
        {
            InitializeComponent();

            ShowInTaskbar = false;

            buttonOk.Click += OnButtonOkClick;
            buttonCancel.Click += OnButtonCancelClick;
        }

        /// <summary>
        /// Without a target task, an edit keeps the entry on its own task and a split creates the
        /// new part on that same task.
        /// </summary>
        public FormProjectTaskEditTimeRecords(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, PrimeSettings primeSettings)
            : this(timeRecord, null, primeSettings)
        {
            this.timeRecord = timeRecord;
        }

        public FormProjectTaskEditTimeRecords(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, ProjectTask newProjectTask, PrimeSettings primeSettings)
            : this()
        {
            this.timeRecord = timeRecord;
            this.newProjectTask = newProjectTask;

            // The current control gets only the entry, while the new control also gets the target
            // task, which may be null.
            timeRecordEditControlCurrent.Initialize(timeRecord, primeSettings.EntryService, primeSettings.EntryTariff, primeSettings.AlternatePayScaleDescription);
            timeRecordEditControlCurrent.Changed += OnTimeRecordEditControlCurrentChanged;

            timeRecordEditControlNew.Initialize(timeRecord, this.newProjectTask, primeSettings.EntryService, primeSettings.EntryTariff, primeSettings.AlternatePayScaleDescription);
            timeRecordEditControlNew.Changed += OnTimeRecordEditControlNewChanged;
        }

        public bool Split { get { return checkBoxSplitt.Checked; } }

        public string OldDescription { get { return timeRecordEditControlCurrent.Description; } }

        public string NewDescription { get { return timeRecordEditControlNew.Description; } }

        public bool OldIsBillable { get { return timeRecordEditControlCurrent.IsBillable; } }

        public bool NewIsBillable { get { return timeRecordEditControlNew.IsBillable; } }

        /// <summary>
        /// Whole minutes of the lower control's time; fractions are cut off, so 30.9 minutes reads
        /// as 30.
        /// </summary>
        public int NewTime { get { return (int) timeRecordEditControlNew.BookedTime.TotalMinutes; } }

        /// <summary>
        /// Set only by a successful split; it stays null after a plain edit or a refused split.
        /// </summary>
        public ProjectTasksTimeEntriesControl.EntryInfo NewTimeEntry
        {
            get; private set;
        }



        /// <summary>
        /// Keeps both parts adding up to the original only while splitting. For example, a
        /// 90-minute entry with 30 entered below shows 60 above. Outside split mode the lower time
        /// cannot be edited, so nothing needs updating.
        /// </summary>
        void OnTimeRecordEditControlNewChanged(object sender, EventArgs e)
        {
            if (!checkBoxSplitt.Checked) return;

            var timeRecordTime = TimeSpan.FromMinutes(timeRecord.Minutes);
            var newTime = timeRecordTime.Subtract(timeRecordEditControlNew.BookedTime);
            timeRecordEditControlCurrent.BookedTime = newTime;

        }

        void OnTimeRecordEditControlCurrentChanged(object sender, EventArgs e)
        {
        }

        void OnButtonCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();

        }

        void OnButtonOkClick(object sender, EventArgs e)
        {
            try
            {
                // The service calls run synchronously, so the form is locked and shows a wait
                // cursor until they return.
                Cursor = Cursors.WaitCursor;
                Enabled = false;
                // OK is set first; a refused save replaces it with Abort before the dialog closes.
                DialogResult = DialogResult.OK;

                if (Split)
                    SplitTimeRecord();
                else
                    ChangeTimeRecord();




            }
            catch (Exception exception)
            {
                // Any thrown error turns the result into Abort. The form still closes at the end,
                // so callers must check DialogResult before reading the result properties.
                Cursor = Cursors.Default;
                Enabled = true;
                DialogResult = DialogResult.Abort;
                Globals.HandleException(exception, "", false);
            }

            Cursor = Cursors.Default;
            Enabled = true;
            // Reached after success, a refused change and an exception alike.
            Close();
        }

        void OnCheckBoxSplittCheckedChanged(object sender, EventArgs e)
        {
            // Entering split mode starts the new part at zero, so no minutes move until a time is
            // entered.
            if (checkBoxSplitt.Checked)
            {
                timeRecordEditControlNew.EnableTimeEdit = true;
                timeRecordEditControlNew.BookedTime = TimeSpan.Zero;
            }
            else
            {
                // Leaving split mode puts the full original minutes back in both controls,
                // discarding any partial amount.
                timeRecordEditControlCurrent.BookedTime = TimeSpan.FromMinutes(timeRecord.Minutes);
                timeRecordEditControlNew.BookedTime = TimeSpan.FromMinutes(timeRecord.Minutes);
                timeRecordEditControlNew.EnableTimeEdit = false;
            }


        }

        void ChangeTimeRecord()
        {
            
            // The task-changing call is used only when a target task is given and differs from the
            // entry's task. If it returns false, the method aborts before the local entry is
            // touched.
            if (newProjectTask != null && newProjectTask.Guid != timeRecord.TaskGuid)
            {
                if (!WebServiceCache.TimeRecordEditService.ChangeTimeRecordDetailsAndTask(
                    timeRecord.Id,
                    timeRecordEditControlNew.Description,
                    timeRecordEditControlNew.IsBillable,
                    newProjectTask.Guid,
                    timeRecordEditControlNew.FreeField1))
                {
                    MessageBox.Show("Der Buchung konnte nicht geändert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Abort;
                    return;
                }

                // Mirrors the saved task on the caller's entry object so it matches the stored
                // record.
                timeRecord.TaskGuid = newProjectTask.Guid;
                timeRecord.Task = newProjectTask.Name;
            }
            else
            {
                // This call takes a list of ids; here the list holds only this entry.
                var list = new BinarySerializableListBase<int> { timeRecord.Id };
                WebServiceCache.TimeRecordEditService.ChangeTimeRecordDetailsWithFreeField(
                    list, 
                    timeRecordEditControlNew.Description, 
                    timeRecordEditControlNew.IsBillable, 
                    timeRecordEditControlNew.FreeField1);
            }

            // FreeField1 from the lower control is stored as the entry's pay scale id.
            timeRecord.PayScaleId = timeRecordEditControlNew.FreeField1;
            timeRecord.Description = timeRecordEditControlNew.Description;
            timeRecord.IsBillable = timeRecordEditControlNew.IsBillable;
        }

        void SplitTimeRecord()
        {
            
            Guid newTaskGuid;
            // The target task falls back to the entry's own task when none was given.
            if (newProjectTask != null)
            {
                newTaskGuid = newProjectTask.Guid;
            }
            else
            {
                newTaskGuid = timeRecord.TaskGuid;
            }

            var timeRecordId = WebServiceCache.TimeRecordEditService.SplitTimeRecord(
                timeRecord.Id,
                newTaskGuid,
                (int)timeRecordEditControlNew.BookedTime.TotalMinutes,
                timeRecordEditControlNew.Description,
                timeRecordEditControlNew.FreeField1,
                timeRecordEditControlNew.IsBillable);

            // Negative results are refusals whose meaning the messages give: -1 means the entry
            // was deleted meanwhile, -2 means the chosen task no longer exists, and -3 means the
            // target is a summary task.
            if (timeRecordId == -1)
            {
                MessageBox.Show("Der Buchung konnte nicht geändert werden da er in der Zwischenzeit gelöscht worden ist.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }
            if (timeRecordId == -2)
            {
                MessageBox.Show("Der Buchung konnte nicht geändert werden da der gewählte Vorgang nicht vorhanden ist..", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }
            if (timeRecordId == -3)
            {
                MessageBox.Show("Der Buchung kann nicht auf einen Sammelvorgang verschoben werden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }


            // Any other value is taken as the id of the created entry; the clone carries the
            // entry's remaining data under that id.
            var newEntry = timeRecord.Clone(timeRecordId);

            // The original keeps the remainder: 90 minutes minus 30 leaves 60, matching what the
            // upper control showed.
            timeRecord.Minutes = (short)(timeRecord.Minutes - NewTime);
            newEntry.Minutes = (short)NewTime;
            newEntry.Description = timeRecordEditControlNew.Description;
            newEntry.IsBillable = timeRecordEditControlNew.IsBillable;
            // Without a target task, the clone keeps the original task.
            if (newProjectTask != null)
            {
                newEntry.TaskGuid = newProjectTask.Guid;
                newEntry.Task = newProjectTask.Name;
            }

            NewTimeEntry = newEntry;

        }
    }
}
