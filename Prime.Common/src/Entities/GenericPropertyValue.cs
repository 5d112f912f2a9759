/*
 * Wraps one property's value row. The Value setter decides whether a change marks the entity as
 * new, whether the result counts as empty and is stored as null, and when to raise a notification.
 * IsEmpty supplies the per-type emptiness rule that the setter relies on.
 */
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Entities
{
    public class GenericPropertyValue : EntityBase
    {
        GenericPropertyValueData internalData;

        public GenericPropertyValue(GenericPropertyValueData data)
        {
            internalData = data;
        }

        public object AddOnValue { 
            get { return internalData.PropertyValueAddition; } 
            set { internalData.PropertyValueAddition = value; }
        }

        public int PropertyId { 
            get { return internalData.PropertyId; } 
            internal set { internalData.PropertyId = value; }
        }

        public PropertyTypes Type { 
            get { return internalData.PropertyType; } 
            internal set { internalData.PropertyType = value; }
        }

        public object Value { 
            get { return internalData.PropertyValue; } 
            set {

                // Proceeds only on a real change: null to non-null, or non-null to anything it
                // does not Equal; null to null and equal values do nothing.
                if(internalData.PropertyValue == null && value != null || (internalData.PropertyValue != null && !internalData.PropertyValue.Equals(value))) {

                    //process new values  
                    if(internalData.PropertyValue == null  && State == EntityState.Unchanged) {
                        MarkAsNew();
                    } 

                    // process updates
                    internalData.PropertyValue = value;

                    // An empty value is kept as null; for example, a NumericEditorInt set from 5
                    // to 0 stores null and still notifies, with a key made of row Id, a semicolon
                    // and PropertyId, such as "12;7".
                    if(value != null && IsEmpty()) {
                        value = null;
                    }

                    internalData.PropertyValue = value;
                    SetPropertyChanged(internalData.Id + ";" + internalData.PropertyId);
                }
            }
        }

        public object ValueId
        {
            get { return internalData.Id; }
            internal set { internalData.Id = value; }
        }

        public GenericPropertyValueData Clone()
        {
            return (GenericPropertyValueData)internalData.Clone();
        }

        /// <summary>
        /// Value must be non-null, and for the numeric and check box types it must box exactly an
        /// int, double or bool for the cast to succeed; types without a case never count as empty.
        /// </summary>
        public bool IsEmpty() {
            switch(Type) {
                case PropertyTypes.TextBox:
                    return Value.ToString() == string.Empty;
                case PropertyTypes.NumericEditorInt:
                    return (int)Value == 0;
                case PropertyTypes.NumericEditorDouble:
                    return (double)Value ==0;
                case PropertyTypes.CheckBox:
                    return ((bool)Value) == false;
            }
            return false;
        }
    }
}
