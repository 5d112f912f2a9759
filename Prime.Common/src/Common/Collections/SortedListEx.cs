/*
 * Stores values under a pair of keys as sorted lists nested by the first key, so first keys and,
 * within each, second keys stay in ascending order. Add creates an inner list on first use and
 * Remove drops it once empty. GetDictionary returns null for a missing first key, so the Contains,
 * Remove and TryGet methods do not throw, while both indexers do.
 */
using System.Collections.Generic;

namespace Prime.Common.Collections
{
    public class SortedListEx<TKey1, TKey2, TValue>
    {
        private readonly SortedList<TKey1, SortedList<TKey2, TValue>> dictionary;

        public SortedListEx()
        {
            dictionary = new SortedList<TKey1, SortedList<TKey2, TValue>>();
        }

        public TValue this[TKey1 key1, TKey2 key2]
        {
            get
            {
                return GetItem(key1)[key2];
            }
        }

        /// <summary>
        /// Returns the values under one first key ordered by second key, as SortedList's read-only
        /// Values view; a missing first key throws KeyNotFoundException.
        /// </summary>
        public IList<TValue> this[TKey1 key]
        {
            get { return GetItem(key).Values; }
        }

        public void Add(TKey1 key1, TKey2 key2, TValue value)
        {
            var dict = GetDictionary(key1);
            if (dict == null)
            {
                dict = new SortedList<TKey2, TValue>();
                dictionary.Add(key1, dict);
            }
            // A second key already present under this first key makes the inner Add throw
            // ArgumentException.
            dict.Add(key2, value);
        }

        public bool ContainsKey(TKey1 key)
        {
            return dictionary.ContainsKey(key);
        }

        public bool ContainsKey(TKey1 key1, TKey2 key2)
        {
            var dict = GetDictionary(key1);
            if (dict == null)
            {
                return false;
            }
            return dict.ContainsKey(key2);
        }

        public bool Remove(TKey1 key1, TKey2 key2)
        {
            var dict = GetDictionary(key1);
            if (dict == null)
            {
                return false;
            }

            if (dict.Remove(key2))
            {
                if (dict.Count == 0)
                {
                    // Removing the empty inner list makes ContainsKey(key1) false once its last
                    // value is gone.
                    dictionary.Remove(key1);
                }
                return true;
            }
            return false;
        }

        public bool TryGet(TKey1 key1, TKey2 key2, out TValue value)
        {
            var dict = GetDictionary(key1);
            if (dict == null)
            {
                value = default(TValue);
                return false;
            }

            return dict.TryGetValue(key2, out value);
        }

        private SortedList<TKey2, TValue> GetDictionary(TKey1 key)
        {
            SortedList<TKey2, TValue> dict;
            dictionary.TryGetValue(key, out dict);
            return dict;
        }

        private SortedList<TKey2, TValue> GetItem(TKey1 key)
        {
            return dictionary[key];
        }
    }

}
