/*
 * Edits one time booking. Initialize fills read-only labels for employee, date, task and activity
 * type, and loads the pay scale list from the cache behind an empty first entry. It then sets pay
 * scale, description, billable flag and time while isFilling holds back Changed. Afterwards edits
 * of description, billable box or pay scale raise Changed at once. The time is read only when its
 * box loses focus: ParseTime reads it, BookedTime clamps it, and Changed fires only if the value
 * really changed. Time editing stays off until EnableTimeEdit is set, and IsReadOnly overrides it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Shows one booking of a project task (employee, date, task, activity type) and edits its
    /// time, description, billable flag and pay scale. Every edit raises Changed.
    /// </summary>
    public class ProjectTaskTimeRecordEditControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel table;
        private Label labelUser;
        private Label labelDate;
        private Label labelTask;
        private Label labelActivityType;
        private Label labelPayScale;
        private TextBox textBoxTime;
        private TextBox textBoxDescription;
        private CheckBox checkBoxBillable;
        private System.Windows.Forms.ComboBox comboBoxPayScale;
        /// <summary>
        /// The last accepted time; a failed parse of the box text falls back to this value.
        /// </summary>
        private TimeSpan bookedTime;
        /// <summary>
        /// Upper bound applied by the BookedTime setter; with this default FormatTime shows 23:59,
        /// since seconds are dropped.
        /// </summary>
        private TimeSpan maxBookedTime = new TimeSpan(23, 59, 59);
        /// <summary>
        /// True while values are set from code, so RaiseChanged stays silent and only user edits
        /// are reported.
        /// </summary>
        private bool isFilling;

        public ProjectTaskTimeRecordEditControl()
        {
            this.InitializeComponent();
            // The time is read on Leave, not on every keystroke, so a half typed value such as
            // "1:" is never parsed.
            this.textBoxTime.Leave += this.TextBoxTimeLeave;
            this.textBoxDescription.TextChanged += (s, e) => this.RaiseChanged();
            this.checkBoxBillable.CheckedChanged += (s, e) => this.RaiseChanged();
            this.comboBoxPayScale.SelectedIndexChanged += (s, e) => this.RaiseChanged();
        }

        public event EventHandler Changed;

        /// <summary>The booked time, at most MaxBookedTime; shown as h:mm.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan BookedTime
        {
            get { return this.bookedTime; }
            set
            {
                // Clamps into zero to MaxBookedTime, e.g. 25 hours with the default maximum become
                // 23:59:59 and a negative span becomes zero; the result is then written back into
                // the box.
                this.bookedTime = value > this.maxBookedTime ? this.maxBookedTime : value < TimeSpan.Zero ? TimeSpan.Zero : value;
                this.isFilling = true;
                this.textBoxTime.Text = FormatTime(this.bookedTime);
                // Resets isFilling to false unconditionally, so inside Initialize this setter has
                // to stay the last step or later steps would raise Changed.
                this.isFilling = false;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan MaxBookedTime
        {
            get { return this.maxBookedTime; }
            // Only stored; the current BookedTime is not clamped again until it is next set.
            set { this.maxBookedTime = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get { return this.textBoxDescription.Text; }
            set { this.textBoxDescription.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsBillable
        {
            get { return this.checkBoxBillable.Checked; }
            set { this.checkBoxBillable.Checked = value; }
        }

        /// <summary>The time can be edited (e.g. when a booking is split).</summary>
        public bool EnableTimeEdit
        {
            get { return !this.textBoxTime.ReadOnly; }
            // While IsReadOnly is on, the box stays read-only even when true is passed.
            set { this.textBoxTime.ReadOnly = !value || this.IsReadOnly; }
        }

        /// <summary>Nothing can be edited.</summary>
        public bool IsReadOnly
        {
            get { return this.textBoxDescription.ReadOnly; }
            set
            {
                this.textBoxDescription.ReadOnly = value;
                this.checkBoxBillable.Enabled = !value;
                this.comboBoxPayScale.Enabled = !value;
                // Turning read-only off does not unlock the time box again; EnableTimeEdit has to
                // be set afterwards to allow time edits.
                if (value)
                {
                    this.textBoxTime.ReadOnly = true;
                }
            }
        }

        /// <summary>The chosen pay scale (id), null for none.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? FreeField1
        {
            // The first item is the empty string standing for no pay scale, so it fails the type
            // test and yields null.
            get { return this.comboBoxPayScale.SelectedItem is PayScaleData ? ((PayScaleData)this.comboBoxPayScale.SelectedItem).Id : (int?)null; }
            set
            {
                // Before Initialize has filled the list there is nothing to select, and the value
                // is dropped.
                if (this.comboBoxPayScale.Items.Count == 0)
                {
                    return;
                }
                // Falls back to the empty first entry, which stays selected when no pay scale
                // matches; outside Initialize each index change here raises Changed, so one
                // assignment can report more than one change.
                this.comboBoxPayScale.SelectedIndex = 0;
                // Starts at 1 to skip the empty entry, whose cast to PayScaleData would fail; with
                // duplicate ids the last match wins.
                for (int i = 1; i < this.comboBoxPayScale.Items.Count; i++)
                {
                    if (((PayScaleData)this.comboBoxPayScale.Items[i]).Id == value)
                    {
                        this.comboBoxPayScale.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>Shows the booking as it is.</summary>
        public void Initialize(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, bool entryService, bool entryTariff, string payScaleDescription)
        {
            this.Initialize(timeRecord, timeRecord.Task, entryService, entryTariff, payScaleDescription);
        }

        /// <summary>Shows the booking as it will be on the new task.</summary>
        public void Initialize(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, ProjectTask newProjectTask, bool entryService, bool entryTariff, string payScaleDescription)
        {
            // A null new task keeps the booking's current task name.
            this.Initialize(timeRecord, newProjectTask != null ? newProjectTask.Name : timeRecord.Task, entryService, entryTariff, payScaleDescription);
        }

        private void Initialize(ProjectTasksTimeEntriesControl.EntryInfo timeRecord, string taskName, bool entryService, bool entryTariff, string payScaleDescription)
        {
            // Everything set from here to the end is data from the record, not a user edit, so
            // Changed is held back.
            this.isFilling = true;
            this.labelUser.Text = timeRecord.User;
            this.labelDate.Text = timeRecord.Date.ToShortDateString();
            this.labelTask.Text = taskName;
            this.labelActivityType.Text = timeRecord.ActivityType;
            this.checkBoxBillable.Visible = entryService;
            // Falls back to the default caption when no description is passed.
            this.labelPayScale.Text = string.IsNullOrEmpty(payScaleDescription) ? "Tarif" : payScaleDescription;
            this.labelPayScale.Visible = entryTariff;
            this.comboBoxPayScale.Visible = entryTariff;
            // The list is rebuilt on every call, so it follows the current cache contents.
            this.comboBoxPayScale.Items.Clear();
            this.comboBoxPayScale.Items.Add(string.Empty);
            foreach (PayScaleData payScale in CacheManager.Instance.PayScaleCache.GetAll())
            {
                this.comboBoxPayScale.Items.Add(payScale);
            }
            // PayScaleData items are shown by this property; the empty string entry is shown as
            // itself.
            this.comboBoxPayScale.DisplayMember = "Bezeichnung";
            // Must run after the list is filled, because the setter looks the id up among the
            // items.
            this.FreeField1 = timeRecord.PayScaleId;
            this.Description = timeRecord.Description;
            this.IsBillable = timeRecord.IsBillable;
            // Minutes from the record, e.g. 135 become 2:15 in the box, clamped like any other
            // time.
            this.BookedTime = TimeSpan.FromMinutes(timeRecord.Minutes);
            this.isFilling = false;
        }

        /// <summary>"h:mm", e.g. 135 minutes give "2:15".</summary>
        public static string FormatTime(TimeSpan time)
        {
            // Hours are the truncated total, so a day or more keeps counting, e.g. 26 hours 5
            // minutes give "26:05"; seconds are dropped.
            return string.Format("{0}:{1:D2}", (int)time.TotalHours, time.Minutes);
        }

        /// <summary>Reads "h:mm" or decimal hours ("1,5"); null when the text is neither.</summary>
        public static TimeSpan? ParseTime(string text)
        {
            // Null becomes empty text, which fails both branches below and gives null.
            text = (text ?? string.Empty).Trim();
            string[] parts = text.Split(':');
            int hours, minutes;
            // Colon form needs whole numbers and minutes 0 to 59, e.g. "2:15" gives 2 h 15 min;
            // "1:75" and "1:30:00" fall through and end as null. There is no upper limit here,
            // since BookedTime clamps later.
            if (parts.Length == 2 && int.TryParse(parts[0], out hours) && int.TryParse(parts[1], out minutes) && hours >= 0 && minutes >= 0 && minutes < 60)
            {
                return new TimeSpan(hours, minutes, 0);
            }
            decimal decimalHours;
            // Decimal form is tried only without a colon and uses the current culture's
            // separators; hours become whole minutes, e.g. 0.025 h gives 1.5, which Math.Round's
            // default round-to-even turns into 2.
            if (parts.Length == 1 && decimal.TryParse(text, out decimalHours) && decimalHours >= 0)
            {
                return TimeSpan.FromMinutes((double)Math.Round(decimalHours * 60));
            }
            return null;
        }

        private void TextBoxTimeLeave(object sender, EventArgs e)
        {
            // A read-only box cannot have been edited, so nothing is parsed.
            if (this.textBoxTime.ReadOnly)
            {
                return;
            }
            TimeSpan? time = ParseTime(this.textBoxTime.Text);
            var old = this.bookedTime;
            // Unreadable text keeps the old value; either way the setter rewrites the box, so
            // "1:5" is shown as "1:05" and junk text reverts.
            this.BookedTime = time ?? old;
            // Compared after clamping, e.g. entering "30:00" while the time already sits at the
            // 23:59:59 maximum raises nothing.
            if (this.bookedTime != old)
            {
                this.RaiseChanged();
            }
        }

        private void RaiseChanged()
        {
            try
            {
                // Silent while isFilling; exceptions from handlers go to Globals.HandleException
                // instead of escaping from the control's event.
                if (!this.isFilling && this.Changed != null)
                {
                    this.Changed(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the caption in column 0 and the control in column 1 of the next free row, then
        /// advances RowCount; the returned caption lets the pay scale label be renamed and hidden
        /// later.
        /// </summary>
        private static Label AddRow(TableLayoutPanel table, string caption, Control control)
        {
            var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            table.Controls.Add(label, 0, table.RowCount);
            control.Dock = DockStyle.Fill;
            table.Controls.Add(control, 1, table.RowCount);
            table.RowCount++;
            return label;
        }

        /// <summary>
        /// Builds seven caption rows and puts the billable box alone in column 1 of an eighth row;
        /// the time box starts read-only, so time edits need EnableTimeEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new TableLayoutPanel();
            this.labelUser = new Label();
            this.labelDate = new Label();
            this.labelTask = new Label();
            this.labelActivityType = new Label();
            this.textBoxTime = new TextBox();
            this.textBoxDescription = new TextBox();
            this.checkBoxBillable = new CheckBox();
            this.comboBoxPayScale = new System.Windows.Forms.ComboBox();
            this.table.SuspendLayout();
            this.SuspendLayout();
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.table.Dock = DockStyle.Fill;
            this.table.Name = "table";
            this.table.RowCount = 0;
            AddRow(this.table, "Mitarbeiter", this.labelUser);
            AddRow(this.table, "Datum", this.labelDate);
            AddRow(this.table, "Vorgang", this.labelTask);
            AddRow(this.table, "Leistungsart", this.labelActivityType);
            AddRow(this.table, "Zeit", this.textBoxTime);
            AddRow(this.table, "Beschreibung", this.textBoxDescription);
            this.labelPayScale = AddRow(this.table, "Tarif", this.comboBoxPayScale);
            this.checkBoxBillable.Text = "Abrechenbar";
            this.table.Controls.Add(this.checkBoxBillable, 1, this.table.RowCount++);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.checkBoxBillable.Name = "checkBoxBillable";
            this.comboBoxPayScale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPayScale.Name = "comboBoxPayScale";
            this.Controls.Add(this.table);
            this.Name = "ProjectTaskTimeRecordEditControl";
            this.Size = new System.Drawing.Size(650, 150);
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
