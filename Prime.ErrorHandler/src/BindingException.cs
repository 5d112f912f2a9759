using System;
using System.Diagnostics;

namespace Prime.Defines
{
    /// <summary>
    /// A WPF binding error, with the trace information of the moment it was reported.
    /// </summary>
    public class BindingException : Exception
    {
        public BindingException(string message, TraceEventCache information) : base(message)
        {
            Information = information;
        }

        public TraceEventCache Information { get; private set; }
    }
}
