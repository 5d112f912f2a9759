/*
 * Project deletion outcomes; value 2 is not used, and HasInvoice is 3.
 */
namespace Prime.Common
{
    public enum ProjectDeleteResult
    {
        Ok = 0,
        HasTimeRecords = 1,
        HasInvoice = 3
    }
}
