/*
 * Chooses between resource bookings (0) and reservations (1).
 */
namespace Prime.Common
{
    public enum ResourceBookingsMode
    {
        Bookings = 0,
        Reservations = 1
    }
}
