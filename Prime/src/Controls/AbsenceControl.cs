/*
 * Edits one absence or work-free day and writes every edit back into Vacation1 and, for half days,
 * into a second Vacation object held in Vacation2. The caller sets Vacation1 (required, because it
 * is dereferenced when events are hooked up) and optionally Vacation2, then calls Initialize.
 * Initialize loads the controls from those objects before subscribing to change events, so loading
 * does not count as an edit. After that, every control change goes through ChangedEventHandler.
 * That handler keeps the date range ordered, copies control values into Vacation1, rebuilds or
 * clears Vacation2, and sets HasChanges.
 */
using System;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Entities;

namespace Prime.Client.Controls
{
    public partial class AbsenceControl : UserControl
    {
        /// <summary>
        /// Raised with the forwarded arguments when a Vacation1 property changes, and by
        /// ChangedEventHandler when either radio button changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised from RefreshVisibility, which runs on every field change as well as on IsAbsence
        /// assignment, not only when the absence choice actually flips.
        /// </summary>
        public event EventHandler IsAbsenceChanged;

        private bool canShowAbsence = false;

        public Vacation Vacation1 { get; set; }

        public Vacation Vacation2 { get; set; }

        /// <summary>
        /// Set to true on any handled control change; nothing in this control sets it back to
        /// false.
        /// </summary>
        public bool HasChanges { get; set; }

        public bool CanShowAbsence
        {
            get { return this.canShowAbsence; }
            set
            {
                this.canShowAbsence = value;
                this.radioButtonAbsence.Visible = value;
            }
        }

        /// <summary>
        /// Assigning true while CanShowAbsence is false is forced to false, so the work-free radio
        /// button ends up checked.
        /// </summary>
        public bool IsAbsence
        {
            get
            {
                return radioButtonAbsence.Checked;
            }
            set
            {
                if (value && !CanShowAbsence)
                    value = false;

                radioButtonAbsence.Checked = value;
                radioButtonWorkFree.Checked = !value;
                RefreshVisibility();
            }
        }

        public AbsenceControl()
        {
            InitializeComponent();
            // CanShowAbsence must be set before IsAbsence, because the backing field starts false
            // and would otherwise force IsAbsence to false.
            CanShowAbsence = true;
            IsAbsence = true;
        }

        #region Events

        /// <summary>
        /// Vacation1 and any Vacation2 must be assigned before this call; the combo boxes are
        /// initialized first so FillForm can set their AbsenceId.
        /// </summary>
        public void Initialize()
        {
            this.comboBoxAbsenceType.Initialize();
            this.comboBoxAbsenceTypeSecond.Initialize();
            FillForm();
            RegisterEvents();
        }

        /// <summary>
        /// Valid when the start date is not after the end date and an absence type is chosen. A
        /// full day needs the first combo set. A half day needs either combo set, so first -1 with
        /// second 3 passes only when the half-day box is checked.
        /// </summary>
        public bool IsValid()
        {
            return ultraDateTimeEditorDateFrom.DateTime <= ultraDateTimeEditorDateTo.DateTime &&
                   (!checkBoxHalfDay.Checked && comboBoxAbsenceType.AbsenceId > -1
                        || checkBoxHalfDay.Checked && (comboBoxAbsenceType.AbsenceId > -1 || comboBoxAbsenceTypeSecond.AbsenceId > -1));
        }
        #endregion

        #region Private methods
        
        private void FillForm()
        {
            if (this.Vacation1 != null)
            {
                this.checkBoxHalfDay.Checked = this.Vacation1.IsHalfDay;
                this.ultraDateTimeEditorDateFrom.Value = this.Vacation1.DateFrom;
                this.comboBoxAbsenceTypeSecond.Enabled = this.Vacation1.IsHalfDay;
                this.ultraDateTimeEditorDateTo.Value = this.Vacation1.DateTo;
                this.comboBoxAbsenceType.AbsenceId = this.Vacation1.Type;
                this.textBoxNote.Text = this.Vacation1.Note;
            }
            // A missing Vacation2 leaves the second-half combo with no selection (-1).
            this.comboBoxAbsenceTypeSecond.AbsenceId = this.Vacation2 == null ? -1 : this.Vacation2.Type;

            // When no type is selected, the first combo falls back to FirstAbssence, and
            // Vacation1.Type is updated to match.
            if (this.comboBoxAbsenceType.AbsenceId == -1)
            {
                this.comboBoxAbsenceType.AbsenceId = this.comboBoxAbsenceType.FirstAbssence;
                this.Vacation1.Type = this.comboBoxAbsenceType.AbsenceId;
            }
        }

