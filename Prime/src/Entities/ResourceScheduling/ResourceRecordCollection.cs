/*
 * Keeps ResourceRecord items ordered by a comparer, by Description unless another is given. Each
 * insert, including Add, binary-searches the backing List for its slot, so the list must already
 * be in that comparer's order. Sort restores that order in place after records change, without
 * raising collection notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prime.Client.Entities.ResourceScheduling.View;

namespace Prime.Client.Entities.ResourceScheduling {

    public class ResourceRecordCollection : ObservableCollection<ResourceRecord> {

        public static readonly DefaulComparer DefaultComparerInstance = new DefaulComparer();

        public static readonly PositionComparer PositionComparerInstance = new PositionComparer();

        public class DefaulComparer : IComparer<ResourceRecord> {
            public int Compare(ResourceRecord x, ResourceRecord y) {
                return x.Description.CompareTo(y.Description);
            }
        }

        public class PositionComparer : IComparer<ResourceRecord> {
            public int Compare(ResourceRecord x, ResourceRecord y) {
                return x.Position.CompareTo(y.Position);
            }
        }

        private readonly IComparer<ResourceRecord> comparer;

        public ResourceRecordCollection() {
            this.comparer = DefaultComparerInstance;
        }

        public ResourceRecordCollection(IComparer<ResourceRecord> comparer) {
            this.comparer = comparer;
        }

        /// <summary>
        /// Relies on Collection&lt;T&gt; holding a List&lt;T&gt; as its Items when it is built with
        /// its default constructor.
        /// </summary>
        private List<ResourceRecord> List {
            get { return Items as List<ResourceRecord>; }
        }

        /// <summary>
        /// Read-only indexer that logs any lookup failure, such as an index out of range, and
        /// returns null instead of throwing.
        /// </summary>
        public ResourceRecord this[int index] {
            get {
                try {
                    return List[index];
                } catch (Exception e) {
                    GlobalsBase.Debug(e.ToString());
                    return null;
                }
            }
        }

        public void Sort() {
            List.Sort(comparer);
        }

        protected override void InsertItem(int index, ResourceRecord item) {
            // A negative result is the complement of the insertion point. Inserting Description B
            // into A, C yields ~1, so i becomes 1 and the list reads A, B, C. An equal match puts
            // the new item before it.
            int i = List.BinarySearch(item, comparer);
            if (i < 0)
                i = ~i;
            
            base.InsertItem(i, item);
        } 
    }
}
