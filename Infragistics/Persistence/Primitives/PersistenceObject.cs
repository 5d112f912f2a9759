/*
 * Data holder pairing an XML string with a collection of type name strings.
 */
using System.Collections.ObjectModel;





namespace Infragistics.Persistence.Primitives

{
    public class PersistenceObject

    {

        public string Xml { get; set; }
        public Collection<string> Types { get; set; }

    }
}
