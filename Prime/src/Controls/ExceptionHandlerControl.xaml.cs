/*
 * Provides a WPF control that shows an error from an ExceptionHandler and sends it as an error
 * report. SetException must be called before the details link is clicked or Send runs. The
 * SendUserInfo checkbox decides whether the user-inclusive description is previewed and sent. Send
 * writes the typed note into the handler, calls SendRaw to store the web service result, and then
 * tells the user whether it worked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prime.Client.Windows;
using Prime.ErrorHandler;
using Point=System.Windows.Point;

namespace Prime.Client.Controls
{
  /// <summary>
  /// Interaktionslogik für ExceptionHandlerControl.xaml
  /// </summary>
  public partial class ExceptionHandlerControl : UserControl
  {
    public WebServiceResult Result { get; set; }
    public ExceptionHandler ExceptionHandler { get; set; }
    readonly Window myParent;

    public ExceptionHandlerControl(Window parent)
    {
      myParent = parent;
      InitializeComponent();
      // Limits the details text box to 100 units of height.
      DetailsTextBox.MaxHeight = 100;

      ShowDetailsLink.Click += ShowDetailsLinkClick;
    }


    public void SetException(ExceptionHandler exception)
    {
      ExceptionHandler = exception;
    }


    public Control DetailsTextBox
    {
      get { return detailsText; }
    }


    void ShowDetailsLinkClick(object sender, RoutedEventArgs e)
    {
      try
      {
        string description;

        // IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked.
        if (SendUserInfo.IsChecked.HasValue && SendUserInfo.IsChecked.Value)
        {
          description = ExceptionHandler.FullUserDescription;
        }
        else
        {
          description = ExceptionHandler.FullDescription;
        }

        var dlg = new TextInformationWindow(description);
        dlg.Name = "ExceptionDetails";
        // Setting the parent as Owner keeps the modal dialog tied to that window.
        dlg.Owner = myParent;
        dlg.ShowDialog();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex, "", false);
      }
    }

    public void Send()
    {
      try
      {
        ExceptionHandler.UserNote += detailsText.Text;
        // Puts the typed note right after the "UserNote: " marker in the user description.
        ExceptionHandler.FullUserDescription = ExceptionHandler.FullUserDescription.Replace("UserNote: ", "UserNote: " + detailsText.Text);
        SendRaw();

        // A missing result or any nonzero code is reported as a failure.
        if (Result != null && Result.Result == 0)
        {
          MessageBox.Show(myParent, @"Der Fehlerbericht wurde erfolgreich versendet.",
                          @"Fehlerbericht versendet", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        else
        {
          MessageBox.Show(myParent, @"Der Fehlerbericht konnte nicht versendet werden.",
                          @"Fehlerbericht versenden fehlgeschlagen.", MessageBoxButton.OK, MessageBoxImage.Error);
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex, "", false);
      }
    }

    public void SendRaw()
    {
      Result = ExceptionHandler.SendToErrorWebService(SendUserInfo.IsChecked.HasValue && SendUserInfo.IsChecked.Value);
    }
  }
}
