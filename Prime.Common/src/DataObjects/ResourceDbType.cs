/*
 * Resource record kinds; no member is 0, so default(ResourceDbType) is unnamed.
 */
namespace Prime.DataObjects
{
    public enum ResourceDbType
    {
        Schedule = 1,
        Reservation = 2,
    }

}
