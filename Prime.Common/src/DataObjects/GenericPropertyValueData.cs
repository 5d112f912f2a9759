/*
 * Carries one property value with its property id and type, and holds the value and an extra value
 * as untyped objects.
 */
using System;
using Prime.Common;

namespace Prime.DataObjects
{
    [Serializable]
    public class GenericPropertyValueData : ICloneable
    {
        public object Id { get; set; }
        public int PropertyId { get; set; }
        public PropertyTypes PropertyType { get; set; }

       
        public object PropertyValue { get; set; }
        public object PropertyValueAddition { get; set; }

        public object Clone()
        {
            GenericPropertyValueData obj = new GenericPropertyValueData();

            obj.Id = this.Id;
            obj.PropertyId = this.PropertyId;
            obj.PropertyType = this.PropertyType;
            obj.PropertyValueAddition = this.PropertyValueAddition;
            // This is a shallow copy, so reference-type values stay shared between the clone and
            // this instance.
            obj.PropertyValue = this.PropertyValue;
            return obj;
        }
    }
}
