namespace Prime.Common
{
    /// <summary>
    ///     Possible results for a login attempt
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// Success is 0 and every other value is a distinct refusal reason.
        /// </summary>
        Success = 0,
        /// <summary>
        /// Unknown user name or wrong password.
        /// </summary>
        InvalidCredentials = 1,
        /// <summary>
        /// The server could not be reached over the network.
        /// </summary>
        ConnectionError = 2,
        UnspecifiedError = 3,
        /// <summary>
        /// Client and server versions do not fit together.
        /// </summary>
        VersionError = 4,
        /// <summary>
        /// Refers to a difference in clock time between client and server.
        /// </summary>
        TimeInvalid = 5,
        /// <summary>
        /// An automatic login was attempted but the server does not allow it.
        /// </summary>
        AutologinDisabled = 6,
        /// <summary>
        /// No service answers at the given address.
        /// </summary>
        EndpointNotFound = 7,
        /// <summary>
        /// The user lacks the privilege to use the administration client.
        /// </summary>
        InvalidProjectManager = 8,
        /// <summary>
        /// The user is inactive or holds none of the rights the client needs.
        /// </summary>
        InvalidPrivileges = 9
    }
}
