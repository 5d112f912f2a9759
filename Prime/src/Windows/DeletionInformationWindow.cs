/*
 * Builds a confirmation dialog from a server answer it is given, fetching nothing itself. The
 * constructor puts the reference list in a stack panel, adding a question line only when the
 * answer allows the change. The answer's CanBeChanged flag decides the status text and the OK
 * button here, and is read again whenever a button caption or IsValid is asked for.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Messaging;

namespace Prime.Client.Windows
{
    /// <summary>
    /// Shows why an entity can't be changed as asked (e.g. "Mitarbeiter" "deaktivieren"): the
    /// references of the server's answer in a <see cref="DeletionInformationControl"/>, and, when the
    /// answer allows it, the question (e.g. " dieses Projekt entsperren?") answered with Ja or Nein.
    /// </summary>
    public class DeletionInformationWindow : BaseWindow
    {
        private readonly ChangeInformation changeInformation;
        private readonly string entityName;
        private readonly string actionText;
        private readonly DeletionInformationControl deletionInformationControl;

        public DeletionInformationWindow(ChangeInformation changeInformation, string entityName, string question, string actionText)
        {
            this.changeInformation = changeInformation;
            this.entityName = entityName;
            this.actionText = actionText;

            AskForSaveOnClose = false;
            ShowMenu = false;
            ShowButtonApply = false;
            // changeInformation must not be null, since its CanBeChanged is read here before
            // anything else uses it.
            ShowButtonOk = changeInformation.CanBeChanged;
            SizeToContent = SizeToContent.WidthAndHeight;

            deletionInformationControl = new DeletionInformationControl(changeInformation, entityName);
            var panel = new StackPanel { Margin = new Thickness(4) };
            panel.Children.Add(deletionInformationControl);
            if (changeInformation.CanBeChanged)
            {
                // The question is appended right after "Möchten Sie" with no space added, so it
                // must begin with one: " dieses Projekt entsperren?" gives "Möchten Sie dieses
                // Projekt entsperren?".
                panel.Children.Add(new TextBlock { Text = "Möchten Sie" + question, Margin = new Thickness(2, 8, 2, 2), TextWrapping = TextWrapping.Wrap });
            }

            panelMain.Content = panel;
            // For a refused change, entityName "Mitarbeiter" and actionText "deaktivieren" show
            // "Mitarbeiter: deaktivieren ist nicht möglich."; an allowed change clears the status
            // line.
            SetStatusMessage(changeInformation.CanBeChanged ? string.Empty : entityName + ": " + actionText + " ist nicht möglich.");
        }

        public override string FormTitle
        {
            get { return entityName + " " + actionText; }
        }

        public override ImageSource FormIcon
        {
            get { return null; }
        }

        public override double BaseMinWidth
        {
            get { return 350; }
        }

        public override string Button1Text
        {
            get { return changeInformation.CanBeChanged ? "_Ja" : base.Button1Text; }
        }

        public override string Button3Text
        {
            get { return changeInformation.CanBeChanged ? "_Nein" : "_Schließen"; }
        }

        public override bool IsValid
        {
            get { return changeInformation.CanBeChanged; }
        }
    }
}
