/*
 * Wraps a GenericPropertyListData row together with an id-keyed dictionary of list values that
 * callers supply through Values.
 */
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Controller;

namespace Prime.Entities
{
    public class GenericPropertyList : EntityBase
    {
        public GenericPropertyList(GenericPropertyListData data)
        {
            InternalData = data;
        }

        Dictionary<int, GenericPropertyListValue> values;
        
        public int Id { get { return InternalData.Id; } }

        public GenericPropertyListData InternalData { get; set; }

        public string Name { get { return InternalData.Name; } }

        public Dictionary<int, GenericPropertyListValue> Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// values starts as null, so Values must be assigned before this indexer is used; on get a
        /// missing key throws KeyNotFoundException, while set adds or replaces the entry.
        /// </summary>
        public GenericPropertyListValue this[int listId]
        {
            get { return values[listId]; }
            set { values[listId] = value; }
        }
    }
}
