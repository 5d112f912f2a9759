/*
 * A customer or product folder. The constructor decides once whether the wrapped item is on the
 * product side. Text, key and image then branch on that flag and on whether the item is the root
 * or a category.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class CustomerFolder : PrimeFolder
    {
        public CustomerFolder(IPrimeData baseData): base(baseData, new CustomerData())
        {
            // A root item counts as a product only when its key is "Product". A category item
            // replaces this with its own IsProduct flag. Any other item is not a product.
            IsProduct = baseData is RootData && (baseData as RootData).Key == "Product";
            if(baseData is CategoryData)
            {
                var category = (CategoryData) baseData;
                IsProduct = category.IsProduct;
            }
            }
        public bool IsRoot => BaseData is RootData;
        public bool IsProduct { get; }

        public override string Text
        {
            // The root shows "Produkte" or "Kunden", and any other item shows its own text.
            get { return IsRoot ? IsProduct ? "Produkte" : "Kunden" : BaseData.Text; }
        }

        public override string Key
        {
            get
            {
                if (BaseData is CategoryData)
                    return BaseData.Key;

                // Non-category items, the root included, share one fixed key per side.
                return IsProduct ? "ProductRootList" : "CustomerRootList";
            }
        }

        public override string Image
        {
            get
            {
                if (BaseData is CategoryData)
                    return IsProduct ? "CategoryProduct16" : "CategoryCustomer16";

                return IsProduct ? "AreaProduct16" : "AreaCustomer16";
            }
        }
    }
}
