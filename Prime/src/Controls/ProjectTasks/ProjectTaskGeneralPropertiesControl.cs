/*
 * Shows and edits the general properties of one project task: name, PSP code, task type, active
 * state, effort with a unit, and several flag checkboxes. Assigning ProjectTask moves the
 * PropertyChanged subscription to the new task and refills every control, but only while the
 * control is visible; becoming visible refills it again. Each user edit is written straight into
 * the task, and the task's own change notifications then refill the whole control, with isFilling
 * keeping handlers from writing those programmatic values back. For tasks with children, most flag
 * checkboxes first ask for confirmation and cancel the change unless the answer is Yes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Common;
using Prime.Entities;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    public partial class ProjectTaskGeneralPropertiesControl : UserControl, IProjectTaskControl
    {
        /// <summary>
        /// Raised while values are pushed into the controls, so the change handlers, through
        /// HandleControlEvents, ignore those writes instead of copying them back into the task.
        /// </summary>
        private bool isFilling;
        /// <summary>
        /// The task being shown; null leaves every field empty and every input disabled.
        /// </summary>
        private ProjectTask projectTask;

        /// <summary>
        /// Returns or sets the project task.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get => projectTask;
            set
            {
                // Assigning the same instance does nothing, not even a refill. The old task is
                // unsubscribed before the field is replaced, so it can no longer refill this
                // control, and the new one is subscribed before filling.
                if (projectTask != value)
                {
                    UnregisterTaskEventHandler();
                    projectTask = value;
                    RegisterTaskEventHandler();
                    ApplyCurrentProjectTask();
                }
            }
        }

        /// <summary>
        /// Returns or sets whether to show the effort in hours.
        /// </summary>
        public bool ShowHours
        {
            get => showHours;
            set
            {
                showHours = value;
                // True selects index 1 (Stunden) and false index 2 (Personentage); index 0
                // (Minuten) is never chosen here. The index change raises SelectedIndexChanged,
                // which converts the shown effort when a task is set and no fill is running.
                comboBoxEffortUnit.SelectedIndex = value ? 1 : 2;
            }
        }

        private bool showHours;

        /// <summary>
        /// True only when no fill is running and a task is set; every handler that writes to the
        /// task checks it first.
        /// </summary>
        private bool HandleControlEvents => !isFilling && projectTask != null;

        public ProjectTaskGeneralPropertiesControl()
        {
            InitializeComponent();

            // With no task yet, this disables every input.
            SetControlsEnabledState();
            // Personentage is selected before the handlers are attached, so this initial choice
            // triggers no conversion.
            comboBoxEffortUnit.SelectedIndex = 2;
            textBoxName.TextChanged += TextBoxNameTextChanged;
            textBoxName.Enter += TextBoxNameEnter;
            comboBoxTaskType.ValueChanged += ComboBoxTaskTypeValueChanged;
            numericEffort.Leave += NumericEffortLeave;
            numericEffort.Enter += NumericEffortEnter;
            comboBoxEffortUnit.SelectedIndexChanged += ComboBoxEffortUnitSelectedIndexChanged;
            checkBoxActive.CheckedChanged += CheckBoxActiveCheckedChanged;
            checkBoxActive.BeforeCheckStateChanged += CheckBoxActiveBeforeCheckStateChanged;
            checkBoxEffortEstimated.CheckedChanged += CheckBoxEffortEstimatedCheckedChanged;
            checkBoxEffortEstimated.BeforeCheckStateChanged += CheckBoxEffortEstimatedBeforeCheckStateChanged;
            checkBoxEMailsInactive.BeforeCheckStateChanged += CheckBoxEMailsInactiveBeforeCheckStateChanged;
            checkBoxEMailsInactive.CheckedChanged += CheckBoxEMailsInactiveCheckedChanged;
            checkBoxWarnOverBooked.BeforeCheckStateChanged += CheckBoxWarnOverBookedBeforeCheckStateChanged;
            checkBoxWarnOverBooked.CheckedChanged += CheckBoxWarnOverBookedCheckedChanged;
            checkBoxIsAccountableDefault.BeforeCheckStateChanged += CheckBoxIsAccountableDefaultBeforeCheckStateChanged;
            checkBoxIsAccountableDefault.CheckedChanged += CheckBoxIsAccountableDefaultCheckedChanged;
            checkBoxDisableOverBooked.BeforeCheckStateChanged += CheckBoxDisableOverBookedBeforeCheckStateChanged;
            checkBoxDisableOverBooked.CheckedChanged += CheckBoxDisableOverBookedCheckedChanged;
            checkBoxMileStoneFinished.BeforeCheckStateChanged += OnCheckBoxMileStoneFinishedBeforeCheckStateChanged;
            checkBoxMileStoneFinished.CheckedChanged += OnCheckBoxMileStoneFinishedCheckedChanged;
            VisibleChanged += ProjectTaskGeneralPropertiesControlVisibleChanged;
        }

        private void ApplyCurrentProjectTask()
        {
            // A hidden control keeps its old values; the VisibleChanged handler calls this again
            // once it is shown.
            if (!Visible) return;

            try
            {
                // The finally block resets the flag even if filling throws, so later user edits
                // are not silently ignored.
                isFilling = true;

                // clear fields
                if (projectTask == null)
                {
                    Clear();
                }
                else // fill fields
                {
                    textBoxName.Text = projectTask.Name;
                    labelPSPCode.Text = projectTask.PspCode;
                    comboBoxTaskType.Visible = true;
                    comboBoxTaskType.Value = projectTask.TaskType;
                    // The DefaultableBooleans value is cast directly to CheckState, so its numeric
                    // value picks Unchecked, Checked or Indeterminate.
                    checkBoxActive.CheckState = (CheckState)projectTask.Active;
                    checkBoxEffortEstimated.CheckState = (CheckState)projectTask.EffortEstimated;
                    // Milestones show only the "milestone reached" box among the lower checkboxes;
                    // all other task types show the warning and overbooking boxes instead.
                    var isMilestone = projectTask.TaskType == ProjectTaskType.Milestone;
                    checkBoxEMailsInactive.Visible = !isMilestone;
                    checkBoxMileStoneFinished.Visible = isMilestone;
                    checkBoxWarnOverBooked.Visible = !isMilestone;
                    checkBoxDisableOverBooked.Visible = !isMilestone;
                    // The accountable default is offered only for non-milestones when both the
                    // EntryService and UseAccounting settings are on.
                    checkBoxIsAccountableDefault.Visible = !isMilestone 
                        && Client.Caching.CacheManager.Instance.PrimeSettings.EntryService 
                        && Client.Caching.CacheManager.Instance.PrimeSettings.UseAccounting;
                    // The box is labelled as a warning, so the mapping is inverted: Default gives
                    // Checked, True (mails inactive) gives Unchecked, and any other value gives
                    // Indeterminate.
                    checkBoxEMailsInactive.CheckState = projectTask.EMailsInactive == DefaultableBooleans.Default
                        ? CheckState.Checked
                        : projectTask.EMailsInactive == DefaultableBooleans.True
                            ? CheckState.Unchecked
                            : CheckState.Indeterminate;
                    checkBoxWarnOverBooked.CheckState = (CheckState)projectTask.WarnOverBooked;
                    checkBoxDisableOverBooked.CheckState = (CheckState)projectTask.DisableOverBooked;
                    checkBoxMileStoneFinished.Checked = projectTask.MilestoneMailSent;
                    checkBoxIsAccountableDefault.CheckState = (CheckState)projectTask.IsAccountableDefault;
                    // Converts the task's effort into the unit currently selected in the combo
                    // box.
                    ApplyEffort();
                    
                    // don't allow changing the root task
                    textBoxName.Enabled = !projectTask.IsRoot;
                    comboBoxTaskType.Enabled = !projectTask.IsRoot;
                }

                // Applies the enabled states for the task, or disables everything after Clear.
                SetControlsEnabledState();
            }
            finally
            {
                isFilling = false;
            }
        }

        private void ApplyEffort()
        {
            numericEffort.Value = 0;
            decimal effort = projectTask.Effort;
            // Index 0 is minutes, 1 hours, anything else person days. Example with Effort 960 and
            // HoursPerDay 8: minutes show 960, hours 960 / 60 = 16, person days 960 / (60 * 8) =
            // 2.
            switch (comboBoxEffortUnit.SelectedIndex)
            {
                case 0:
                    numericEffort.MaxValue = 59999999.40m * Client.Caching.CacheManager.Instance.PrimeSettings.HoursPerDay;
                    numericEffort.MinValue = -59999999.40m * Client.Caching.CacheManager.Instance.PrimeSettings.HoursPerDay;
                    effort = projectTask.Effort;
                    break;
                case 1:
                    numericEffort.MaxValue = 59999999.4;
                    numericEffort.MinValue = -59999999.4;
                    effort = projectTask.Effort / 60;
                    break;
                default:
                    // Personentage
                    numericEffort.MaxValue = 999999.99;
                    numericEffort.MinValue = -999999.99;
                    effort = projectTask.Effort / (60 * Client.Caching.CacheManager.Instance.PrimeSettings.HoursPerDay);
                    break;
            }
            // The editor limits are widened to the task's effort when it lies outside them, so an
            // existing value is always shown rather than rejected.
            if (effort > Convert.ToDecimal(numericEffort.MaxValue))
                numericEffort.MaxValue = effort;
            if (effort < Convert.ToDecimal(numericEffort.MinValue))
                numericEffort.MinValue = effort;
            numericEffort.Value = effort;
        }

        private void CheckBoxActiveBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // The dialog wording says "aktivieren" when Active is currently Default, otherwise
            // "deaktivieren".
            string activeString = projectTask.Active == DefaultableBooleans.Default ? "aktivieren" : "deaktivieren";
            // Only group tasks ask; the default button is No (Button2), and any answer but Yes
            // cancels, so the check state stays as it was.
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Aktivierung", activeString),
                    "Aktivierung " + activeString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void CheckBoxActiveCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // The task's PropertyChanged then refills the whole control.
            projectTask.SetActive(checkBoxActive.Checked);
        }

        private void CheckBoxDisableOverBookedBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Same confirmation pattern as the active box, worded from the current
            // DisableOverBooked value.
            string activeString = projectTask.DisableOverBooked == DefaultableBooleans.Default ? "aktivieren" : "deaktivieren";
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Deaktivierung bei Überbuchung", activeString),
                    "Deaktivierung bei Überbuchung " + activeString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void CheckBoxIsAccountableDefaultCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            projectTask.SetIsAccountableDefault(checkBoxIsAccountableDefault.Checked);
        }

        private void CheckBoxIsAccountableDefaultBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Worded from the current IsAccountableDefault value; only tasks with children are
            // asked.
            string activeString = projectTask.IsAccountableDefault == DefaultableBooleans.Default ? "aktivieren" : "deaktivieren";
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Deaktivierung bei Überbuchung", activeString),
                    "Deaktivierung bei Überbuchung " + activeString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void CheckBoxDisableOverBookedCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            projectTask.SetDisableOverBooked(checkBoxDisableOverBooked.Checked);
        }

        private void CheckBoxEMailsInactiveBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Inverted wording to match the inverted box: "aktivieren" when mails are currently
            // inactive (True).
            string inactiveString = projectTask.EMailsInactive == DefaultableBooleans.True ? "aktivieren" : "deaktivieren";
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Warnung bei Zeitverzug durch Fortschrittsangabe ", inactiveString),
                    "Warnung bei Zeitverzug durch Fortschrittsangabe " + inactiveString, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void CheckBoxEMailsInactiveCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Negated because a checked box means warnings are on, that is, mails are not
            // inactive.
            projectTask.SetEMailsInactive(!checkBoxEMailsInactive.Checked);
        }

        private void CheckBoxEffortEstimatedBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            // Tasks without children return at once, so only group tasks are asked, as with the
            // other boxes.
            if (!HandleControlEvents || !projectTask.HasChilds)
                return;

            string inactiveString = projectTask.EffortEstimated == DefaultableBooleans.Default ? "als geschätzt markieren" : "als nicht geschätzt markieren";
            var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Aufwände", inactiveString),
                "Aufwände " + inactiveString, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                e.Cancel = true;
        }

        private void CheckBoxEffortEstimatedCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            projectTask.SetEffortEstimated(checkBoxEffortEstimated.Checked);
        }

        private void CheckBoxWarnOverBookedBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Worded from the current WarnOverBooked value; cancelling keeps the old state.
            string activeString = projectTask.WarnOverBooked == DefaultableBooleans.Default ? "aktivieren" : "deaktivieren";
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Client.Properties.Resources.ProjectTaskGroupChangeWarnText, "Warnung bei Überbuchungen", activeString),
                    "Warnung bei Überbuchungen " + activeString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void CheckBoxWarnOverBookedCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            projectTask.SetWarnOverBooked(checkBoxWarnOverBooked.Checked);
        }

        /// <summary>
        /// Empties every field and unchecks every box; a null effort leaves the editor blank.
        /// Visibility of the checkboxes is left as it was.
        /// </summary>
        private void Clear()
        {
            textBoxName.Text = string.Empty;
            labelPSPCode.Text = string.Empty;
            checkBoxActive.CheckState = CheckState.Unchecked;
            checkBoxEffortEstimated.CheckState = CheckState.Unchecked;
            checkBoxEMailsInactive.CheckState = CheckState.Unchecked;
            checkBoxWarnOverBooked.CheckState = CheckState.Unchecked;
            checkBoxDisableOverBooked.CheckState = CheckState.Unchecked;
            checkBoxIsAccountableDefault.CheckState = CheckState.Unchecked;
            checkBoxMileStoneFinished.CheckState = CheckState.Unchecked;
            numericEffort.Value = null;
        }

        private void ComboBoxEffortUnitSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the display is converted to the new unit; the stored effort is untouched.
            // isFilling is raised around the conversion so writes to the editor are not taken as
            // user edits.
            if (HandleControlEvents)
            {
                isFilling = true;
                ApplyEffort();
                isFilling = false;
            }
        }

        private void ComboBoxTaskTypeValueChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            var newTaskType = comboBoxTaskType.Value;
            // A task that already has booked time cannot become a milestone; for example, with
            // BookedTime 30 the choice is refused.
            if (newTaskType == ProjectTaskType.Milestone && projectTask.BookedTime > 0)
            {
                MessageBox.Show("Der Vorgang kann nicht zum einem Meilenstein geändert werden da für den Vorgang bereits Buchungen vorhanden sind",
                    "Änderung nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Resetting the combo raises ValueChanged again; that call finds a non-milestone
                // type and takes the else branch, writing back the unchanged TaskType.
                comboBoxTaskType.Value = projectTask.TaskType;
            }
            else
            {
                projectTask.TaskType = comboBoxTaskType.Value;
            }
        }

        private void NumericEffortEnter(object sender, System.EventArgs e)
        {
            // Selecting everything on entry lets typing replace the old number.
            numericEffort.SelectAll();
        }

        private void NumericEffortLeave(object sender, System.EventArgs e)
        {
            // Effort is written only when the editor loses focus, not on every keystroke.
            if (!HandleControlEvents)
                return;

            // Converts the typed value back to minutes. Example: 2 person days with HoursPerDay 8
            // gives 2 * (60 * 8) = 960; 1.5 hours gives 90.
            switch (comboBoxEffortUnit.SelectedIndex)
            {
                case 0:
                    // Minuten
                    projectTask.Effort = Convert.ToDecimal(numericEffort.Value);
                    break;
                case 1:
                    // Stunden
                    projectTask.Effort = Convert.ToDecimal(numericEffort.Value) * 60;
                    break;
                default:
                    // Personentage
                    projectTask.Effort = Convert.ToDecimal(numericEffort.Value) * (60 * projectTask.Controller.HoursPerDay);
                    break;
            }
        }

        private void OnCheckBoxMileStoneFinishedBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            // Both paths return without action, so this box never asks for confirmation.
            if (!HandleControlEvents)
                return;
        }

        private void OnCheckBoxMileStoneFinishedCheckedChanged(object sender, System.EventArgs e)
        {
            if (!HandleControlEvents)
                return;

            // Acts only when the box differs from the task. Checking marks the milestone mail as
            // sent and completion as 100; unchecking clears it and sets completion to 0.
            if (projectTask.MilestoneMailSent != checkBoxMileStoneFinished.Checked)
            {
                if (checkBoxMileStoneFinished.Checked)
                {
                    projectTask.MilestoneMailSent = true;
                    projectTask.SetPercentageOfCompletion(100,true);
                }
                else
                {
                    projectTask.MilestoneMailSent = false;
                    projectTask.SetPercentageOfCompletion(0,true);
                }
            }
        }
        private void ProjectTaskGeneralPropertiesControlVisibleChanged(object sender, System.EventArgs e)
        {
            // Becoming visible refills from the task, covering any change made while hidden.
            if (Visible)
                ApplyCurrentProjectTask();
        }

        private void ProjectTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change, including those caused by this control's own edits, refills
            // every field.
            ApplyCurrentProjectTask();
        }

        private void RegisterTaskEventHandler()
        {
            // A null task gets no subscription; UnregisterTaskEventHandler mirrors this check.
            if (projectTask != null)
                projectTask.PropertyChanged += ProjectTaskPropertyChanged;
        }

        private void SetControlsEnabledState()
        {
            // Root tasks keep name and type locked, and effort and the estimated flag are editable
            // only when CanSetEffort allows it; every other input is enabled whenever a task is
            // set.
            if (projectTask != null)
            {
                textBoxName.Enabled = !projectTask.IsRoot;
                comboBoxTaskType.Enabled = !projectTask.IsRoot;
                numericEffort.Enabled = projectTask.CanSetEffort;
                checkBoxActive.Enabled = true;
                comboBoxEffortUnit.Enabled = true;
                checkBoxEffortEstimated.Enabled = projectTask.CanSetEffort;
                checkBoxEMailsInactive.Enabled = true;
                checkBoxWarnOverBooked.Enabled = true;
                checkBoxDisableOverBooked.Enabled = true;
                checkBoxIsAccountableDefault.Enabled = true;
                checkBoxMileStoneFinished.Enabled = true;
            }
            else
            {
                // Without a task every input is disabled, so no handler can run against a null
                // task.
                textBoxName.Enabled = false;
                comboBoxTaskType.Enabled = false;
                numericEffort.Enabled = false;
                checkBoxActive.Enabled = false;
                comboBoxEffortUnit.Enabled = false;
                checkBoxEffortEstimated.Enabled = false;
                checkBoxEMailsInactive.Enabled = false;
                checkBoxWarnOverBooked.Enabled = false;
                checkBoxDisableOverBooked.Enabled = false;
                checkBoxIsAccountableDefault.Enabled = false;
                checkBoxMileStoneFinished.Enabled = false;
            }
        }

        private void TextBoxNameEnter(object sender, System.EventArgs e)
        {
            textBoxName.SelectAll();
        }

        private void TextBoxNameTextChanged(object sender, System.EventArgs e)
        {
            // Each keystroke writes the name, which in turn raises PropertyChanged and a refill.
            if (!HandleControlEvents)
                return;

            projectTask.Name = textBoxName.Text;
        }

        private void UnregisterTaskEventHandler()
        {
            if (projectTask != null)
                projectTask.PropertyChanged -= ProjectTaskPropertyChanged;
        }
    }
}
