using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using Prime.Client.Properties;
using Prime.Common;

namespace Prime.Client.Controller
{
    /// <summary>
    /// Keeps the connections the user has logged in with in the user settings, the last one used
    /// first. The password of a connection is stored only while its automatic login is on, and then
    /// only encrypted for the current Windows user.
    /// </summary>
    public class LoginConnectionsController
    {
        #region Nested Types

        public class SavedConnection
        {
            public string WebServiceUrl { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public bool AutoLogin { get; set; }

            public override string ToString()
            {
                return WebServiceUrl;
            }
        }

        #endregion Nested Types

        #region Fields (2)

        /// <summary>
        /// More connections than this are not kept; the oldest is dropped.
        /// </summary>
        private const int MaxConnections = 10;

        private const char Separator = '\t';

        #endregion Fields

        #region Properties (2)

        /// <summary>
        /// The saved connections, the last one used first. Filled by LoadSavedConnections.
        /// </summary>
        public List<SavedConnection> Connections { get; private set; } = new List<SavedConnection>();

        /// <summary>
        /// Whether automatic login is stored for the current connection.
        /// </summary>
        public bool AutoLogin { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads the saved connections. While ConnectionSettings.Instance has no server yet (before
        /// the first login of this session) the last used connection is put into it; otherwise it
        /// is left alone and only AutoLogin is looked up for it.
        /// </summary>
        public void LoadSavedConnections()
        {
            Connections = new List<SavedConnection>();
            var saved = UserSettings.Default.SavedConnections;
            if (saved != null)
            {
                foreach (string line in saved)
                {
                    var connection = Parse(line);
                    if (connection != null) Connections.Add(connection);
                }
            }

            var current = ConnectionSettings.Instance;
            if (string.IsNullOrEmpty(current.WebServiceUrl) && Connections.Count > 0)
            {
                Apply(Connections[0], current);
            }

            var entry = Find(current.WebServiceUrl, current.Username);
            AutoLogin = entry != null && entry.AutoLogin;
        }

        /// <summary>
        /// Puts a saved connection into the connection settings.
        /// </summary>
        private static void Apply(SavedConnection connection, ConnectionSettings settings)
        {
            settings.WebServiceUrl = connection.WebServiceUrl;
            settings.Username = connection.Username;
            settings.Password = connection.Password ?? string.Empty;
        }

        /// <summary>
        /// Stores the connection as the last one used. Automatic login is kept only when the server
        /// allows it (settings.AutoLoginAllowed); without it the password is not stored.
        /// </summary>
        public void SaveConnectionSettings(ConnectionSettings settings, bool autoLogin)
        {
            var entry = Find(settings.WebServiceUrl, settings.Username);
            if (entry != null)
            {
                Connections.Remove(entry);
            }

            entry = new SavedConnection
            {
                WebServiceUrl = settings.WebServiceUrl,
                Username = settings.Username,
                AutoLogin = autoLogin && settings.AutoLoginAllowed
            };
            entry.Password = entry.AutoLogin ? settings.Password : string.Empty;
            Connections.Insert(0, entry);
            while (Connections.Count > MaxConnections)
            {
                Connections.RemoveAt(Connections.Count - 1);
            }
            AutoLogin = entry.AutoLogin;

            var lines = new StringCollection();
            foreach (var connection in Connections)
            {
                lines.Add(Format(connection));
            }
            UserSettings.Default.SavedConnections = lines;
            UserSettings.Default.Save();
        }

        /// <summary>
        /// Server addresses compare without case, user names too (Windows accounts).
        /// </summary>
        private SavedConnection Find(string url, string username)
        {
            foreach (var connection in Connections)
            {
                if (string.Equals(connection.WebServiceUrl, url, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(connection.Username, username, StringComparison.OrdinalIgnoreCase))
                {
                    return connection;
                }
            }
            return null;
        }

        /// <summary>
        /// One line per connection: url, user, auto login flag and the encrypted password, separated
        /// by tabs.
        /// </summary>
        private static string Format(SavedConnection connection)
        {
            string password = string.Empty;
            if (!string.IsNullOrEmpty(connection.Password))
            {
                byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(connection.Password), null, DataProtectionScope.CurrentUser);
                password = Convert.ToBase64String(data);
            }
            return string.Join(Separator.ToString(), connection.WebServiceUrl, connection.Username, connection.AutoLogin.ToString(), password);
        }

        /// <summary>
        /// A line that can't be read, or a password that can't be decrypted (another Windows user),
        /// gives no connection or one without password and automatic login.
        /// </summary>
        private static SavedConnection Parse(string line)
        {
            var parts = (line ?? string.Empty).Split(Separator);
            if (parts.Length < 4 || string.IsNullOrEmpty(parts[0])) return null;

            var connection = new SavedConnection { WebServiceUrl = parts[0], Username = parts[1], Password = string.Empty };
            bool autoLogin;
            connection.AutoLogin = bool.TryParse(parts[2], out autoLogin) && autoLogin;
            if (parts[3].Length > 0)
            {
                try
                {
                    byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(parts[3]), null, DataProtectionScope.CurrentUser);
                    connection.Password = Encoding.UTF8.GetString(data);
                }
                catch (CryptographicException)
                {
                    connection.AutoLogin = false;
                }
                catch (FormatException)
                {
                    connection.AutoLogin = false;
                }
            }
            return connection;
        }

        #endregion Methods
    }
}
