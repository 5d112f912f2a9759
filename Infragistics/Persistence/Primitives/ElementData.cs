/*
 * Data holder for one element: a collection of property info, a collection of keyed property data,
 * and an integer type key.
 */
using System.Collections.ObjectModel;

namespace Infragistics.Persistence.Primitives
{
    public class ElementData
    {
        public Collection<PropertyDataInfo> PropertyTree { get; set; }
        public Collection<PropertyDataPair> PropDataStore { get; set; }


        public int TypeLookupKey { get; set; }

        
        public ElementData()
        {
       
        }

    }
}
