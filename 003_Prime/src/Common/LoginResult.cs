namespace Prime.Common
{
    /// <summary>
    ///     Possible results for a login attempt
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// Ok is 0 and every other value is a distinct refusal reason.
        /// </summary>
        Ok = 0,
        InvalidUsernameOrPassword = 1,
        WebServiceError = 2,
        Error = 3,
        InvalidVersion = 4,
        /// <summary>
        /// Refers to a difference in clock time between client and server.
        /// </summary>
        TimeDiff = 5,
        NoAutoLogin = 6,
        NotFound = 7,
        NoAdmin = 8,
        NotAllowed = 9
    }
}
