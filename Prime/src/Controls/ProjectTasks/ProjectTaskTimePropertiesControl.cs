/*
 * Binds a single ProjectTask to the start, finish, duration, unit and constraint editors.
 * Assigning ProjectTask detaches the previous task, fills every editor under the isFilling flag,
 * then subscribes to the new task's PropertyChanged. Editor events that fire while the fill is
 * running are dropped by HandleControlEvents. A user edit is passed on through Leave, AfterCloseUp
 * or ValueChanged, and each of those handlers writes exactly one task property. The task's
 * resulting PropertyChanged triggers another full fill, which also re-evaluates which fields are
 * enabled. While the control is hidden, fills are skipped and VisibleChanged catches up once it is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Extensions;
using Prime.Client.Properties;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Entities;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Edits a task's start, finish, duration and unit, constraint type and constraint date. Edits
    /// are written straight back to the task, and it refills whenever any task property changes.
    /// </summary>
    public class ProjectTaskTimePropertiesControl : UserControl, IProjectTaskControl
    {
        // Indicator for filling the control
        private bool isFilling;
        
        // The selected project task
        private ProjectTask projectTask;

        private IContainer components;
        private Label l_StartDate;
        private Label l_FinishDate;
        private Label l_Constraint;
        private Label l_DurationCaption;
        private UltraNumericEditor numericEditorDuration;
        private UltraDateTimeEditor udte_Start;
        private UltraDateTimeEditor udte_Finish;
        private UltraDateTimeEditor dateEditorConstraintDate;
        /// <summary>
        /// The Value of this dropdown, and of the duration unit dropdown below, is an EnumWrapper.
        /// The handlers cast its Type back to the enum when writing to the task.
        /// </summary>
        private ComboBox.DropDownConstraintType dropDownConstraintType;
        private ComboBox.DropDownBoxDurationUnit dropDownBoxDurationUnit;

        /// <summary>
        /// ctor
        /// </summary>
        public ProjectTaskTimePropertiesControl()
        {
            InitializeComponent();
            // No task is set yet, so this disables every field until a task is applied.
            SetControlsEnabledState();
            // Both dropdowns are populated before any handler is attached, and projectTask is
            // still null at this point, so their initial values never reach a task.
            dropDownBoxDurationUnit.InitWIthDefaults();
            dropDownConstraintType.Init();

            // Both Leave and AfterCloseUp write the value back, so a date picked from the dropdown
            // is committed without leaving the field.
            udte_Start.Leave += OnStartControl_Leave;
            udte_Start.AfterCloseUp += OnStartControl_Leave;

            udte_Finish.Leave += OnFinishControl_Leave;
            udte_Finish.AfterCloseUp += OnFinishControl_Leave;

            numericEditorDuration.Leave += OnNumericEditorDuration_Leave;
            // Unlike the editors, the two dropdowns write on ValueChanged. A new selection
            // therefore reaches the task immediately instead of waiting for focus to move.
            dropDownBoxDurationUnit.ValueChanged += OnDropDownBoxDurationUnit_ValueChanged;

            dropDownConstraintType.ValueChanged += OnDropDownConstraintType_ValueChanged;

            dateEditorConstraintDate.Leave += OnConstraintDateLeave;
            dateEditorConstraintDate.AfterCloseUp += OnConstraintDateLeave;

            this.VisibleChanged += ProjectTaskTimePropertiesControl_VisibleChanged;
        }

        /// <summary>
        /// The selected task
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask ProjectTask
        {
            get { return projectTask; }
            set
            {
                // The old task is unhooked before switching, so its changes can no longer refill
                // this control, and each task gets exactly one handler.
                UnregisterTaskEventHandler();
                // Assigning null is allowed: a visible control is cleared with all fields
                // disabled, and no handler stays attached.
                projectTask = value;
                ApplyCurrentProjectTask();
                // Registration happens only after the fill. If this ran before the unregister
                // above, the same task would accumulate duplicate handlers.
                RegisterTaskEventHandler();
            }
        }

        private bool HandleControlEvents
        {
            // Setting editor values during a fill raises ValueChanged and Leave-type events. This
            // guard keeps those from being written back to the task.
            get { return !isFilling && projectTask != null; }
        }

        /// <summary>
        /// Copies the current task into the editors, or clears them when there is no task, and then
        /// recomputes which fields are enabled. It is reached from the ProjectTask setter, from
        /// VisibleChanged and from every PropertyChanged of the task.
        /// </summary>
        private void ApplyCurrentProjectTask()
        {
            // While hidden nothing is filled. The VisibleChanged handler applies the current task
            // once the control is shown again.
            if (!Visible)
            {
                return;
            }

            try
            {
                isFilling = true;

                if (projectTask == null)
                {
                    Clear();
                }
                else
                {
                    // The minimum is lowered to the task's start when that is earlier, so
                    // assigning the start value below stays within the editor's allowed range.
                    udte_Start.MinDate = DateTimeExtensions.Min(DateTimeExtensions.DatabaseMinDate, projectTask.StartDate);
                    udte_Start.Value = DateTimeExtensions.NullableDateTimeToObject(projectTask.StartDate);

                    // The finish editor's minimum is derived from the task's start and finish
                    // dates, with DatabaseMinDate as the fallback, before the finish value is
                    // assigned on the next line.
                    udte_Finish.MinDate = DateTimeExtensions.GetMinValueOrDefault(projectTask.StartDate, projectTask.FinishDate, DateTimeExtensions.DatabaseMinDate);
                    udte_Finish.Value = DateTimeExtensions.NullableDateTimeToObject(projectTask.FinishDate);

                    // The duration is a plain number. Its meaning comes from the unit set on the
                    // next line, so both are refreshed together on every fill.
                    numericEditorDuration.Value = projectTask.Duration;
                    dropDownBoxDurationUnit.Value = new EnumWrapper(projectTask.DurationUnit);

                    dropDownConstraintType.Value = new EnumWrapper(projectTask.Constraint);
                    dateEditorConstraintDate.Value = DateTimeExtensions.NullableDateTimeToObject(projectTask.ConstraintDate);
                }
                // Enabled states are recalculated on every fill, because a task's permission flags
                // and its HasChilds state can change after any edit.
                SetControlsEnabledState();
            }
            finally
            {
                // Reset in finally so an exception during the fill cannot leave the control
                // ignoring all later edits.
                isFilling = false;
            }
        }

        /// <summary>
        /// Resets the editors to empty dates with a Minute unit and As Soon As Possible. It is
        /// called only while isFilling is set, so none of these defaults is written to a task.
        /// </summary>
        private void Clear()
        {
            udte_Start.Value = null;
            udte_Finish.Value = null;
            
            numericEditorDuration.Value = null;
            dropDownBoxDurationUnit.Value = new EnumWrapper(DurationUnit.Minute);
        
            dropDownConstraintType.Value = new EnumWrapper(ConstraintType.AsSoonAsPossible);
            dateEditorConstraintDate.Value = null;
        }

        /// <summary>
        /// Reached from both Leave and AfterCloseUp. Emptying the editor clears the task's
        /// constraint date.
        /// </summary>
        private void OnConstraintDateLeave(object sender, EventArgs e)
        {
            if (HandleControlEvents)
            {
                if (dateEditorConstraintDate.Value == null)
                {
                    projectTask.ConstraintDate = null;
                }
                else
                {
                    // When the value is not null it holds a DateTime and is unboxed straight into
                    // the task property.
                    projectTask.ConstraintDate = (DateTime)dateEditorConstraintDate.Value;
                }
            }
        }

        private void OnDropDownBoxDurationUnit_ValueChanged(object sender, EventArgs e)
        {
            if (HandleControlEvents)
            {
                // This assignment can raise the task's PropertyChanged, which refills the whole
                // control from the task's updated values while this handler is still running.
                projectTask.DurationUnit = (DurationUnit)dropDownBoxDurationUnit.Value.Type;
            }
        }

        private void OnDropDownConstraintType_ValueChanged(object sender, EventArgs e)
        {
            if (HandleControlEvents)
            {
                projectTask.Constraint = (ConstraintType)dropDownConstraintType.Value.Type;
            }
        }

        /// <summary>
        /// Follows the same pattern as the start and constraint date handlers: an empty editor
        /// writes null, otherwise the selected date is written.
        /// </summary>
        private void OnFinishControl_Leave(object sender, EventArgs e)
        {
            if (HandleControlEvents)
            {
                if (udte_Finish.Value == null)
                {
                    projectTask.FinishDate = null;
                }
                else
                {
                    projectTask.FinishDate = (DateTime)udte_Finish.Value;
                }
            }
        }

        private void OnNumericEditorDuration_Leave(object sender, EventArgs e)
        {
            // An emptied duration is ignored and the task keeps its previous duration. Start,
            // finish and constraint dates, by contrast, accept null.
            if (HandleControlEvents && numericEditorDuration.Value != null)
            {
                projectTask.Duration = (int)numericEditorDuration.Value;
            }
        }

        private void OnStartControl_Leave(object sender, EventArgs e)
        {
            if (HandleControlEvents)
            {
                if (udte_Start.Value == null)
                {
                    projectTask.StartDate = null;
                }
                else
                {
                    projectTask.StartDate = (DateTime)udte_Start.Value;
                }
            }
        }

        /// <summary>
        /// Shown again after being hidden: every fill skipped in the meantime is replaced by one
        /// fill from the current task.
        /// </summary>
        private void ProjectTaskTimePropertiesControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ApplyCurrentProjectTask();
            }
        }

        private void ProjectTask_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change refills the whole control. This includes values the task derives
            // after one of this control's own writes.
            ApplyCurrentProjectTask();
        }

        /// <summary>
        /// Pairs with UnregisterTaskEventHandler, and both are called only from the ProjectTask
        /// setter. Each null check makes a null task a no-op.
        /// </summary>
        private void RegisterTaskEventHandler()
        {
            if (projectTask != null)
            {
                projectTask.PropertyChanged += ProjectTask_PropertyChanged;
            }
        }

        /// <summary>
        /// Called once from the constructor, when projectTask is null and every field therefore
        /// starts disabled, and again at the end of each fill.
        /// </summary>
        private void SetControlsEnabledState()
        {
            // Tasks with children get every field disabled. Otherwise each field follows the
            // task's own permission flags.
            if (projectTask != null && !projectTask.HasChilds)
            {
                udte_Start.Enabled = projectTask.CanSetStartDate;
                udte_Finish.Enabled = projectTask.CanSetFinishDate;
                numericEditorDuration.Enabled = projectTask.CanSetDuration;
                // The unit is editable exactly when the duration is.
                dropDownBoxDurationUnit.Enabled = projectTask.CanSetDuration;
                dropDownConstraintType.Enabled = projectTask.CanSetConstraint;
                dateEditorConstraintDate.Enabled = projectTask.CanSetConstraintDate;
            }
            else
            {
                udte_Start.Enabled = false;
                udte_Finish.Enabled = false;
                numericEditorDuration.Enabled = false;
                dropDownBoxDurationUnit.Enabled = false;
                dropDownConstraintType.Enabled = false;
                dateEditorConstraintDate.Enabled = false;
            }
        }

        private void UnregisterTaskEventHandler()
        {
            if (projectTask != null)
            {
                projectTask.PropertyChanged -= ProjectTask_PropertyChanged;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was assigned. The editors
            // and labels are released as children by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the labels and editors. The BeginInit/EndInit pairs and
        /// SuspendLayout/ResumeLayout frame the property assignments so each editor applies them as
        /// one batch. The duration editor is nullable, so it can show the empty value set by Clear.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_StartDate = new Label();
            this.l_FinishDate = new Label();
            this.l_Constraint = new Label();
            this.l_DurationCaption = new Label();
            this.numericEditorDuration = new UltraNumericEditor();
            this.udte_Start = new UltraDateTimeEditor();
            this.udte_Finish = new UltraDateTimeEditor();
            this.dateEditorConstraintDate = new UltraDateTimeEditor();
            this.dropDownConstraintType = new ComboBox.DropDownConstraintType();
            this.dropDownBoxDurationUnit = new ComboBox.DropDownBoxDurationUnit();
            ((ISupportInitialize)this.numericEditorDuration).BeginInit();
            ((ISupportInitialize)this.udte_Start).BeginInit();
            ((ISupportInitialize)this.udte_Finish).BeginInit();
            ((ISupportInitialize)this.dateEditorConstraintDate).BeginInit();
            this.SuspendLayout();
            // 
            // l_StartDate
            // 
            this.l_StartDate.AutoSize = true;
            this.l_StartDate.FlatStyle = FlatStyle.System;
            this.l_StartDate.Location = new Point(40, 10);
            this.l_StartDate.Name = "l_StartDate";
            this.l_StartDate.Size = new Size(41, 13);
            this.l_StartDate.TabIndex = 0;
            this.l_StartDate.Text = "Anfang";
            this.l_StartDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_FinishDate
            // 
            this.l_FinishDate.AutoSize = true;
            this.l_FinishDate.FlatStyle = FlatStyle.System;
            this.l_FinishDate.Location = new Point(227, 10);
            this.l_FinishDate.Name = "l_FinishDate";
            this.l_FinishDate.Size = new Size(32, 13);
            this.l_FinishDate.TabIndex = 2;
            this.l_FinishDate.Text = "Ende";
            this.l_FinishDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_Constraint
            // 
            this.l_Constraint.AutoSize = true;
            this.l_Constraint.FlatStyle = FlatStyle.System;
            this.l_Constraint.Location = new Point(23, 64);
            this.l_Constraint.Name = "l_Constraint";
            this.l_Constraint.Size = new Size(58, 13);
            this.l_Constraint.TabIndex = 7;
            this.l_Constraint.Text = "Bedingung";
            this.l_Constraint.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_DurationCaption
            // 
            this.l_DurationCaption.AutoSize = true;
            this.l_DurationCaption.FlatStyle = FlatStyle.System;
            this.l_DurationCaption.Location = new Point(45, 36);
            this.l_DurationCaption.Name = "l_DurationCaption";
            this.l_DurationCaption.Size = new Size(36, 13);
            this.l_DurationCaption.TabIndex = 4;
            this.l_DurationCaption.Text = "Dauer";
            this.l_DurationCaption.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericEditorDuration
            // 
            this.numericEditorDuration.FormatString = ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription;
            this.numericEditorDuration.Location = new Point(86, 33);
            this.numericEditorDuration.MaskInput = "nn,nnn";
            this.numericEditorDuration.Name = "numericEditorDuration";
            this.numericEditorDuration.Nullable = true;
            this.numericEditorDuration.PromptChar = ' ';
            this.numericEditorDuration.Size = new Size(58, 21);
            this.numericEditorDuration.TabIndex = 5;
            // 
            // udte_Start
            // 
            this.udte_Start.Location = new Point(86, 6);
            this.udte_Start.Name = "udte_Start";
            this.udte_Start.NullText = "__.__.____";
            this.udte_Start.Size = new Size(90, 21);
            this.udte_Start.TabIndex = 1;
            // 
            // udte_Finish
            // 
            this.udte_Finish.Location = new Point(265, 6);
            this.udte_Finish.Name = "udte_Finish";
            this.udte_Finish.NullText = "__.__.____";
            this.udte_Finish.Size = new Size(90, 21);
            this.udte_Finish.TabIndex = 3;
            // 
            // dateEditorConstraintDate
            // 
            this.dateEditorConstraintDate.Location = new Point(265, 60);
            this.dateEditorConstraintDate.Name = "dateEditorConstraintDate";
            this.dateEditorConstraintDate.NullText = "__.__.____";
            this.dateEditorConstraintDate.Size = new Size(90, 21);
            this.dateEditorConstraintDate.TabIndex = 9;
            // 
            // dropDownConstraintType
            // 
            this.dropDownConstraintType.Location = new Point(86, 60);
            this.dropDownConstraintType.MaximumSize = new Size(9999, 21);
            this.dropDownConstraintType.MinimumSize = new Size(21, 21);
            this.dropDownConstraintType.Name = "dropDownConstraintType";
            this.dropDownConstraintType.Size = new Size(173, 21);
            this.dropDownConstraintType.TabIndex = 8;
            // 
            // dropDownBoxDurationUnit
            // 
            this.dropDownBoxDurationUnit.Location = new Point(150, 33);
            this.dropDownBoxDurationUnit.MaximumSize = new Size(9999, 21);
            this.dropDownBoxDurationUnit.MinimumSize = new Size(21, 21);
            this.dropDownBoxDurationUnit.Name = "dropDownBoxDurationUnit";
            this.dropDownBoxDurationUnit.Size = new Size(205, 21);
            this.dropDownBoxDurationUnit.TabIndex = 6;
            // 
            // ProjectTaskTimePropertiesControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dropDownBoxDurationUnit);
            this.Controls.Add(this.dropDownConstraintType);
            this.Controls.Add(this.dateEditorConstraintDate);
            this.Controls.Add(this.udte_Finish);
            this.Controls.Add(this.udte_Start);
            this.Controls.Add(this.numericEditorDuration);
            this.Controls.Add(this.l_DurationCaption);
            this.Controls.Add(this.l_Constraint);
            this.Controls.Add(this.l_FinishDate);
            this.Controls.Add(this.l_StartDate);
            this.Name = "ProjectTaskTimePropertiesControl";
            this.Size = new Size(362, 86);
            ((ISupportInitialize)this.numericEditorDuration).EndInit();
            ((ISupportInitialize)this.udte_Start).EndInit();
            ((ISupportInitialize)this.udte_Finish).EndInit();
            ((ISupportInitialize)this.dateEditorConstraintDate).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
