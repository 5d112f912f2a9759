/*
 * Holds an integer value per date, where a missing date reads as 0. Writes through the indexer or
 * SetValue remove the entry when the value becomes 0 and, when ValueChanged has handlers, report
 * the change; Add and the Update methods write the dictionary directly, with neither removal nor
 * event. Range and summary queries scan every entry, since the dictionary keeps no date order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Prime.DataContracts.ResourceSchedule;

namespace Prime.Common.Collections
{
    public class TimeDictionary : IEnumerable<KeyValuePair<DateTime, int>>
    {
        private readonly Dictionary<DateTime, int> dict;

        public TimeDictionary()
        {
            dict = new Dictionary<DateTime, int>();
        }

        public TimeDictionary(IEnumerable<KeyValuePair<DateTime, int>> items) : this()
        {
            foreach (KeyValuePair<DateTime, int> item in items)
            {
                Add(item.Key, item.Value);
            }
        }

        public TimeDictionary(IEnumerable<ResourceItem> items) : this()
        {
            foreach (ResourceItem item in items)
            {
                Add(item.Date, item.Value);
            }
        }

        public TimeDictionary(TimeDictionary timeDictionary)
        {
            // Copies the entries only; the new instance starts with no ValueChanged handlers, and
            // this is what Clone returns.
            dict = new Dictionary<DateTime, int>(timeDictionary.dict);
        }

        public event TimeItemChangedDelegate ValueChanged;

        public int Count
        {
            get { return dict.Count; }
        }

        public int this[DateTime date]
        {
            get
            {
                int value;
                // TryGetValue leaves value at 0 for a missing date, so the getter returns 0
                // instead of throwing.
                TryGetValue(date, out value);
                return value;
            }
            set
            {
                SetValue(date, value);
            }
        }

        public void Add(DateTime date, int value)
        {
            // A date already present makes Dictionary.Add throw ArgumentException.
            dict.Add(date, value);
        }

        public bool TryGetValue(DateTime date, out int value)
        {
            return dict.TryGetValue(date, out value);
        }

        public void SetValue(DateTime date, int value)
        {
            // Copying the event to a local keeps a handler removed between the null check and the
            // call from causing a null invocation.
            TimeItemChangedDelegate newValueChanged = ValueChanged;

            if (newValueChanged != null)
            {
                // Read before the write so the handler gets both values; a missing date counts as
                // 0, so setting it to 0 changes nothing.
                int oldValue = this[date];
                if (value != oldValue)
                {
                    if (value == 0)
                    {
                        dict.Remove(date);
                    }
                    else
                    {
                        dict[date] = value;
                    }
                }

                // Raised after the write, and also when the new value equals the old one.
                newValueChanged(date, value, oldValue);
            }
            else
            {
                // Storing 0 is the same as removing the date, since the getter reads a missing
                // date as 0.
                if (value == 0)
                {
                    dict.Remove(date);
                }
                else
                {
                    dict[date] = value;
                }
            }
        }

        public void GetSummaries(DateTime startDate, DateTime finishDate, out int sumTimeRange, out int sumBeforeTimerange, out int sumAfterTimeRange)
        {
            sumBeforeTimerange = 0;
            sumTimeRange = 0;
            sumAfterTimeRange = 0;

            // Each entry is summed by its own date, so the order of the entries does not matter.
            foreach (KeyValuePair<DateTime, int> entry in dict)
            {
                if (entry.Key < startDate)
                {
                    sumBeforeTimerange += entry.Value;
                }
                else if (entry.Key <= finishDate)
                {
                    sumTimeRange += entry.Value;
                }
                else
                {
                    sumAfterTimeRange += entry.Value;
                }
            }
        }

        public bool ContainsKey(DateTime date)
        {
            return dict.ContainsKey(date);
        }

        public virtual void Update(List<ResourceItem> list)
        {
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                // Writes directly, so a value of 0 is kept as an entry and no ValueChanged event
                // is raised.
                dict[list[i].Date] = list[i].Value;
            }
        }

        public virtual void Update(IEnumerable<ResourceItem> list)
        {
            foreach (ResourceItem item in list)
            {
                dict[item.Date] = item.Value;
            }
        }

        public void Update(DateTime[] dates, int[] times)
        {
            if (dates.Length != times.Length)
            {
                // Checked before any write, so mismatched arrays leave the dictionary unchanged.
                throw new ArgumentException("Count of times does not match date count", "times");
            }
            int count = dates.Length;
            for (int i = 0; i < count; i++)
            {
                dict[dates[i]] = times[i];
            }
        }

        public TimeDictionary Clone()
        {
            return new TimeDictionary(this);
        }

        public List<KeyValuePair<DateTime, int>> GetRange(DateTime minDate, DateTime maxDate)
        {
            List<KeyValuePair<DateTime, int>> result = new List<KeyValuePair<DateTime, int>>();

            foreach (KeyValuePair<DateTime, int> time in dict)
            {
                // Both bounds are inclusive; results come in dictionary enumeration order, not
                // sorted by date.
                if (time.Key >= minDate && time.Key <= maxDate)
                {
                    result.Add(time);
                }
            }

            return result;
        }

        #region IEnumerable<KeyValuePair<DateTime,int>> Members

        public IEnumerator<KeyValuePair<DateTime, int>> GetEnumerator()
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
