/*
 * Drives the login dialog. The Loaded handler fills the fields from ConnectionSettings and the
 * saved connections, then either logs in at once or waits for the button. The button handler first
 * writes the typed values into ConnectionSettings.Instance and only then asks the controller. Both
 * paths meet in LoginAsync, which runs the request on a worker thread, turns a failure into a
 * German message through GetMessage, and on success sets DialogResult. SetBusy locks the inputs
 * during a request, and FocusFirstEmpty moves focus to the first missing field.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prime.Client.Controller;
using Prime.Common;

namespace Prime.Client
{
    /// <summary>
    /// Asks for server, user name and password and logs in through the LoginController. With a
    /// saved automatic login it logs in at once. After a successful login it closes and hands over
    /// to MainWindow.Init; the window that showed it reads LastLoginResult.
    /// </summary>
    public partial class LoginWindow : Window
    {
        /// <summary>
        /// GetMessage reads this instance's ServerInfo and LastException after a failed Login, so
        /// the same instance must make the call and build the message.
        /// </summary>
        private readonly LoginController loginController = new LoginController();
        private readonly LoginConnectionsController connectionsController = new LoginConnectionsController();

        public LoginWindow()
        {
            InitializeComponent();
            // Filling the fields waits for Loaded, so an automatic login starts only once the
            // window exists on screen.
            Loaded += LoginWindowLoaded;
        }

        /// <summary>
        /// Result of the last login attempt; stays UnspecifiedError when the window is closed
        /// without any.
        /// </summary>
        public LoginResult LastLoginResult { get; private set; } = LoginResult.UnspecifiedError;

        /// <summary>
        /// An async void handler has no caller to receive exceptions, so everything, including the
        /// awaited login, is caught here and passed to Globals.HandleException.
        /// </summary>
        private async void LoginWindowLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                connectionsController.LoadSavedConnections();
                comboBoxServer.ItemsSource = connectionsController.Connections;
                comboBoxServer.Text = ConnectionSettings.Instance.WebServiceUrl;
                textBoxUsername.Text = ConnectionSettings.Instance.Username;
                passwordBox.Password = ConnectionSettings.Instance.Password;
                checkBoxAutoLogin.IsChecked = connectionsController.AutoLogin;

                // An automatic login needs both the stored flag and complete settings; otherwise
                // the user types, starting at the first empty field.
                if (connectionsController.AutoLogin && loginController.ConnectionSettingsValid)
                {
                    await LoginAsync(true);
                }
                else
                {
                    FocusFirstEmpty();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private async void ButtonLoginClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The on-screen values replace the shared settings before validation, so the
                // controller checks exactly what was typed. The user name is trimmed, the password
                // is not.
                ConnectionSettings.Instance.WebServiceUrl = comboBoxServer.Text;
                ConnectionSettings.Instance.Username = textBoxUsername.Text.Trim();
                ConnectionSettings.Instance.Password = passwordBox.Password;

                // Incomplete input never reaches the server; only the hint is shown.
                if (!loginController.ConnectionSettingsValid)
                {
                    textBlockMessage.Text = "Bitte geben Sie eine gültige Serveradresse, Ihren Benutzernamen und Ihr Passwort ein.";
                    FocusFirstEmpty();
                    return;
                }

                await LoginAsync(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Picking a saved server fills in its user and, where automatic login is stored, the
        /// password.
        /// </summary>
        private void ComboBoxServerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast gives null when nothing is selected or the item is not a SavedConnection;
            // then the fields keep their current values.
            var connection = comboBoxServer.SelectedItem as LoginConnectionsController.SavedConnection;
            if (connection == null) return;

            textBoxUsername.Text = connection.Username;
            // A connection without a stored password clears the box rather than leaving the
            // previous one in place.
            passwordBox.Password = connection.Password ?? string.Empty;
            checkBoxAutoLogin.IsChecked = connection.AutoLogin;
        }

        /// <summary>
        /// The login runs off the UI thread, so the window stays responsive while the server is
        /// asked. On success MainWindow.Init is queued to run after this dialog has closed and the
        /// MainWindow has finished its Loaded handler.
        /// </summary>
        private async Task LoginAsync(bool autoLogin)
        {
            SetBusy(true);
            LoginResult result;
            try
            {
                // The await resumes on the UI thread, so the code after it may touch controls
                // directly.
                result = await Task.Run(() => loginController.Login(autoLogin));
            }
            finally
            {
                // Runs even if Login throws, so the inputs are unlocked before the exception
                // reaches the caller's catch.
                SetBusy(false);
            }

            // Stored for failures too; on failure the dialog stays open for another attempt.
            LastLoginResult = result;
            if (result != LoginResult.Success)
            {
                textBlockMessage.Text = GetMessage(result);
                FocusFirstEmpty();
                return;
            }

            // The checkbox is read now, while the window is still open, and the queued action uses
            // this captured value.
            bool keepAutoLogin = checkBoxAutoLogin.IsChecked == true;
            // Falls back to App.MyMainWindow when the owner is not a MainWindow.
            var mainWindow = Owner as MainWindow ?? App.MyMainWindow;
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                App.StartUpdateCheck();
                mainWindow.Init(keepAutoLogin);
            }));
            // Setting DialogResult closes the window and ends ShowDialog with true; the queued
            // action runs after that.
            DialogResult = true;
        }

        private string GetMessage(LoginResult result)
        {
            switch (result)
            {
                case LoginResult.InvalidCredentials:
                    return "Benutzername oder Passwort ist falsch.";
                case LoginResult.AutologinDisabled:
                    return "Die automatische Anmeldung ist am Server abgeschaltet. Bitte melden Sie sich mit Ihrem Passwort an.";
                case LoginResult.TimeInvalid:
                    return "Die Uhrzeit dieses Rechners weicht um 5 Minuten oder mehr von der des Servers ab. Bitte stellen Sie die Uhrzeit richtig.";
                case LoginResult.VersionError:
                    var info = loginController.ServerInfo;
                    return string.Format("Diese Programmversion ({0}) passt nicht zum Server (Version {1}.{2}, Revision {3}). Bitte installieren Sie die passende Version.",
                        Globals.GetExecutingAssemblyVersion(), info.Major, info.Minor, info.Revision);
                case LoginResult.InvalidProjectManager:
                    return "Sie haben keine Berechtigung für das Verwaltungsprogramm.";
                case LoginResult.InvalidPrivileges:
                    return "Ihr Benutzer ist nicht aktiv oder hat keine Rechte im Verwaltungsprogramm.";
                case LoginResult.ConnectionError:
                    // With no stored exception, ?. yields null and the concatenation leaves only
                    // the prefix, e.g. "Der Server ist nicht erreichbar: ".
                    return "Der Server ist nicht erreichbar: " + loginController.LastException?.Message;
                case LoginResult.EndpointNotFound:
                    return "Unter dieser Adresse antwortet kein PRIME-Server.";
                // Also covers UnspecifiedError and any result not listed above.
                default:
                    return "Die Anmeldung ist fehlgeschlagen: " + loginController.LastException?.Message;
            }
        }

        private void SetBusy(bool busy)
        {
            // A null cursor removes the override, so the window shows its normal cursor again.
            Cursor = busy ? Cursors.Wait : null;
            buttonLogin.IsEnabled = !busy;
            comboBoxServer.IsEnabled = !busy;
            textBoxUsername.IsEnabled = !busy;
            passwordBox.IsEnabled = !busy;
            // The message is only set here; after a request, LoginAsync replaces it on failure or
            // closes the window on success.
            if (busy) textBlockMessage.Text = "Anmeldung läuft ...";
        }

        /// <summary>
        /// Checks server, then user name; the password box gets focus whenever both are filled,
        /// even if it already holds a password.
        /// </summary>
        private void FocusFirstEmpty()
        {
            if (string.IsNullOrEmpty(comboBoxServer.Text)) comboBoxServer.Focus();
            else if (string.IsNullOrEmpty(textBoxUsername.Text)) textBoxUsername.Focus();
            else passwordBox.Focus();
        }
    }
}
