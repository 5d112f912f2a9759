/*
 * Caches the generic property categories of each form type as one SortedListWrapper per form type,
 * keyed by that form type. It only ever loads in full: FullLoad is set, TryLoad never finds an
 * item, and LoadAll fetches every project generic from the web service. GetFromMessage then turns
 * the message into wrappers. It clones categories and properties and makes their order numbers
 * unique. It puts a separator title in front of each category's properties, records how many
 * properties each separator covers, and attaches list values to list-box properties.
 * SortedListWrapper is a sorted list of categories keyed by order number, with element-wise
 * equality.
 */
using System;
using System.Collections.Generic;
using Binary = Prime.Messaging.Binary;
using Prime.Client.Caching.Base;
using Prime.DataObjects;
using Prime.Data.Reference;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.Security;
using System.Windows;
using Prime.Client.Controls.TreeViews.Base;
using System.Runtime.Remoting.Messaging;
using Prime.Common;
using Prime.Client.Controls;
using Prime.Client.Resources;
using System.Diagnostics.Contracts;
using System.Collections.Concurrent;

namespace Prime.Client.Caching.Caches
{
    public class GenericCategoryReferenceCache : CacheBase<int, SortedListWrapper>
    {
        public GenericCategoryReferenceCache()
        {
            // Together with TryLoad below, this makes the whole set come from LoadAll.
            this.FullLoad = true;
        }

        /// <summary>
        /// Returns the form type of the category with the lowest order number, or -1 for an empty
        /// wrapper. Every category in a wrapper built by GetFromMessage has the same form type, so
        /// any one of them would give the same key.
        /// </summary>
        public override int GetKey(SortedListWrapper item)
        {
            foreach (var cat in item)
            {
                return (int)cat.Value.FormType;
            }
            return -1;
        }

        protected override bool TryLoad(int key, out SortedListWrapper item)
        {
            // Loading a single form type is never possible; callers get false and a null item.
            item = null;
            return false;
        }

