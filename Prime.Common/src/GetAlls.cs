/*
 * Collects timing and size figures for data retrievals, grouped by the text of each item, and
 * hands them out in batches. AddDataRetrieval merges each report into the entry for its key.
 * GetDataRetrievals returns everything gathered so far and empties the store, so each report is
 * returned once. Both methods take the same lock on the dictionary.
 */
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;

namespace Prime
{
    public static class GetAlls
    {
        /// <summary>
        /// Keyed by item.ToString(), so items whose text matches share one entry.
        /// </summary>
        public static Dictionary<string, DataRetrieval> DataRetrievals = new Dictionary<string, DataRetrieval>();
        public static bool IsDebugging = false;
        /// <summary>
        /// The first report for a key becomes the entry with Count 0, and each later one is summed
        /// into it and increments Count. Example: three reports of 10 ms each leave TimeSpan at 30
        /// ms and Count at 2.
        /// </summary>
        public static void AddDataRetrieval(TimeSpan timeSpan, TimeSpan timeSpan1, int dataLength, IBinarySerializable item) {
            lock (DataRetrievals) {
                if (DataRetrievals.ContainsKey(item.ToString()))
                    DataRetrievals[item.ToString()].Add(new DataRetrieval(timeSpan, timeSpan1, dataLength, item.ToString()));
                else
                    DataRetrievals.Add(item.ToString(), new DataRetrieval(timeSpan, timeSpan1, dataLength, item.ToString()));
            }
        }
        public static List<DataRetrieval> GetDataRetrievals() {
            List<DataRetrieval> drvs = new List<DataRetrieval>();
            lock (DataRetrievals) {
                foreach (var drv in DataRetrievals)
                    drvs.Add(drv.Value);
                // Clearing inside the same lock means a report added concurrently goes either into
                // this batch or the next.
                DataRetrievals.Clear();
            }
            return drvs;
        }
    }

    public class DataRetrieval
    {
        public TimeSpan TimeSpan { get; set; }
        public TimeSpan TimeSpan1 { get; set; }
        public int DataLength { get; set; }
        public int Count { get; set; }
        public string Item { get; set; }

        public DataRetrieval() {
            Item = string.Empty;
            TimeSpan = new TimeSpan();
            TimeSpan1 = new TimeSpan();
            DataLength = 0;
            Count = 0;
        }
        public DataRetrieval(TimeSpan timeSpan, TimeSpan timeSpan1, int dataLength, string item) {
            Item = item;
            TimeSpan = timeSpan;
            TimeSpan1 = timeSpan1;
            DataLength = dataLength;
        }
        /// <summary>
        /// Item is overwritten with the incoming one's, which under AddDataRetrieval is the same
        /// key.
        /// </summary>
        public void Add(DataRetrieval data) {
            Item = data.Item;
            TimeSpan = TimeSpan.Add(data.TimeSpan);
            TimeSpan1 = TimeSpan1.Add(data.TimeSpan1);
            DataLength += data.DataLength;
            ++Count;

        }
    }
}
