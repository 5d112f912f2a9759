/*
 * Wraps an UltraDataBand in a type descriptor that hides its ChildBands and Columns properties.
 * Anything that reads the band's properties through this surrogate sees every other property but
 * not those two. Both GetProperties overloads take the full set from the base adapter and pass it
 * through one shared filter.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using System.ComponentModel;
using System.Collections;

namespace Infragistics.Win.UltraWinDataSource.Design
{
    internal class UltraDataBandSurrogate : CustomTypeDescriptorAdapter
    {
        internal UltraDataBandSurrogate(UltraDataBand band)
            : base(band) { }

        #region Base Class Overrides

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pds = base.GetProperties(attributes);

            return this.FilterProperties(pds);
        }
        public override PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pds = base.GetProperties();

            return this.FilterProperties(pds);
        }

        #endregion Base Class Overrides

        #region Private Methods

        /// <summary>
        /// Names are matched exactly and case-sensitively. The remaining descriptors keep the order
        /// the base adapter returned them in.
        /// </summary>
        private PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection pds)
        {
            ArrayList items = new ArrayList();

            foreach (PropertyDescriptor pd in pds)
            {
                if (pd.Name != "ChildBands" &&
                    pd.Name != "Columns")
                {
                    items.Add(pd);
                }
            }

            return new PropertyDescriptorCollection((PropertyDescriptor[])items.ToArray(typeof(PropertyDescriptor)));
        }

        #endregion Private Methods
    }
}
