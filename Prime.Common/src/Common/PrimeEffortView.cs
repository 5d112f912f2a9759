/*
 * Unit for showing effort: man-days (0), hours (1) or minutes (2).
 */
namespace Prime.Common
{
    public enum PrimeEffortView
    {
        ManDay = 0,
        Hour = 1,
        Minute = 2
    }
}
