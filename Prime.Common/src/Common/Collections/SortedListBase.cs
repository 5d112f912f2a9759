/*
 * Base for collections whose values carry their own key: each value is stored in a dictionary by
 * key, and the keys are kept in a separate list in ascending order so values can be read by
 * position, binary-searched and sliced into ranges. Subclasses supply the key through
 * GetKeyForItem. Between BeginUpdate and EndUpdate, Add appends keys unordered and EndUpdate sorts
 * once; position reads and searches rely on the key list being sorted.
 */
using System;
using System.Collections.Generic;

namespace Prime.Common.Collections
{
    public abstract class SortedListBase<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> dict;
        private readonly List<TKey> list;
        /// <summary>
        /// False only between BeginUpdate and EndUpdate; while false, Add and AddRange leave the
        /// key list unsorted.
        /// </summary>
        private bool sort = true;

        protected SortedListBase()
        {
            dict = new Dictionary<TKey, TValue>();
            list = new List<TKey>();
        }

        protected SortedListBase(int capacity)
        {
            dict = new Dictionary<TKey, TValue>(capacity);
            list = new List<TKey>(capacity);
        }

        public int Count
        {
            get { return list.Count; }
        }


        public TValue this[int index]
        {
            get { return dict[list[index]]; }
        }


        public TValue GetValue(TKey key)
        {
            return dict[key];
        }


        public void Add(TValue value)
        {
            TKey key = GetKeyForItem(value);

            // Adding to the dictionary first makes a duplicate key throw before the key list is
            // changed.
            dict.Add(key, value);

            if (!sort)
            {
                list.Add(key);
            }
            else
            {
                int index = BinarySearch(key);
                if (index < 0)
                {
                    // A miss returns the bitwise complement of the insertion point: with keys 1,
                    // 3, 7, searching 5 returns ~2, so 5 is inserted at index 2.
                    index = ~index;
                }

                list.Insert(index, key);
            }
        }

        public void AddRange(IEnumerable<TValue> values)
        {
            foreach (TValue value in values)
            {
                TKey key = GetKeyForItem(value);

                dict.Add(key, value);
                list.Add(key);
            }
            // Keys are appended and sorted once at the end; a duplicate key throws partway,
            // leaving earlier values added and the key list unsorted.
            Sort();
        }

        /// <summary>
        /// add range without duplicates
        /// </summary>
        /// <param name="values"></param>
        /// <param name="ingnoreDuplicates"></param>
        public void AddRange(IEnumerable<TValue> values, bool ingnoreDuplicates)
        {
            foreach (TValue value in values)
            {
                TKey key = GetKeyForItem(value);

                // Skips keys already present, including ones added earlier in the same call; with
                // ingnoreDuplicates false a duplicate throws as in AddRange.
                if (dict.ContainsKey(key) && ingnoreDuplicates)
                {
                    continue;
                }

                dict.Add(key, value);
                list.Add(key);
            }
            Sort();
        }

        public void Clear()
        {
            dict.Clear();
            list.Clear();
        }


        public bool ContainsKey(TKey key)
        {
            return dict.ContainsKey(key);
        }

        public int IndexOf(TKey key)
        {
            int index = BinarySearch(key);
            if (index >= 0)
            {
                return index;
            }

            // Maps every miss to -1 instead of the complement insertion point that BinarySearch
            // returns.
            return -1;
        }

        public bool Remove(TKey key)
        {
            if (!dict.Remove(key))
            {
                return false;
            }

            int index = BinarySearch(key);
            if (index >= 0)
            {
                list.RemoveAt(index);
            }

            return true;
        }


        public void RemoveAt(int index)
        {
            TKey key = list[index];

            list.RemoveAt(index);
            dict.Remove(key);
        }

        public void RemoveRange(int index, int count)
        {
            for (int i = index; i < index + count; i++)
            {
                dict.Remove(list[i]);
            }

            list.RemoveRange(index, count);
        }

        public void BeginUpdate()
        {
            sort = false;
        }

        public void EndUpdate()
        {
            sort = true;
            Sort();
        }

        public int BinarySearch(TKey key)
        {
            return list.BinarySearch(key);
        }

        public SortedListSegment<TKey, TValue> GetRange(TKey from, TKey to)
        {
            int count;
            int index = GetRange(from, to, out count);

            return new SortedListSegment<TKey, TValue>(this, index, count);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return dict.TryGetValue(key, out value);
        }

        private int GetRange(TKey from, TKey to, out int count)
        {
            int startIndex = list.BinarySearch(from);
            if (startIndex < 0)
            {
                startIndex = ~startIndex;
            }

            int endIndex = list.BinarySearch(to);
            if (endIndex < 0)
            {
                // With keys 1, 3, 5, 7 and range 2 to 6: searching 2 returns ~1, so start is 1;
                // searching 6 returns ~3, so end is 3 - 1 = 2; count is 2 + 1 - 1 = 2, covering 3
                // and 5. Both bounds are inclusive, and a range 8 to 9 gives start 4, end 3, count
                // 0.
                endIndex = ~endIndex - 1;
            }

            count = endIndex + 1 - startIndex;

            return startIndex;
        }

        private void Sort()
        {
            if (sort)
            {
                list.Sort();
            }
        }

        protected abstract TKey GetKeyForItem(TValue value);
    }
}
