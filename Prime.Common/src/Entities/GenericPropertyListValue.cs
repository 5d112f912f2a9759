/*
 * Read-only entity over a GenericPropertyListValueData row, exposing its id, its name and the id
 * of the list it belongs to.
 */
using Prime.DataObjects;

namespace Prime.Entities
{
    public class GenericPropertyListValue :EntityBase 
    {
        GenericPropertyListValueData internalData;

        public GenericPropertyListValue(GenericPropertyListValueData data)
        {
            internalData = data;
        }


        public int Id
        {
            get { return internalData.Id; }
        }

        public string Name
        {
            get { return internalData.Name; }
        }

        public int PropertyListId
        {
            get { return internalData.PropertyListId; }
        }
    }
}
