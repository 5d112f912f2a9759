/*
 * Monday is 0 here, unlike System.DayOfWeek, so casts between them mismatch.
 */
namespace Prime.Common
{
    public enum Days
    {
       Monday = 0,
       Tuesday = 1,
       Wednesday = 2,
       Thursday = 3,
       Friday = 4,
       Sunday = 5,
       Saturday = 6 
    }
}
