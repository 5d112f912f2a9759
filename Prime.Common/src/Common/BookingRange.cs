/*
 * Pairs a key with an earliest and a latest booking date, either of which may be null.
 */
using System;
using JetBrains.Annotations;

namespace Prime.Common
{
    public struct BookingRange<TKey>
    {
        [UsedImplicitly]
        public TKey Key;

        [UsedImplicitly]
        public DateTime? MaxDate;

        [UsedImplicitly]
        public DateTime? MinDate;
    }
}
