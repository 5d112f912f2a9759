/*
 * Filter over customer categories; values 0 to 2 match CustomerCategoryType, and All is 3.
 */
namespace Prime.Common
{
    public enum CustomerCategoryFilter
    {
        Customer = 0,
        Product = 1,
        Internal = 2,
        All = 3
    }
}
