/*
 * Wraps category data with a UseProducts flag read from client settings at construction and
 * derives ActualType from the stored Type and that flag. Equals and Update carry the flag along
 * with the base data.
 */
using Prime.DataObjects;
using System;
using Prime.Client.MainSettings;

namespace Prime.Client.BindableData
{
    public class BindableCategoryData : CategoryData, IEquatable<BindableCategoryData>, IUpdatable<BindableCategoryData>
    {

        public BindableCategoryData() : base()
        {
        }

        public BindableCategoryData(CategoryData data) : base()
        {
            UseProducts = PrimeClientSettings.Instance.UseProducts;
            this.Update(data);
        }

        public bool UseProducts { get; set; }

        public int ActualType {

            get
            {
                // Type 1 gives 1 only when UseProducts is set. Type 2 always gives 2, and every
                // other case gives 0. For example, Type 1 with UseProducts false gives 0.
                return Type == 1 && UseProducts ? 1 : (Type == 2 ? 2 : 0);
            }

        }

        public bool Equals(BindableCategoryData other)
        {
            return other != null
                && base.Equals((CategoryData)other)
                && UseProducts == other.UseProducts
                ;
        }

        public void Update(BindableCategoryData item)
        {
            this.UseProducts = item.UseProducts;
            base.Update(item);
        }
    }
}
