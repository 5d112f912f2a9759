namespace Prime.Exceptions
{
    using Prime.Messaging;

    /// <summary>
    /// The project lock exception.
    /// </summary>
    public class ProjectLockException : PrimeException
    {
        /// <summary>
        /// The result.
        /// </summary>
        private readonly ProjectLockResult result;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectLockException"/> class.
        /// </summary>
        /// <param name="result">
        /// The result.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public ProjectLockException(ProjectLockResult result, string message)
            : base(message)
        {
            // The lock result is kept so callers can act on the outcome without parsing the
            // message.
            this.result = result;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public ProjectLockResult Result => this.result;
    }
}
