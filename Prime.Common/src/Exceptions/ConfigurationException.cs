namespace Prime.Exceptions
{
    using System;

    /// <summary>
    /// The configuration exception.
    /// </summary>
    public class ConfigurationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class. 
        /// Default Constructor
        /// </summary>
        public ConfigurationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class. 
        /// Exception Message as Constructor Parameter
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ConfigurationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ConfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
