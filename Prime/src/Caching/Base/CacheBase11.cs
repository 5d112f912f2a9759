/*
 * Extends CacheBase10 with an eleventh lookup, by TKey11, through a private CacheExtender built
 * from the Load11 loader and the GetKey11 selector. Each change hook calls this level's extender
 * and then CacheBase10's hook. As a result, an added item reaches the TKey11 extender, then the
 * TKey10 extender, then CacheBase9. The lookups Get11, GetDictionary11 and GetBindableTree11, and
 * Refresh11, forward to the extender. When something throws, they return a new empty list,
 * dictionary or collection and send the exception to Globals.HandleException.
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
    public abstract class CacheBase11<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, T> : CacheBase10<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, T>, ICacheBase11<TKey, TKey1, TKey2, TKey3, TKey4, TKey5, TKey6, TKey7, TKey8, TKey9, TKey10, TKey11, T>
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
    where T : class, IUpdatable<T>, IBinarySerializable, IChangeable, IEquatable<T>, new()
    {
        /// <summary>
        /// Separate from the private field of the same name in CacheBase10; each level indexes only
        /// its own key type.
        /// </summary>
        private readonly CacheExtender<TKey11, TKey, T> cacheExtender;

        /// <summary>
        /// Given to the extender as the loader for one TKey11 value; subclasses return the items
        /// for that value.
        /// </summary>
        protected abstract List<T> Load11(TKey11 key);

        /// <summary>
        /// Given to the extender to read the TKey11 value of an item.
        /// </summary>
        protected abstract TKey11 GetKey11(T item);

        protected CacheBase11()
        {
            this.cacheExtender = new CacheExtender<TKey11, TKey, T>();
            // The delegates bind to the most-derived overrides, although the subclass constructor
            // body runs only after this one.
            this.cacheExtender.Init(this, new Func<TKey11, List<T>>(this.Load11), new Func<T, TKey11>(this.GetKey11));
        }
        protected override void Clearing()
        {
            try
            {
                // The extender is called before CacheBase10.Clearing, which clears its own TKey10
                // extender before going further down. An exception here skips the whole rest of
                // the chain and is only logged.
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
                // Removal reaches this level's extender first, then the TKey10 level, then
                // CacheBase9.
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
                // Both items reach the TKey11 extender before the lower levels; a throw here
                // leaves the lower levels untouched.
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
                // Same top-down order as the other hooks, so the lowest base class sees a new item
                // last.
                this.cacheExtender.Adding(item);
                base.Adding(item);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }
        }

        public List<T> Get11(TKey11 key)
        {
            // Returned only if the extender throws; a successful call returns the extender's list
            // itself.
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

        public ObservableCollection<TreeViewItemBase> GetBindableTree11(TKey11 key)
        {
            try
            {
                return this.cacheExtender.GetBindableTree(key);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }

            // On failure the caller gets an empty, bindable collection instead of null.
            return new ObservableCollection<TreeViewItemBase>();
        }

        public Dictionary<TKey, T> GetDictionary11(TKey11 key)
        {
            try
            {
                return this.cacheExtender.GetDictionary(key);
            }
            catch (Exception e)
            {
                Globals.HandleException(e, "", false);
            }

            return new Dictionary<TKey, T>();
        }

        /// <summary>
        /// forceReload defaults to false and is passed through unchanged. Exceptions are logged and
        /// swallowed, so the caller cannot tell whether the refresh succeeded.
        /// </summary>
        public void Refresh11(TKey11 key, bool forceReload = false)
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