        private void RegisterEvents()
        {
            this.checkBoxHalfDay.CheckedChanged += ChangedEventHandler;
            this.ultraDateTimeEditorDateFrom.ValueChanged += ChangedEventHandler;
            this.ultraDateTimeEditorDateTo.ValueChanged += ChangedEventHandler;

            this.comboBoxAbsenceType.SelectedAbsenceTypeChanged += ChangedEventHandler;
            this.comboBoxAbsenceTypeSecond.SelectedAbsenceTypeChanged += ChangedEventHandler;
            this.textBoxNote.TextChanged += ChangedEventHandler;

            this.radioButtonAbsence.CheckedChanged += ChangedEventHandler;
            this.radioButtonWorkFree.CheckedChanged += ChangedEventHandler;

            this.Vacation1.PropertyChanged += VacationPropertyChanged;
        }

        private void VacationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            InvokePropertyChanged(e);
        }

        private void InvokePropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void RefreshVisibility()
        {
            this.groupBoxAbsendeDetails.Visible = radioButtonAbsence.Checked;
            if (IsAbsenceChanged != null)
                IsAbsenceChanged(this, new EventArgs());
        }

        #endregion

        #region Event's handlers

        private void ChangedEventHandler(object sender, EventArgs e)
        {
            // Keeps From <= To by moving the other editor. For example, moving From to the 10th
            // while To is the 8th sets To to the 10th, and moving To before From pulls From back
            // to To.
            if (sender is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor && ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).Name == "ultraDateTimeEditorDateFrom" && ultraDateTimeEditorDateFrom.DateTime > ultraDateTimeEditorDateTo.DateTime)
            {
                this.ultraDateTimeEditorDateTo.Value = ultraDateTimeEditorDateFrom.Value;
            }
            if (sender is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor && ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).Name == "ultraDateTimeEditorDateTo" && ultraDateTimeEditorDateTo.DateTime < ultraDateTimeEditorDateFrom.DateTime)
            {
                this.ultraDateTimeEditorDateFrom.Value = ultraDateTimeEditorDateTo.Value;
            }

            RefreshVisibility();

            Vacation1.DateFrom = ultraDateTimeEditorDateFrom.DateTime;
            Vacation1.DateTo = ultraDateTimeEditorDateTo.DateTime;
            Vacation1.IsHalfDay = checkBoxHalfDay.Checked;
            Vacation1.Type = comboBoxAbsenceType.AbsenceId;
            // -1 means no type is selected, so there is nothing to look up in the absence type
            // cache.
            if (Vacation1.Type != -1)
            {
                this.Vacation1.RefreshAbsenceType(CacheManager.Instance.AbsenceTypeCache.Get(Vacation1.Type));
            }
            Vacation1.Note = textBoxNote.Text;

            // Focus is moved off the second combo before it is disabled just below.
            if (comboBoxAbsenceTypeSecond.Focused && !Vacation1.IsHalfDay)
            {
                comboBoxAbsenceType.Focus();
            }
            comboBoxAbsenceTypeSecond.Enabled = Vacation1.IsHalfDay;

            // Vacation2 is rebuilt from scratch on every change. It copies the employee, creation
            // date, dates and note from the controls and Vacation1, and takes its type from the
            // second combo.
            if (Vacation1.IsHalfDay)
            {
                this.Vacation2 = new Vacation()
                                     {
                                         EmployeeId = this.Vacation1.EmployeeId,
                                         DateCreated = this.Vacation1.DateCreated,
                                         DateFrom = ultraDateTimeEditorDateFrom.DateTime,
                                         DateTo = ultraDateTimeEditorDateTo.DateTime,
                                         IsHalfDay = checkBoxHalfDay.Checked,
                                         Type = comboBoxAbsenceTypeSecond.AbsenceId,
                                         Note = textBoxNote.Text,
                                     };
                if (Vacation2.Type != -1)
                {
                    this.Vacation2.RefreshAbsenceType(CacheManager.Instance.AbsenceTypeCache.Get(Vacation2.Type));
                }
            }
            else
            {
                this.comboBoxAbsenceTypeSecond.AbsenceId = -1;
                this.Vacation2 = null;
            }
            HasChanges = true;

            // Only radio button changes raise PropertyChanged here, and the name passed is the
            // string form of the event arguments rather than a property name.
            if (sender is RadioButton)
            {
                InvokePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(e.ToString()));
            }
        }
        #endregion
    }
}
