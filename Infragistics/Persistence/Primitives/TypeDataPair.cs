/*
 * Data holder pairing an integer lookup key with a type name string.
 */
namespace Infragistics.Persistence.Primitives

{
    public class TypeDataPair

    {
        public int LookupKey { get; set; }
        public string TypeName { get; set; }

    }
}
