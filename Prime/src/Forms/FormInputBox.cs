using System;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Asks for one line of text. The caller reads CurrentText after the dialog closes; the text
    /// is not checked here, so OK passes an empty entry on as well.
    /// </summary>
    public partial class FormInputBox : BaseDialog
    {
        public FormInputBox(string header, string question, string defaultText)
        {
            InitializeComponent();
            Text = header;
            labelQuestion.Text = question;
            textBoxInput.Text = defaultText ?? string.Empty;
        }

        /// <summary>
        /// The text as typed, whatever button closed the dialog.
        /// </summary>
        public string CurrentText
        {
            get { return textBoxInput.Text; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            textBoxInput.Focus();
            textBoxInput.SelectAll();
        }
    }
}
