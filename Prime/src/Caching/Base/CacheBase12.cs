/*
 * Extends CacheBase11 with a twelfth lookup, by TKey12. It owns its own CacheExtender, wired in
 * the constructor to the subclass's Load12 loader and GetKey12 selector. Every change hook calls
 * this extender first and then CacheBase11's hook, so one change flows through the TKey12, TKey11
 * and TKey10 extenders in that order and then into CacheBase9. Get12, GetDictionary12,
 * GetBindableTree12 and Refresh12 forward to the extender. On any exception they log through
 * Globals.HandleException and return an empty list, dictionary or collection.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews;
using Prime.Client.Controls.TreeViews.Base;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Prime.Client.Caching.Base
{
    public abstract class CacheBase12<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, TKey12, T> : CacheBase11<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, T>, ICacheBase12<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, TKey12, T>
    where TKey : IEquatable<TKey>
    where TKey1 : IEquatable<TKey1>
    where TKey2 : IEquatable<TKey2>
    where TKey3 : IEquatable<TKey3>
    where TKey4 : IEquatable<TKey4>
    where TKey5 : IEquatable<TKey5>
    where TKey6 : IEquatable<TKey6>
    where TKey7 : IEquatable<TKey7>
    where TKey8 : IEquatable<TKey8>
    where TKey9 : IEquatable<TKey9>
    where TKey10 : IEquatable<TKey10>
    where TKey11 : IEquatable<TKey11>
    where TKey12 : IEquatable<TKey12>
    where T : class, IUpdatable<T>, IBinarySerializable, IChangeable, IEquatable<T>, new()
    {

        /// <summary>
        /// Private to this level, so it does not clash with the extender fields of the same name in
        /// CacheBase11 and CacheBase10.
        /// </summary>
        private readonly CacheExtender<TKey12, TKey, T> cacheExtender;

        /// <summary>
        /// Given to the extender as the loader for one TKey12 value.
        /// </summary>
        protected abstract List<T> Load12(TKey12 key);

        /// <summary>
        /// Given to the extender to read the TKey12 value of an item.
        /// </summary>
        protected abstract TKey12 GetKey12(T item);

        protected CacheBase12()
        {
            this.cacheExtender = new CacheExtender<TKey12, TKey, T>();
            // The delegates target the most-derived overrides even though the subclass constructor
            // body has not yet run.
            this.cacheExtender.Init(this, new Func<TKey12, List<T>>(this.Load12), new Func<T, TKey12>(this.GetKey12));
        }
        protected override void Clearing()
        {
            try
            {
                // Clearing goes top-down: TKey12 extender, then CacheBase11, which clears TKey11
                // and then TKey10. An exception at this level skips all lower levels and is only
                // logged.
                this.cacheExtender.Clearing();
                base.Clearing();
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        protected override void Removing(T item)
        {
            try
            {
                // The TKey12 extender drops the item before the lower levels do.
                this.cacheExtender.Removing(item);
                base.Removing(item);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        protected override void Updating(T oldItem, T newItem)
        {
            try
            {
                // Changes flow from this level downward, so the TKey12 extender is updated before
                // the TKey11 and TKey10 ones.
                this.cacheExtender.Updating(oldItem, newItem);
                base.Updating(oldItem, newItem);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        protected override void Adding(T item)
        {
            try
            {
                // Adding uses the same order; if this extender throws, no lower level receives the
                // item.
                this.cacheExtender.Adding(item);
                base.Adding(item);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        public List<T> Get12(TKey12 key)
        {
            // Returned only when the extender throws; on success the extender's list is returned
            // directly.
            List<T> list = new List<T>();
            try
            {
                return this.cacheExtender.Get(key);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }

            return list;
        }

        public ObservableCollection<TreeViewItemBase> GetBindableTree12(TKey12 key)
        {
            try
            {
                return this.cacheExtender.GetBindableTree(key);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }

            // A fresh empty collection on failure keeps bound views from receiving null.
            return new ObservableCollection<TreeViewItemBase>();
        }

        public Dictionary<TKey, T> GetDictionary12(TKey12 key)
        {
            try
            {
                return this.cacheExtender.GetDictionary(key);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }

            // A fresh empty dictionary on failure, so callers can enumerate the result without a
            // null check.
            return new Dictionary<TKey, T>();
        }

        /// <summary>
        /// forceReload defaults to false; errors are logged and not reported back to the caller.
        /// </summary>
        public void Refresh12(TKey12 key, bool forceReload = false)
        {
            try
            {
                this.cacheExtender.Refresh(key, forceReload);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }
    }
}
