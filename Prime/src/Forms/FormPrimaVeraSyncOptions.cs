/*
 * Lets the user pick a full or a single-project Primavera synchronisation. Radio clicks and code
 * edits both rerun ValidateOptions, which enables OK only for a complete run or for a project run
 * with a non-blank code. LastChangeDate must be set before the dialog loads.
 */
using System;
using System.Windows.Forms;


namespace Prime.Client.Forms
{
    public partial class FormPrimaVeraSyncOptions : BaseDialog
    {
        public enum SyncOptionType
        {
            None,
            Complete,
            Projekt
        }

        public FormPrimaVeraSyncOptions()
        {
            InitializeComponent();
            ShowButtonApply = false;
            ShowStatusStrip = false;
            // OK starts disabled because the designer checks the changed-since button, and
            // SyncOption maps that button to None.
            buttonOK.Enabled = false;

            radioButtonComplete.Click += OnRadioButtonClick;
            radioButtonChangedSince.Click += OnRadioButtonClick;
            radioButtonProjekt.Click += OnRadioButtonClick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The default DateTime.MinValue means no earlier run is known, so the changed-since
            // option stays disabled.
            radioButtonChangedSince.Enabled = LastChangeDate > DateTime.MinValue;
        }

        private void OnRadioButtonClick(object sender, EventArgs e)
        {
            ValidateOptions();
        }

        public SyncOptionType SyncOption
        {
            get
            {
                if (radioButtonComplete.Checked) return SyncOptionType.Complete;
                if (radioButtonProjekt.Checked) return SyncOptionType.Projekt;
                return SyncOptionType.None;
            }
        }

        public DateTime LastChangeDate { get; set; }

        public string ProjektCode
        {
            get { return textBoxProjectCode.Text; }
            set { textBoxProjectCode.Text = value; }
        }

        private void ValidateOptions()
        {
            switch (SyncOption)
            {
                case SyncOptionType.Complete:
                    buttonOK.Enabled = true;
                    break;

                case SyncOptionType.Projekt:
                    // A code made only of spaces trims to length zero and keeps OK disabled.
                    buttonOK.Enabled = ProjektCode.Trim().Length > 0;
                    break;

                default:
                    buttonOK.Enabled = false;
                    break;
            }
        }

        private void OnTextBoxProjectCodeTextChanged(object sender, EventArgs e)
        {
            // Typing a code selects single-project mode. Setting ProjektCode to a different text
            // also raises this handler.
            radioButtonProjekt.Checked = true;

            ValidateOptions();
        }
    }
}