        /// <summary>
        /// The outer loop only builds a wrapper the first time it sees a form type; later
        /// categories of that type are skipped because the first pass already handled all of them.
        /// </summary>
        public static List<SortedListWrapper> GetFromMessage(GenericCategoryMessage list)
        {
            Dictionary<GenericForms, SortedListWrapper> dict = new Dictionary<GenericForms, SortedListWrapper>();

            // Built lazily on the first list-box property that needs it, then shared by all
            // categories and form types in this call.
            Dictionary<int, GenericPropertyList> listLookup = null;

            foreach (var category in list.Categories)
            {
                GenericForms formtype = (GenericForms)category.FormType;
                if (!dict.ContainsKey(formtype))
                {
                    dict.Add(formtype, new SortedListWrapper());

                    // OrderNumbers BACKUP
                    SortedList<int, GenericPropertyCategoryData> categoriesWithNewOrdernumbers = new SortedList<int, GenericPropertyCategoryData>();
                    foreach (var cat in list.Categories)
                    {
                        if (cat.FormType == (int)formtype)
                        {
                            // Order numbers are made unique per form type by raising each clash
                            // until a free slot is found. For example, 1, 1, 2 become 1, 2, 3.
                            // Work is done on clones, so the message's objects keep their original
                            // numbers.
                            int candidateOrderNumber = cat.OrderNumber;
                            while (categoriesWithNewOrdernumbers.ContainsKey(candidateOrderNumber))
                            {
                                candidateOrderNumber++;
                            }

                            var clon = (GenericPropertyCategoryData)cat.Clone();
                            clon.OrderNumber = candidateOrderNumber;

                            categoriesWithNewOrdernumbers.Add(clon.OrderNumber, clon);

                        }
                    }

                    // The values are enumerated in ascending order of the unique order numbers, so
                    // categories are processed in display order.
                    foreach (var cat in categoriesWithNewOrdernumbers.Values)
                    {
                        if (cat.FormType == (int)formtype)
                        {
                            // Uses the order numbers made unique above, so categories of one form
                            // type with equal OrderNumber each get their own key.
                            dict[formtype].Add(cat.OrderNumber, new GenericPropertyCategory(cat));

                            // Collects the properties of this category by scanning every item in
                            // the message.
                            List<GenericPropertyData> properties = new List<GenericPropertyData>();
                            foreach (var item in list.Items)
                            {
                                if (item.PropertyCategoryId == cat.Id)
                                {
                                    properties.Add(item);
                                }
                            }

                            var currentCategory = dict[formtype][cat.OrderNumber];

                            //OrderNumbers backup
                            SortedList<int, GenericProperty> gpSorted = new SortedList<int, GenericProperty>();
                            for (int i = 0; i < properties.Count; i++)
                            {
                                // Same clash resolution as for categories: properties with order
                                // numbers 3, 3 become 3, 4. The clone replaces the entry in the
                                // list.
                                int candidateOrderNumber = properties[i].OrderNumber;
                                while (gpSorted.ContainsKey(candidateOrderNumber))
                                {
                                    candidateOrderNumber++;
                                }

                                var clon = (GenericPropertyData)properties[i].Clone();
                                clon.OrderNumber = candidateOrderNumber;
                                properties[i] = clon;

                                gpSorted.Add(properties[i].OrderNumber, new GenericProperty(properties[i]));
                            }

                            if (properties.Count > 0)
                            {
                                // If the lowest-ordered property is not already a separator, a
                                // title separator named after the category is put in front of it.
                                if (gpSorted.Values[0].Type != PropertyTypes.Sepperator)
                                {
                                    GenericProperty title = new GenericProperty(new GenericPropertyData());
                                    title.Type = PropertyTypes.Sepperator;
                                    title.CategoryId = currentCategory.Id;
                                    title.OrderNumber = 0;
                                    title.Name = currentCategory.Name;

                                    // Every existing property moves up by one so the title can
                                    // take 0. For example, 0, 1 become 1, 2. The keys of gpSorted
                                    // still hold the old numbers, which is why the list is rebuilt
                                    // from scratch below.
                                    for (int i = 0; i < gpSorted.Count; i++)
                                    {
                                        gpSorted.Values[i].OrderNumber++;
                                    }

                                    // The rebuild keys the entries by their new order numbers and
                                    // stores clones, so gpSorted ends up sorted with the title
                                    // first.
                                    SortedList<int, GenericProperty> gpSortedNew = new SortedList<int, GenericProperty>();
                                    gpSortedNew.Add(title.OrderNumber, title);
                                    for (int i = 0; i < gpSorted.Count; i++)
                                    {
                                        gpSortedNew.Add(gpSorted.Values[i].OrderNumber, gpSorted.Values[i].Clone());
                                    }
                                    gpSorted.Clear();
                                    for (int i = 0; i < gpSortedNew.Count; i++)
                                    {
                                        gpSorted.Add(gpSortedNew.Values[i].OrderNumber, gpSortedNew.Values[i].Clone());
                                    }
                                }


                                for (int j = 0; j < gpSorted.Count; j++)
                                {
                                    if (gpSorted.Values[j].Type == PropertyTypes.Sepperator)
                                    {
                                        // MaxLength of a separator becomes the number of
                                        // properties before the next separator, or before the end.
                                        // For S, a, b, S, c it is 2 for the first S and 1 for the
                                        // second.
                                        int cnt = -1;
                                        for (int i = j + 1; i < gpSorted.Count; i++)
                                        {
                                            if (gpSorted.Values[i].Type == PropertyTypes.Sepperator)
                                            {
                                                cnt = i - j - 1;
                                                break;
                                            }
                                        }
                                        if (cnt == -1)
                                        {
                                            cnt = gpSorted.Count - j - 1;
                                        }
                                        gpSorted.Values[j].MaxLength = cnt;
                                    }

                                    currentCategory.Properties.Add(gpSorted.Values[j]);

                                    // Properties[j] is used as the property just added, which only
                                    // holds if the category's Properties list was empty before
                                    // this loop.
                                    if (gpSorted.Values[j].Type == PropertyTypes.ListBox)
                                    {
                                        if (gpSorted.Values[j].PropertyListsId.HasValue)
                                        {
                                            int propListId = gpSorted.Values[j].PropertyListsId.Value;

                                            if (listLookup == null)
                                            {
                                                listLookup = new Dictionary<int, GenericPropertyList>();
                                                foreach (var l in list.Lists)
                                                {
                                                    listLookup.Add(l.Id, new GenericPropertyList(l));
                                                }
                                            }
                                            // A list's values are filled in once, from the message
                                            // properties whose PropertyListId matches. A list id
                                            // with no entry in list.Lists makes the lookup throw
                                            // KeyNotFoundException.
                                            if (listLookup[propListId].Values == null)
                                            {
                                                listLookup[propListId].Values = new Dictionary<int, GenericPropertyListValue>();

                                                List<GenericPropertyListValueData> propertyListValues = new List<GenericPropertyListValueData>();
                                                foreach (var p in list.Properties)
                                                {
                                                    if (p.PropertyListId == propListId)
                                                    {
                                                        propertyListValues.Add(p);
                                                    }
                                                }
                                                foreach (var value in propertyListValues)
                                                {
                                                    listLookup[propListId].Values.Add(value.Id, new GenericPropertyListValue(value));
                                                }
                                            }

                                            // The same GenericPropertyList object is shared by
                                            // every list-box property that points to this id.
                                            currentCategory.Properties[j].PropertyList = listLookup[propListId];
                                        }
                                    }

                                    // The handler is removed before it is added, so a property
                                    // already wired to this category keeps a single subscription
                                    // instead of two.
                                    currentCategory.Properties[j].PropertyChanged -= currentCategory.PropertyPropertyChanged;
                                    currentCategory.Properties[j].PropertyChanged += currentCategory.PropertyPropertyChanged;

                                }
                            }
                        }
                    }

                }
            }

            // One wrapper per form type, in the dictionary's enumeration order.
            List<SortedListWrapper> ret = new List<SortedListWrapper>();
            foreach (var kv in dict)
            {
                ret.Add(kv.Value);
            }
            return ret;
        }

