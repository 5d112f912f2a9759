/*
 * Maps a booking, identified by resource assignment and financial period, to a value of any type,
 * with overloads that build the BookingId from the two ids. Lookups use BookingId's hash and its
 * IEquatable Equals, which the default equality comparer picks up, so a new id with the same two
 * numbers finds the stored entry.
 */
using System.Collections;
using System.Collections.Generic;

namespace Prime.Common.PrimaVera
{
    public class BookingDict<T> : IEnumerable<KeyValuePair<BookingId, T>>
    {
        private readonly Dictionary<BookingId, T> dict;

        public BookingDict()
        {
            dict = new Dictionary<BookingId, T>();
        }

        public BookingDict(int capacity)
        {
            dict = new Dictionary<BookingId, T>(capacity);
        }

        public int Count
        {
            get { return dict.Count; }
        }

        public void Add(BookingId id, T item)
        {
            // An id already present makes Dictionary.Add throw ArgumentException.
            dict.Add(id, item);
        }

        public void Add(int resourceAssignmentId, int periodId, T item)
        {
            // The assignment id goes to ResourceAssigmentId and the period id to
            // FinancialPeriodId; swapping the arguments gives a different key.
            BookingId id = new BookingId { ResourceAssigmentId = resourceAssignmentId, FinancialPeriodId = periodId };
            Add(id, item);
        }

        public bool TryGetItem(BookingId id, out T item)
        {
            return dict.TryGetValue(id, out item);
        }

        public bool TryGetItem(int resourceAssignmentId, int periodId, out T item)
        {
            BookingId id = new BookingId { ResourceAssigmentId = resourceAssignmentId, FinancialPeriodId = periodId };
            return dict.TryGetValue(id, out item);
        }

        #region IEnumerable<KeyValuePair<BookingId,T>> Members

        public IEnumerator<KeyValuePair<BookingId, T>> GetEnumerator()
        {
            return dict.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dict.GetEnumerator();
        }

        #endregion
    }
}
