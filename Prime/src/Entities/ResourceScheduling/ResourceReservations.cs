/*
 * Pairs a requester's id with the times requested, held as a TimeDictionary.
 */
using Prime.DataObjects;
using Prime.Common;
using Prime.Common.Collections;
using Prime.Client.Caching;

namespace Prime.Client.Entities.ResourceScheduling
{
    public class ResourceReservations
    {
        public int RequesterId { get; set; }

        public TimeDictionary RequestedTimes { get; set; }
    }
}
