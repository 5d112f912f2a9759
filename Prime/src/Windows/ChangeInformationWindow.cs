using System;
using System.Windows.Media;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Messaging;

namespace Prime.Client.Windows
{
    /// <summary>
    /// Asks the server what an action (e.g. "löschen") would touch and shows the answer in a
    /// <see cref="ChangeInformationControl"/>. The check runs in the background worker once the window
    /// is loaded; OK confirms, and is offered only when the answer allows the action.
    /// </summary>
    public class ChangeInformationWindow : BaseWindow
    {
        private readonly Func<ChangeInformation> checkFunction;
        private readonly string actionText;
        private readonly string actionDoneText;
        private readonly bool validate;
        private readonly ChangeInformationControl changeInformationControl;

        /// <summary>
        /// The server's answer; null until the check has run. The caller reads it after the window
        /// has closed.
        /// </summary>
        public ChangeInformation changeInformation;

        public ChangeInformationWindow(Func<ChangeInformation> checkFunction, string actionText, string actionDoneText, bool validate)
        {
            this.checkFunction = checkFunction;
            this.actionText = actionText;
            this.actionDoneText = actionDoneText;
            this.validate = validate;

            AskForSaveOnClose = false;
            ShowMenu = false;
            ShowButtonApply = false;
            Width = 500;
            Height = 400;

            changeInformationControl = new ChangeInformationControl();
            panelMain.Content = changeInformationControl;
            AfterLoad += (sender, e) => RunBackgroundWorker();
        }

        public override string FormTitle
        {
            get { return string.IsNullOrEmpty(actionText) ? string.Empty : char.ToUpper(actionText[0]) + actionText.Substring(1) + " bestätigen"; }
        }

        public override ImageSource FormIcon
        {
            get { return null; }
        }

        public override string Button1Text
        {
            get { return "_" + FormTitle.Split(' ')[0]; }
        }

        public override string Button1ToolTip
        {
            get { return "Die Elemente werden " + actionDoneText + "."; }
        }

        public override bool IsValid
        {
            get { return changeInformation != null && changeInformation.CanBeChanged; }
        }

        protected override void BackgroundWorkerDoWork()
        {
            changeInformation = checkFunction();
        }

        protected override void BackgroundWorkerFinished()
        {
            try
            {
                if (changeInformation == null)
                {
                    Close();
                    return;
                }

                changeInformationControl.SetChangeInformationControl(changeInformation);
                base.BackgroundWorkerFinished();
                ShowButtonOk = changeInformation.CanBeChanged;
                SetStatusMessage(changeInformation.CanBeChanged
                    ? "Die angezeigten Elemente werden " + actionDoneText + "."
                    : "Es kann nicht " + actionDoneText + " werden.");

                // Nothing depends on the item and nothing has to be confirmed: the window closes
                // itself with consent.
                if (!validate && changeInformation.CanBeChanged && changeInformation.Changes.Count == 0 && changeInformation.SubItems.Count == 0)
                {
                    DialogResult = true;
                }
                else
                {
                    changeInformationControl.Activate();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
