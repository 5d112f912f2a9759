/*
 * Two dialog variants with implicit values, Details being 0 and the default.
 */
namespace Prime.Common.ResourceSchedule
{
    public enum ResourceDialogTypes
    {
        Details,
        DetailsTotal
    }

}
