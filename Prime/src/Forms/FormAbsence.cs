/*
 * Dialog that hosts one AbsenceControl and passes its vacation data, validity and change state to
 * the BaseDialog save and close logic. Callers set Vacation1 and Vacation2 before showing the
 * dialog. The control is initialized on load, and on save its change flag is cleared before the
 * base save runs.
 */
using Prime.Client.Controls;
using Prime.Entities;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    public partial class FormAbsence : BaseDialog
    {
        public bool IsAbsence
        {
            get
            {
                return AbsenceControl.IsAbsence;
            }
        }

        public Vacation Vacation1
        {
            get
            {
                return AbsenceControl.Vacation1;
            }
            set
            {
                AbsenceControl.Vacation1 = value;
            }
        }

        public Vacation Vacation2
        {
            get
            {
                return AbsenceControl.Vacation2;
            }
            set
            {
                AbsenceControl.Vacation2 = value;
            }
        }

        public FormAbsence()
        {
            InitializeComponent();
            AskForSaveOnClose = true;
            // These run after InitializeComponent, so they override the designer's true settings
            // for the status strip and the Apply button.
            ShowStatusStrip = false;
            ShowButtonApply = false;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            Globals.LoadWindowPos(this);
            SuspendLayout();
            // Initialize runs at load rather than in the constructor, so vacation values the
            // caller set after construction are already on the control.
            AbsenceControl.Initialize();
            ResumeLayout();
            base.OnLoad(e);
        }

        protected override bool IsValid
        {
            get
            {
                return AbsenceControl.IsValid();
            }
        }

        protected override bool HasChanges
        {
            get
            {
                return AbsenceControl.HasChanges;
            }
        }

        protected override bool OnSave()
        {
            if (HasChanges)
            {
                // The flag is reset before base.OnSave runs, whatever that call returns.
                AbsenceControl.HasChanges = false;
            }
            return base.OnSave();
        }
    }
}
