/*
 * Checks whether the client may sign in and turns every outcome, including exceptions, into a
 * LoginResult value. Login fetches fresh server information, then runs its checks in a fixed
 * order: autologin permission, clock difference, version compatibility, user lookup and
 * privileges. The first check that fails decides the result. Connection data comes from the shared
 * ConnectionSettings instance, and the server information field is also filled lazily by the
 * ServerInfo property.
 */
using Prime.Client.WebService;
using Prime.Common;
using System;

namespace Prime.Client.Controller
{
    public class LoginController
    {
        #region Fields (1) 

        ServerInfo serverInfo;

        #endregion Fields 

        #region Properties (6) 

        /// <summary>
        /// Gets/sets the current time on the client.
        /// </summary>
        public DateTime ClientTime { get; set; }

        public bool ConnectionSettingsValid
        {
            get
            {
                // Valid only when username and password are non-empty and the address passes
                // IsValidUrl; no server call is made here.
                if (String.IsNullOrEmpty(CurrentConnection.Username)) return false;
                if (String.IsNullOrEmpty(CurrentConnection.Password)) return false;

                return IsValidUrl(CurrentConnection.WebServiceUrl);
            }
        }

        public ConnectionSettings CurrentConnection
        {
            get { return ConnectionSettings.Instance; }
        }

        /// <summary>
        /// Gets the last exception received during login, if any.
        /// </summary>
        public Exception LastException { get; private set; }

        /// <summary>
        /// Gets the server information.
        /// </summary>
        public ServerInfo ServerInfo
        {
            get
            {
                // Fetched on first read and kept; each Login call replaces it with fresh data.
                return serverInfo ?? (serverInfo = WebServiceCache.PrimeInfo.GetServerInformation());
            }
        }

        #endregion Properties 

        #region Methods (3) 
            // Public Methods (3) 

        public static bool IsValidUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;

            if (!url.StartsWith(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                url = Uri.UriSchemeHttp + "://" + url;

            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri result))
                return false;

            return result.Scheme == Uri.UriSchemeHttp || result.Scheme == Uri.UriSchemeHttps;
        }

        public LoginResult Login(bool autoLogin)
        {
            return Login(autoLogin, true);
        }

		public LoginResult Login(bool autoLogin, bool checkVersion)
        {
            try
            {
                // Reset first so server and user data are fetched anew for this attempt rather
                // than reused from an earlier one.
                WebServiceCache.Reset();
                serverInfo = WebServiceCache.PrimeInfo.GetServerInformation();

                var version = Globals.GetExecutingAssemblyVersion();

                // Only an autologin request is refused here; a manual login passes whatever the
                // server's autologin setting is.
                if (!serverInfo.Autologin & autoLogin)
                {
                    return LoginResult.AutologinDisabled;
                }

                ClientTime = DateTime.UtcNow;

                // Time difference between server and client. Allow max 5 minutes.
                TimeSpan delta = serverInfo.ServerTime.Subtract(ClientTime);
                // The absolute difference must stay below five minutes either way: 4.5 minutes
                // passes, exactly 5 fails. The subtraction ignores DateTime kinds, so this relies
                // on ServerTime being UTC like ClientTime.
                if (Math.Abs(delta.TotalMinutes) >= 5)
                {
                    return LoginResult.TimeInvalid;
                }

                if (checkVersion)
                {
                    // Callers can skip this check by passing checkVersion false.
                    if (!VersionCompatibility.IsCompatible(serverInfo.Major, serverInfo.Minor, serverInfo.Revision, serverInfo.MinClientRevision, version, Prime.Client.Properties.ApplicationSettings.Default.MinDbRevision))
                    {
                        return LoginResult.VersionError;
                    }
                }

                // A null result for the configured username is reported as bad credentials.
                var userData = WebServiceCache.UserService.GetUserInfo(CurrentConnection.Username);
                if (userData != null)
                {
                    var user = new Prime.Entities.Employee(userData);

                    // The user is only allowed to login with the UseAdmin privilege.
                    if (!user.Privileges.UseAdmin)
                    {
                        return LoginResult.InvalidProjectManager;
                    }

                    // The account must also be active and hold at least one of the five listed
                    // editing or reporting rights.
                    if (!user.IsActive || !user.Privileges.UseAdmin ||
						(!user.Privileges.EditOrganisationTree && !user.Privileges.EditEmployees &&
						!user.Privileges.EditCustomers && !user.Privileges.EditProjects && !user.Privileges.Reports))
                    {
                        return LoginResult.InvalidPrivileges;
                    }
                }
                else
                {
                    return LoginResult.InvalidCredentials;
                }

                return LoginResult.Success;
            }
            catch (System.ServiceModel.Security.MessageSecurityException se)
            {
                // Only an inner message of exactly InvalidLogin counts as bad credentials.
                // LastException is set for some failures only and is never cleared on success.
                if (se.InnerException != null && se.InnerException.Message == "InvalidLogin")
                {
                    return LoginResult.InvalidCredentials;
                }
                LastException = se;
                return LoginResult.UnspecifiedError;
            }
            catch (System.Web.Services.Protocols.SoapHeaderException)
            {
                return LoginResult.InvalidCredentials;
            }
            catch (System.Net.WebException exw)
            {
                LastException = exw;
                return LoginResult.ConnectionError;
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return LoginResult.EndpointNotFound;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return LoginResult.UnspecifiedError;
            }
        }

        #endregion Methods 
    }
}
