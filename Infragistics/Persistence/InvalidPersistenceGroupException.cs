using System;

namespace Infragistics.Persistence
{
    /// <summary>
    /// Represents an exception that occurred attempting to save or load from an invalid <see cref="PersistenceGroup"/>.
    /// </summary>
    public class InvalidPersistenceGroupException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPersistenceGroupException"/> class.
        /// </summary>
        public InvalidPersistenceGroupException()
            : this(SR.GetString("InvalidPersistenceGroupException")) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPersistenceGroupException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public InvalidPersistenceGroupException(string message)
            : this(message, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPersistenceGroupException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidPersistenceGroupException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