        protected override List<SortedListWrapper> LoadAll()
        {
            // The whole result of the web service call is converted at once, which matches the
            // cache's full-load mode.
            var list = WebServiceCache.GenericPropertyService.GetAllProjectGenerics();

            return GetFromMessage(list);
        }
    }

    /// <summary>
    /// A sorted list of categories keyed by unique order number, which can be stored in the cache
    /// as one item per form type.
    /// </summary>
    public class SortedListWrapper : SortedList<int, GenericPropertyCategory>, IEquatable<SortedListWrapper>, IUpdatable<SortedListWrapper>, Binary.IBinarySerializable, IChangeable
    {
        /// <summary>
        /// Two wrappers are equal when they have the same count and, for each key, an equal
        /// category under the same key.
        /// </summary>
        public bool Equals(SortedListWrapper other)
        {
            if (this.Count != other.Count)
            {
                return false;
            }
            foreach (var kv in this)
            {
                GenericPropertyCategory otherCategory;
                if (!other.TryGetValue(kv.Key, out otherCategory) || !kv.Value.Equals(otherCategory))
                {
                    return false;
                }
            }

            return true;
        }

        public void Update(SortedListWrapper item)
        {
            throw new NotImplementedException();
        }

        public void Deserialize(System.IO.BinaryReader b)
        {
            throw new NotImplementedException();
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
            throw new NotImplementedException();
        }

        public void RaiseChanges()
        {
        }
    }
}
