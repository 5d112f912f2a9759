namespace Prime.Exceptions
{
    using System;

    /// <summary>
    /// The exception.
    /// </summary>
    public class PrimeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrimeException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public PrimeException(string message)
           : base(message)
        {
        }
    }
}
