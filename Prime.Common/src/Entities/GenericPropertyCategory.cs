/*
 * Wraps a GenericPropertyCategoryData row as a read-only category that holds its own list of
 * GenericProperty entities and a page size. It re-raises incoming change names as its own
 * notifications, and two categories are equal when their wrapped rows are.
 */
using Prime.Common;
using Prime.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Prime.Entities
{
    public class GenericPropertyCategory : EntityBase, IEquatable<GenericPropertyCategory>
    {
        GenericPropertyCategoryData internalData;

        GenericPropertyCategoryData InternalData
        {
            get { return internalData; }
        }

        /// <summary>
        /// Created empty and never replaced; callers fill it through Properties.
        /// </summary>
        readonly IList<GenericProperty> properties = new List<GenericProperty>();
        Size pageSize = new Size(0, 0);

        public GenericPropertyCategory(GenericPropertyCategoryData data)
        {
            internalData = data;
        }

        public GenericForms FormType { 
            get { return (GenericForms)internalData.FormType; } 
        }
        public int Id 
        { 
            get { return internalData.Id; } 
        }

        public string Name { get { return internalData.Name; } }

        public int OrderNumber { get { return internalData.OrderNumber; } }

        public int PageHeight
        {
            get { return pageSize.Height; }
            // pageSize is a Size struct held in a field, so setting Height here changes the stored
            // value; doing the same through the PageSize property would change only a copy.
            set { pageSize.Height = value; }
        }

        public Size PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public int PageWidth
        {
            get { return pageSize.Width; }
            set { pageSize.Width = value; }
        }

        public IList<GenericProperty> Properties { get { return properties; } }

        /// <summary>
        /// Has the PropertyChangedEventHandler signature, so it can be subscribed to a
        /// PropertyChanged event; the incoming property name is raised again on the category.
        /// </summary>
        public void PropertyPropertyChanged(object sender, PropertyChangedEventArgs e) {
            SetPropertyChanged(e.PropertyName);
        }

        public bool Equals(GenericPropertyCategory other)
        {
            return internalData.Equals(other.InternalData);
        }
    }
}
