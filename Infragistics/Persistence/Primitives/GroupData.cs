/*
 * Data holder grouping a collection of keyed type names with a collection of element data.
 */
using System.Collections.ObjectModel;





namespace Infragistics.Persistence.Primitives

{
    public class GroupData

    {
        public Collection<TypeDataPair> TypeStore { get; set; }
        public Collection<ElementData> Elements { get; set; }

    }
}
