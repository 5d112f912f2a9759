namespace Prime.Common
{
    /// <summary>
    /// The connection of this session: server address, user name and password. The services read
    /// them when WebServiceCache builds its proxies, so a change takes effect after
    /// WebServiceCache.Reset. The password is kept in plain text only in memory; the server gets
    /// its hash.
    /// </summary>
    public class ConnectionSettings
    {
        #region Singleton

        public static readonly ConnectionSettings Instance = new ConnectionSettings();

        #endregion Singleton

        private string webServiceUrl = string.Empty;

        /// <summary>
        /// Address of the application server, without the "/Service/..." part. A trailing slash is
        /// dropped, so "http://host/Prime/" and "http://host/Prime" name the same server. An address
        /// without a scheme is kept with "http://", the form LoginController.IsValidUrl checks.
        /// </summary>
        public string WebServiceUrl
        {
            get { return webServiceUrl; }
            set
            {
                webServiceUrl = (value ?? string.Empty).Trim().TrimEnd('/');
                if (webServiceUrl.Length > 0 && !webServiceUrl.Contains("://")) webServiceUrl = System.Uri.UriSchemeHttp + "://" + webServiceUrl;
            }
        }

        public string Username { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// The password as the server checks it: the same hash FormChangeAdminPassword stores in the
        /// settings. Empty while no password is set.
        /// </summary>
        public string PasswordHash
        {
            get { return string.IsNullOrEmpty(Password) ? string.Empty : HashProvider.HashString(Password); }
        }

        /// <summary>
        /// Whether the server settings allow an automatic login; set after the login from
        /// PrimeSettings.AutoLogin.
        /// </summary>
        public bool AutoLoginAllowed { get; set; } = true;
    }
}
