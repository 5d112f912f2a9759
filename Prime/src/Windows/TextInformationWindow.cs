using System.Windows;
using System.Windows.Media;
using Prime.Client.Controls;

namespace Prime.Client.Windows
{
    /// <summary>
    /// Shows a longer text read-only (e.g. the details of an error report) in a
    /// <see cref="TextInformationControl"/>; its only button closes it.
    /// </summary>
    public class TextInformationWindow : BaseWindow
    {
        public TextInformationWindow(string text)
        {
            AskForSaveOnClose = false;
            ShowMenu = false;
            ShowButtonOk = false;
            ShowButtonApply = false;
            Width = 700;
            Height = 500;
            panelMain.Content = new TextInformationControl(text);
        }

        public override string FormTitle
        {
            get { return "Details"; }
        }

        public override ImageSource FormIcon
        {
            get { return null; }
        }

        public override string Button3Text
        {
            get { return "_Schließen"; }
        }

        public override string Button3ToolTip
        {
            get { return "Fenster schliessen"; }
        }
    }
}
