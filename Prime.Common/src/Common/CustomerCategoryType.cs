/*
 * Customer category kinds; Customer is 0 although it is declared last, matching
 * CustomerCategoryFilter.
 */
namespace Prime.Common
{
    public enum CustomerCategoryType
    {
        Product = 1,
        Internal = 2,

        Customer = 0
    }
}
