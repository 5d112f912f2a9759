/*
 * Date granularities from Year down to Day, plus a Deactivate option.
 */
namespace Prime.Common
{
    public enum DatePartEnum
    {
        Year = 0,
        Quarter = 1,
        Month = 2,
        Week = 3,
        Day = 4,
        Deactivate = 5
    }
}
