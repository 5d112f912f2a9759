using System.Collections;
using System.Collections.Generic;

namespace Prime.Common.Collections
{
    /// <summary>
    /// Read-only view of count consecutive positions of a SortedListBase starting at startIndex, as
    /// built by its GetRange. Each access reads through the list's position indexer, so adding or
    /// removing entries in the list afterwards shifts which values the segment returns.
    /// </summary>
    public class SortedListSegment<TKey, TValue> : IEnumerable<TValue>
    {
        private readonly SortedListBase<TKey, TValue> list;
        private readonly int startIndex;
        private readonly int count;

        public SortedListSegment(SortedListBase<TKey, TValue> list, int startIndex, int count)
        {
            this.list = list;
            this.startIndex = startIndex;
            this.count = count;
        }

        public int Count
        {
            get
            {
                return count;
            }
        }

        public TValue this[int index]
        {
            get { return list[startIndex + index]; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            for (int i = startIndex; i < startIndex + count; i++)
            {
                yield return list[i];
            }
        }
    }
}
