/*
 * Wraps a GenericPropertyData row as an entity whose getters and setters read and write that row
 * directly. It pairs the row with a list entity and a value entity, which start out wrapping fresh
 * empty data. A change on the current value entity is re-raised as a change on this property,
 * keyed by the property's Name, so listeners only need to watch the property. MaxLength lives on
 * the entity alone, which is why Clone copies it by hand.
 */
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using System;

namespace Prime.Entities
{
    public class GenericProperty : EntityBase
    {
        /// <summary>
        /// Backing row for every member except MaxLength, PropertyList and PropertyValue, so it
        /// must be non-null before any of those members is used.
        /// </summary>
        GenericPropertyData internalData;

        GenericPropertyList propertyList = new GenericPropertyList(new GenericPropertyListData());
        GenericPropertyValue propertyValue = new GenericPropertyValue(new GenericPropertyValueData());

        public  GenericProperty(GenericPropertyData data)
        {
			            internalData = data;
            // The value created above is watched. One assigned later through PropertyValue
            // is watched in its place.
            propertyValue.PropertyChanged += Value_PropertyChanged;
        }

        public int CategoryId { 
            get { return internalData.PropertyCategoryId; } 
            set { internalData.PropertyCategoryId = value; } 
        }

        public int Id { 
            get { return internalData.Id; } 
        }

        public int MaxLength { get; set; }
        
        public string Name { get { return internalData.Name; } set { internalData.Name = value; } }

        public int OrderNumber { get { return internalData.OrderNumber; } set { internalData.OrderNumber = value; } }

        public GenericPropertyList PropertyList { get { return propertyList; } set { propertyList = value; } }

        public int? PropertyListsId
        {
            get { return internalData.PropertyListsId; }
        }

        /// <summary>
        /// Moves the subscription from the old value to the new one, so only the current value
        /// feeds this property's notifications; a null on either side is skipped.
        /// </summary>
        public GenericPropertyValue PropertyValue { get { return propertyValue; } set {
                if (propertyValue != null) propertyValue.PropertyChanged -= Value_PropertyChanged;
                propertyValue = value;
                if (propertyValue != null) propertyValue.PropertyChanged += Value_PropertyChanged;
            } }

        public PropertyTypes Type { 
            get { return (PropertyTypes)internalData.PropertyType; }
            set { internalData.PropertyType = (int)value; } 
        }
        
        public string EditPriviledge { get { return internalData.EditPriviledge; } }



        public GenericProperty Clone() {
           // The clone gets a copy of the row plus MaxLength, but fresh default PropertyList and
           // PropertyValue objects rather than this instance's.
           return new GenericProperty((GenericPropertyData)internalData.Clone()) { MaxLength = this.MaxLength };
        }

        void Value_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            SetPropertyChanged(Name);
        }
	}
}
