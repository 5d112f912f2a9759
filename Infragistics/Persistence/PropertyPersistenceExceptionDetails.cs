/*
 * Immutable record of an exception, the reflected property and the property path involved; the
 * setters are private, so all three values come only from the constructor.
 */
using System;





using System.Reflection;



namespace Infragistics.Persistence

{
    public class PropertyPersistenceExceptionDetails

    {

        public PropertyPersistenceExceptionDetails(Exception ex, PropertyInfo pi, string path)

        {

            Exception = ex;

            PropertyInfo = pi;

            PropertyPath = path;

        }

        public PropertyInfo PropertyInfo { get; private set; }

        public string PropertyPath { get; private set; }

        public Exception Exception { get; private set; }

    }

}
