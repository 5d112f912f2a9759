/*
 * Data holder linking a property's name and path to an integer data key.
 */
namespace Infragistics.Persistence.Primitives

{
    public class PropertyDataInfo

    {
        public string PropertyName { get; set; }
        public string PropertyPath { get; set; }
        public int DataKey { get; set; }

    }
}
